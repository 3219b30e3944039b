using UnityEngine;
using Xunit;

// Engine state and the pools are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty level: the load drops what the last test built, and through
/// M_SpawnerHelper the pools with it.
/// </summary>
public abstract class EngineTest {
	protected EngineTest () {
		M_SpawnerHelper.GetHelperComp();
		Application.LoadLevel("Test");
	}
	
	protected static void Frames (int count) {
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}
	
	protected static void Near (Vector3 expected, Vector3 actual) {
		Assert.True(Vector3.Distance(expected, actual) < 0.001f, expected + " expected, was " + actual);
	}
	
	/// <summary>
	/// A prefab kept out of the scene as an inactive object.
	/// </summary>
	protected static Transform Prefab (string name) {
		GameObject prefab = new GameObject(name);
		prefab.SetActive(false);
		return prefab.transform;
	}
}
