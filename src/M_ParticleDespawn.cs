using UnityEngine;

public class M_ParticleDespawn : MonoBehaviour {
	private ParticleSystem partSys;
	
	void Awake () {
	}
	
	/// <summary>
	/// Hides the object when its particle system stops; partSys is never assigned here, so this
	/// never fires as shown.
	/// </summary>
	void Update () {
		if (partSys != null && !partSys.isPlaying) {
			gameObject.SetActive(false);
		}
	}
}
