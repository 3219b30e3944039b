/*
 * Unparents and deactivates its object as soon as its audio source stops playing.
 */
using UnityEngine;

public class M_SoundDespawn : MonoBehaviour {
	private AudioSource aud;
	private GameObject obj;
	private Transform trans;
	
	void Awake () {
		aud = audio;
		obj = gameObject;
		trans = transform;
	}
	
	void Update () {
		if (!aud.isPlaying){
			trans.parent = null;
			obj.SetActive(false);
		}
	}
}
