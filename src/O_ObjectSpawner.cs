/*
 * Pools copies of one prefab in three index-aligned lists: transforms, their game objects, and the
 * S component cached from each. GetNext reuses the first inactive copy or instantiates another,
 * and stores its index in counter. GetComponent, GetGameObject, GetTransform and Despawn all read
 * that index, so they act on the copy most recently handed out or created.
 */
using UnityEngine;
using System.Collections.Generic;

public class O_ObjectSpawner<S> where S : Component  {
	private int counter;
	private Transform prefab;
	private List<Transform> list;
	private List<GameObject> gList;
	private List<S> altList;
	
	public O_ObjectSpawner (Transform obj, int howMany) {
		list = new List<Transform>();
		gList = new List<GameObject>();
		altList = new List<S>();
		
		// A null prefab leaves the lists empty; FillPrefab can supply one before GetNext has to
		// grow the pool.
		if(obj == null) return;
		
		prefab = obj;
		
		for(int i = 0; i < howMany; i++) {
			AddToList();
		}
		
		counter = 0;
	}
	
	public Transform GetNext () {
		for(int i = 0; i < list.Count; i++) {
			if(!gList[i].activeSelf) {
				gList[i].SetActive(true);
				counter = i;
				return list[i];
			}
		}
		
		// A new copy keeps whatever active state the prefab has; it is not activated here.
		return AddToList();
	}
	
	public S GetComponent () {
		return altList[counter];
	}

	public GameObject GetGameObject(){
		return gList[counter];
	}
	
	public Transform GetTransform(){
		return list[counter];
	}
	
	private Transform AddToList() {
		list.Add((Transform)GameObject.Instantiate(prefab));
		
		gList.Add(list[list.Count-1].gameObject);
		altList.Add(list[list.Count-1].GetComponent<S>());
		
		counter = list.Count-1;
		
		return list[list.Count-1];
		
	}
	
	public void FillPrefab (Transform prefab) {
		this.prefab = prefab;
	}
	
	public void Despawn (float secs) {
		M_DespawnObj.Despawn(gList[counter], secs);
	}
	private void Despawn (Transform tranT) {
		tranT.gameObject.SetActive(false);
	}
	
	public static class SuperDespawner{
		static void Update () {
			Debug.Log("update static");
		}
	}
}
