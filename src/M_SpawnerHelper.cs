/*
 * Lazily creates one hidden, persistent helper object whose component empties both static spawner
 * pool dictionaries after each level load.
 */
using UnityEngine;

public class M_SpawnerHelper : MonoBehaviour {
	private static M_SpawnerHelper helperComp;
	
	public static M_SpawnerHelper GetHelperComp () {
		if (helperComp == null) {
			GameObject tGobj = GameObject.Find("M_SpawnerHelper");
			if (tGobj == null) {
				tGobj = GameObject.CreatePrimitive(PrimitiveType.Cube);
				tGobj.renderer.enabled = false;
				// Its collider would block raycasts and physics at the origin.
				Destroy(tGobj.collider);
				tGobj.name = "M_SpawnerHelper";
				helperComp = tGobj.AddComponent<M_SpawnerHelper>();
				DontDestroyOnLoad(tGobj);
			}
		}
		return helperComp;
	} 
	
	/// <summary>
	/// Copies made for the old scene are destroyed by the load, so the name-keyed pools are emptied
	/// and get rebuilt on the next spawn.
	/// </summary>
	void OnLevelWasLoaded (int num) {
		S_ObjectSpawner<Transform,M_GenericBullet>.ClearOutDictionary();
		S_ObjectSpawner<Transform>.ClearOutDictionary();
	}
}
