/*
 * Lists the colour channels a setting can target, including all at once.
 */
using UnityEngine;

public enum enColorchannels
{
	all,
	red,
	blue,
	green,
}
