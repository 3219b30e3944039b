/*
 * Declares the single-method contract for anything that can fire.
 */
using UnityEngine;

public interface I_Shoot {
	void Shoot();
}
