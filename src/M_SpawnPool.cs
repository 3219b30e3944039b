using UnityEngine;

/// <summary>
/// Empty behaviour with no logic yet.
/// </summary>
public class M_SpawnPool : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
