/*
 * Exercises three object pools: a static pool keyed by prefab name, a static pool that also saves
 * one component per copy, and an instance pool built around one prefab. The tests check that
 * despawned copies are handed out again, that new copies are made while others are in use, that
 * destroyed copies are replaced, and that a timed despawn waits. They also check that a level load
 * empties the static pools while keeping the shared helper object.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class PoolTests : EngineTest {
	[Fact]
	public void NameKeyedPoolReusesGrowsAndReplacesADestroyedCopy () {
		Transform prefab = new GameObject("Crate").transform;
		// Prepares the pool for the name Crate with a count of two; a, b and c below are all in
		// use at once.
		S_ObjectSpawner<Transform>.MakeList(prefab, 2);
		Transform a = S_ObjectSpawner<Transform>.SpawnObject(prefab);
		// A second MakeList for the name is ignored: the pool keeps a.
		S_ObjectSpawner<Transform>.MakeList(prefab, 5);
		S_ObjectSpawner<Transform>.DespawnObject(a);
		Assert.False(a.gameObject.activeSelf);
		// The despawned copy comes back instead of a new one being made.
		Assert.Same(a, S_ObjectSpawner<Transform>.SpawnObject(prefab));
		
		Transform b = S_ObjectSpawner<Transform>.SpawnObject(prefab, new Vector3(1, 2, 3), Quaternion.identity);
		Near(new Vector3(1, 2, 3), b.position);
		Transform c = S_ObjectSpawner<Transform>.SpawnObject(prefab);
		Assert.Equal(3, new[] { a, b, c }.Distinct().Count());
		Assert.True(c.gameObject.activeSelf);
		Assert.Equal("Crate", c.name);
		
		// Once a is destroyed, the next spawn must still give a live copy, and it cannot be b or
		// c, which are still in use.
		Object.Destroy(a.gameObject);
		Transform d = S_ObjectSpawner<Transform>.SpawnObject(prefab);
		Assert.True(d != null);
		Assert.NotSame(b, d);
		Assert.NotSame(c, d);
	}
	
	[Fact]
	public void PoolWithACachedComponentGivesItOnlyForItsOwnCopies () {
		Transform prefab = new GameObject("Bullet", typeof(M_GenericBullet)).transform;
		Transform copy = S_ObjectSpawner<Transform, M_GenericBullet>.SpawnObject(prefab);
		Assert.NotSame(prefab, copy);
		Assert.Same(copy.GetComponent<M_GenericBullet>(), S_ObjectSpawner<Transform, M_GenericBullet>.GetSavedComp(copy));
		// Neither the prefab nor an object this pool never spawned has a saved component.
		Assert.Null(S_ObjectSpawner<Transform, M_GenericBullet>.GetSavedComp(prefab));
		Assert.Null(S_ObjectSpawner<Transform, M_GenericBullet>.GetSavedComp(new GameObject("Stray").transform));
		
		Object.Destroy(copy.gameObject);
		Transform fresh = S_ObjectSpawner<Transform, M_GenericBullet>.SpawnObject(prefab);
		Assert.Same(fresh.GetComponent<M_GenericBullet>(), S_ObjectSpawner<Transform, M_GenericBullet>.GetSavedComp(fresh));
	}
	
	[Fact]
	public void InstancePoolHandsOutCopiesAndDespawnsTheLastAfterItsSeconds () {
		Transform prefab = Prefab("Marker");
		prefab.gameObject.AddComponent<M_Surface>();
		O_ObjectSpawner<M_Surface> spawner = new O_ObjectSpawner<M_Surface>(prefab, 1);
		Transform first = spawner.GetNext();
		Assert.True(first.gameObject.activeSelf);
		Assert.Same(first.GetComponent<M_Surface>(), spawner.GetComponent());
		
		spawner.Despawn(0.1f);
		// The copy is still active after four frames and inactive after six, so the 0.1 second
		// delay ends between them.
		Frames(4);
		Assert.True(first.gameObject.activeSelf);
		Frames(2);
		Assert.False(first.gameObject.activeSelf);
		
		// The pool was built with one copy, so once that copy is handed out again, the next call
		// must give a different copy.
		Assert.Same(first, spawner.GetNext());
		Transform second = spawner.GetNext();
		Assert.NotSame(first, second);
		Assert.Same(second, spawner.GetTransform());
	}
	
	[Fact]
	public void EachPoolKindMakesTheHelperWhichClearsBothOnALevelLoad () {
		Transform box = new GameObject("Box").transform;
		Transform shell = new GameObject("Shell", typeof(M_GenericBullet)).transform;
		// Each pool kind makes the helper with its first copy: a hidden cube without a collider.
		Object.Destroy(GameObject.Find("M_SpawnerHelper"));
		S_ObjectSpawner<Transform>.SpawnObject(box);
		Assert.NotNull(GameObject.Find("M_SpawnerHelper"));
		Object.Destroy(GameObject.Find("M_SpawnerHelper"));
		S_ObjectSpawner<Transform, M_GenericBullet>.SpawnObject(shell);
		GameObject helper = GameObject.Find("M_SpawnerHelper");
		Assert.False(helper.renderer.enabled);
		Assert.Null(helper.collider);
		
		// The level load keeps the same helper object but empties both static pools.
		Application.LoadLevel("Level");
		Assert.Same(helper, GameObject.Find("M_SpawnerHelper"));
		// Cleared pools copy the new prefabs of these names, not the destroyed ones.
		box = new GameObject("Box", typeof(M_Surface)).transform;
		shell = new GameObject("Shell", typeof(M_GenericBullet), typeof(M_Surface)).transform;
		Assert.NotNull(S_ObjectSpawner<Transform>.SpawnObject(box).GetComponent<M_Surface>());
		Assert.NotNull(S_ObjectSpawner<Transform, M_GenericBullet>.SpawnObject(shell).GetComponent<M_Surface>());
	}
}
