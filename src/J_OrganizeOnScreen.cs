/*
 * Pins its object to a viewport point at length units in front of cam, recomputing the world
 * position only when the screen size changes, in edit mode as well.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class J_OrganizeOnScreen : MonoBehaviour {
	public float xPercent;
	public float yPercent;
	public float length;
	public Camera cam;
	private Transform tran;
	private float scrnX;
	private float scrnY;
	
	void Awake () {
		tran = transform;
		scrnX = 0; scrnY = 0;
	}
	
	void Update () {
		if (cam != null) {
			if (scrnX != Screen.width || scrnY != Screen.height) {
				tran.position = cam.ViewportToWorldPoint (new Vector3 (xPercent, yPercent, length));
				
				scrnX = Screen.width;
				scrnY = Screen.height;
			}
		}
	}
}
