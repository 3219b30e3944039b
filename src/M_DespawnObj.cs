/*
 * Deactivates its object once more than time seconds pass after it is enabled, unless time is
 * zero; Despawn adds one at runtime, which removes itself after firing unless dontDestroyThis is
 * set.
 */
using UnityEngine;

public class M_DespawnObj : MonoBehaviour {
	public float time;
	public bool dontDestroyThis;
	
	private float counter;
	
	void OnEnable () {
		counter = Time.time;
	}
	
	void Update () {
		if(Time.time - counter > time && time != 0) {
			gameObject.SetActive(false);
			
			if(!dontDestroyThis)
				Destroy(this);
		}
	}
	
	public static void Despawn (GameObject obj, float time) {
		M_DespawnObj comp = (M_DespawnObj)obj.AddComponent(typeof(M_DespawnObj));
		comp.time = time;
	}
}
