/*
 * Spawns pooled impact effects at a raycast hit. It reads the hit object's M_Surface and spawns
 * the explosion and mark prefabs of every entry that lists that surface. When the object has no
 * M_Surface or no entry matches, it uses the default pair instead. Marks are parented to the hit
 * transform so they move with it, and all spawning goes through the shared single-type pool, which
 * is keyed by prefab name.
 */
using UnityEngine;

[System.Serializable]
public class O_HandleImpact {
	public DefaultImpact defaultImpact;
	public ImpactObject[] impactObjs;
	
	private Transform tTrans;
	private int i;
	
	public void Init () {
	}
	
	public void Impact (RaycastHit hitInfo) {
		// Effects face outward from the surface, along the hit normal.
		Quaternion tRot = Quaternion.LookRotation(hitInfo.normal);
		M_Surface surface = hitInfo.transform.GetComponent<M_Surface>();
		
		bool impact = false;
		#region impact
		if (surface != null) {
		for (i = 0; i < impactObjs.Length; i++) {
		
				// The loop does not stop at the first match, so several entries for one surface
				// all spawn.
				if (impactObjs[i].surfaceType == surface.surfaceProp) {
					
					//apply impact stuff
					try	{
						if(impactObjs[i].explosionObj != null)
							S_ObjectSpawner<Transform>.SpawnObject(impactObjs[i].explosionObj, hitInfo.point, tRot);
						
						if (impactObjs[i].markObj != null) {
							tTrans = S_ObjectSpawner<Transform>.SpawnObject(impactObjs[i].markObj, hitInfo.point, tRot);
							tTrans.parent = hitInfo.transform;
						}
					} catch  {}
					
					impact = true;
				}
		}
		#endregion
		}		
		// impact stays false when the hit object has no M_Surface or when no entry names its
		// surface.
		if (impact == false) {
			//apply default impact stuff
			try{
				if(defaultImpact.explosionObj != null)
					S_ObjectSpawner<Transform>.SpawnObject(defaultImpact.explosionObj, hitInfo.point, tRot);
				
				if (defaultImpact.markObj != null) {
					tTrans = S_ObjectSpawner<Transform>.SpawnObject(defaultImpact.markObj, hitInfo.point, tRot);
					tTrans.parent = hitInfo.transform;
				}
			} catch {}
		}
	}
	
	[System.Serializable]
	public class DefaultImpact {
		public Transform explosionObj;
		public Transform markObj;
		
		[HideInInspector]
		public O_ObjectSpawner<Transform> objsImpacts;
		[HideInInspector]
		public O_ObjectSpawner<Transform> objsMarks;
	}
	
	[System.Serializable]
	public class ImpactObject {
		public string name;
		public Transform explosionObj;
		public Transform markObj;
		public M_Surface.Surface surfaceType;
		
		[HideInInspector]
		public O_ObjectSpawner<Transform> objsImpacts;
		[HideInInspector]
		public O_ObjectSpawner<Transform> objsMarks;
	}
}
