/*
 * Keeps a static pool for each prefab name. Each pool holds inactive copies of a T component and
 * the S component cached from each copy, so a caller can spawn by prefab and later get that S
 * without searching. SpawnObject finds or creates the pool, takes a free copy, optionally places
 * it, and activates it. DespawnObject only deactivates the copy, which leaves it available for
 * reuse.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_ObjectSpawner<T,S> where T : Component where S : Component  {
	
	public class ObjectSpawner {
		public T obj;
		/// <summary>
		/// Parallel to aList: sList[i] is the S found on aList[i] when it was created, or null if
		/// it had none.
		/// </summary>
		private List<T> aList = new List<T>();
		private List<S> sList = new List<S>();
		
		public ObjectSpawner(T gObj, int howMany){
			obj = gObj;
			for(int i = 0; i < howMany; i++) {
				AddToList();
			}
		}
		
		/// <summary>
		/// As in the single-type pool, a destroyed copy is dropped with its saved comp and replaced.
		/// </summary>
		public T Next () {
			for(int i = 0; i < aList.Count; i++) {
				if(aList[i] == null){
					aList.RemoveAt(i);
					sList.RemoveAt(i);
					return AddToList();
				}
				if(!aList[i].gameObject.activeSelf) {
					return aList[i];
				}
			}
			
			M_SpawnerHelper.GetHelperComp();
			
			return AddToList();
		}
		
		private T AddToList () {
			T tComp = (T)GameObject.Instantiate(obj);
			tComp.gameObject.SetActive(false);
			// Copies take the prefab's exact name without the clone suffix, so GetSavedComp can
			// find a copy's pool through its name.
			tComp.name = obj.name;
			aList.Add(tComp);
			sList.Add(tComp.GetComponent<S>());
			return tComp;
		}
		
		public S GetSavedComp (T obj) {
			for(int i = 0; i < aList.Count; i++) {
				if(aList[i] == obj) {
					return sList[i];
				}
			}
			
			Debug.Log("No such saved comp; " + obj.name);
			return null;
		}
	}
	
	private static Dictionary<string, ObjectSpawner> spawnedObjs = new Dictionary<string, ObjectSpawner>();
	
	public static T SpawnObject (T obj) {
		T tComp = ReturnObj(obj);
		tComp.gameObject.SetActive(true);
		return tComp;
	}
	public static T SpawnObject (T obj, Vector3 position, Quaternion rotation) {
		T tComp = ReturnObj(obj);
		tComp.transform.position = position;
		tComp.transform.rotation = rotation;
		tComp.gameObject.SetActive(true);
		return tComp;
	}
	public static void DespawnObject (T obj) {
		obj.gameObject.SetActive(false);
	}
	
	public static S GetSavedComp (T obj) {
		if (spawnedObjs.ContainsKey(obj.name)) {
			return spawnedObjs[obj.name].GetSavedComp(obj);
		}
		
		Debug.Log("No such saved object; " + obj.name);
		return null;
	}
	
	private static T ReturnObj (T obj) {
		if (spawnedObjs.ContainsKey(obj.name)) {
			if(typeof(T) == spawnedObjs[obj.name].obj.GetType()){
				return spawnedObjs[obj.name].Next();
			} else {
				Debug.Log("Wrong Type Called For; " + spawnedObjs[obj.name].obj.GetType() + " :converting now to; " + typeof(T));
				return spawnedObjs[obj.name].Next();
			}
		} else {
			// The first spawn of a name builds a one-copy pool and then recurses; on the second
			// pass the key exists and that copy is returned.
			MakeList(obj,1);
			return SpawnObject(obj);
		}
	}
	
	public static void MakeList (T obj, int howMany) {
		// Zero or negative counts still create one copy.
		if(howMany <= 0) howMany = 1;
		
		if(!spawnedObjs.ContainsKey(obj.name)) {
			// Every pool needs the helper, so that it is cleared on the next scene load.
			M_SpawnerHelper.GetHelperComp();
			spawnedObjs.Add(obj.name, new ObjectSpawner(obj, howMany));
		}
	}
	
	public static void ClearOutDictionary () {
		spawnedObjs.Clear();
	}
}
