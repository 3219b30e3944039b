/*
 * Tags an object with a surface material, which defaults to rock.
 */
using UnityEngine;

public class M_Surface : MonoBehaviour {
	public Surface surfaceProp = Surface.Rock;
	public enum Surface {
		Water,
		Wood,
		Metal,
		Rock,
		Electrical,
		Blood,
		Zombie,
	}
}
