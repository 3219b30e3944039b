/*
 * Names the waveform shapes available for periodic values, plus random noise.
 */
using UnityEngine;

public enum enWaveFunctions
{
	sinus,
	triangle,
	square,
	sawtooth,
	inverted_saw,
	noise,
}
