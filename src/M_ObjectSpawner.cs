/*
 * Holds an inspector-editable list of transforms to spawn, each with a flag for surviving scene
 * loads, and declares a nested pool type.
 */
using UnityEngine;
using System.Collections.Generic;

public class M_ObjectSpawner : MonoBehaviour {
	
	public List<SpawnedObjectInfo> objectsToSpawn;
	
	private static Dictionary<string, ObjectPool> spawnedObjs; 
	
	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// Serializable so that each entry's fields show up in the inspector list.
	/// </summary>
	[System.Serializable]
	public class SpawnedObjectInfo {
		public Transform trans;
		public bool dontDestroyOnLoad;
	}
	
	public class ObjectPool
	{
		public class Pool {
			public GameObject obj;
			public Component[] comps;
		}
		
		private List<Pool> pool;
		private int indexCounter;
		
		public T GetNext <T>() where T : Component
		{
			return null;
		}
	}
}
