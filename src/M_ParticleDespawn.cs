using UnityEngine;

public class M_ParticleDespawn : MonoBehaviour {
	private ParticleSystem partSys;
	
	void Awake () {
		partSys = particleSystem;
	}
	
	/// <summary>
	/// Hides the object when its particle system stops.
	/// </summary>
	void Update () {
		if (partSys != null && !partSys.isPlaying) {
			gameObject.SetActive(false);
		}
	}
}
