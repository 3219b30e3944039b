/*
 * Pools inactive copies of prefabs in a static dictionary keyed by prefab name, with a separate
 * dictionary for each T. SpawnObject takes the first inactive copy, and creates the pool or a
 * fresh copy when none is free. It then optionally sets position and rotation and activates the
 * copy. DespawnObject deactivates a copy so a later spawn can reuse it, and M_SpawnerHelper
 * empties the dictionary after each level load.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_ObjectSpawner<T> where T : Component  {

	public class ObjectSpawner {
		public T obj;
		private List<T> aList = new List<T>();

		public ObjectSpawner(T gObj, int howMany){
			obj = gObj;
			for(int i = 0; i < howMany; i++) {
				AddToList();
			}
		}

		public T Next () {
			for(int i = 0; i < aList.Count; i++) {
				// A copy destroyed elsewhere compares equal to null; its slot is dropped and a new
				// copy is returned in its place.
				if(aList[i] == null){
					aList.Remove(aList[i]);
					return AddToList();
				} else {
					if(!aList[i].gameObject.activeSelf) {
						return aList[i];
					}
				}
			}
			
			M_SpawnerHelper.GetHelperComp();
			
			return AddToList();
		}

		private T AddToList () {
			T tComp = (T)GameObject.Instantiate(obj);
			tComp.gameObject.SetActive(false);
			// Copies carry the prefab's name, so one passed in as a template still maps to the
			// same pool key.
			tComp.name = obj.name;
			aList.Add(tComp);
			return tComp;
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
	
	
	private static T ReturnObj (T obj) {
		if (spawnedObjs.ContainsKey(obj.name)) {
			// A type mismatch only logs.
			if(typeof(T) == spawnedObjs[obj.name].obj.GetType()){
				return spawnedObjs[obj.name].Next();
			} else {
				Debug.Log("Wrong Type Called For; " + spawnedObjs[obj.name].obj.GetType() + " :converting now to; " + typeof(T));
				return spawnedObjs[obj.name].Next();
			}
		} else {
			MakeList(obj,1);
			// The recursion finds the new pool and activates its single copy.
			return SpawnObject(obj);
		}
	}
	
	public static void MakeList (T obj, int howMany) {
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
