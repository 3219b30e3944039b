using UnityEngine;
using Xunit;

public class EffectTests : EngineTest {
	[Fact]
	public void HudIsPlacedAtTheViewportPointAndMovedOnlyWhenTheScreenSizeChanges () {
		Screen.SetResolution(800, 600, false);
		Camera cam = new GameObject("Camera", typeof(Camera)).GetComponent<Camera>();
		cam.fieldOfView = 90;
		J_OrganizeOnScreen hud = new GameObject("Hud", typeof(J_OrganizeOnScreen)).GetComponent<J_OrganizeOnScreen>();
		hud.cam = cam;
		hud.xPercent = 1;
		hud.yPercent = 0.5f;
		hud.length = 3;
		Engine.Frame();
		// Field of view 90 at depth 3 gives a half height of 3 * tan 45 = 3, and an 800 by 600
		// screen a half width of 3 * 800 / 600 = 4, so x 1 maps to (1 * 2 - 1) * 4 = 4 and y 0.5
		// to 0.
		Near(new Vector3(4, 0, 3), hud.transform.position);
		
		cam.transform.position = new Vector3(0, 10, 0);
		Engine.Frame();
		// The camera has moved, but the screen size has not, so the hud keeps its old place.
		Near(new Vector3(4, 0, 3), hud.transform.position);
		
		Screen.SetResolution(600, 600, false);
		Engine.Frame();
		// A square screen makes the half width 3, and the point is now taken from the moved
		// camera: (0, 10, 0) + (3, 0, 3).
		Near(new Vector3(3, 10, 3), hud.transform.position);
	}
	
	[Fact]
	public void ImpactSpawnsEveryEntryOfTheSurfaceElseTheDefault () {
		O_HandleImpact impact = new O_HandleImpact {
			defaultImpact = new O_HandleImpact.DefaultImpact { explosionObj = Prefab("Dust"), markObj = Prefab("Scorch") },
			impactObjs = new[] {
				new O_HandleImpact.ImpactObject { surfaceType = M_Surface.Surface.Metal, explosionObj = Prefab("Sparks"), markObj = Prefab("Dent") },
				new O_HandleImpact.ImpactObject { surfaceType = M_Surface.Surface.Metal, explosionObj = Prefab("Smoke") },
			},
		};
		GameObject metal = new GameObject("Metal", typeof(M_Surface));
		metal.GetComponent<M_Surface>().surfaceProp = M_Surface.Surface.Metal;
		impact.Impact(new RaycastHit { point = new Vector3(1, 2, 3), normal = new Vector3(1, 0, 0), transform = metal.transform });
		// Both Metal entries spawn and the default does not; the mark sits at the hit point, faces
		// along the normal and is parented to the object that was hit.
		Transform dent = GameObject.Find("Dent").transform;
		Near(new Vector3(1, 2, 3), dent.position);
		Near(new Vector3(1, 0, 0), dent.forward);
		Assert.Same(metal.transform, dent.parent);
		Near(new Vector3(1, 0, 0), GameObject.Find("Sparks").transform.forward);
		Assert.NotNull(GameObject.Find("Smoke"));
		Assert.Null(GameObject.Find("Dust"));
		
		// Rock matches no entry.
		GameObject rock = new GameObject("Rock", typeof(M_Surface));
		// With no Metal surface to match, the default mark and explosion are spawned instead.
		impact.Impact(new RaycastHit { transform = rock.transform });
		Transform scorch = GameObject.Find("Scorch").transform;
		Assert.Same(rock.transform, scorch.parent);
		Assert.NotNull(GameObject.Find("Dust"));
		
		S_ObjectSpawner<Transform>.DespawnObject(scorch);
		GameObject bare = new GameObject("Bare");
		// Bare has no M_Surface at all and still gets the default; Find sees only active objects,
		// so the Scorch it returns is the one spawned for this hit.
		impact.Impact(new RaycastHit { transform = bare.transform });
		Assert.Same(bare.transform, GameObject.Find("Scorch").transform.parent);
	}
	
	[Fact]
	public void ParticleDamageRestartsTheOldestCopyOnceEveryCopyIsUsed () {
		GameObject prefab = Prefab("Blood").gameObject;
		prefab.tag = "Blood";
		M_ParticleDamage damage = new GameObject("Zombie", typeof(M_ParticleDamage)).GetComponent<M_ParticleDamage>();
		damage.particle = prefab;
		damage.count = 2;
		// The frame lets Start run on the damage component before any hit.
		Engine.Frame();
		for (int i = 1; i <= 3; i++)
			damage.ParticleDamage(new RaycastHit { point = new Vector3(i, 0, 0), normal = new Vector3(0, 0, -1) });
		
		GameObject[] copies = GameObject.FindGameObjectsWithTag("Blood");
		Assert.Equal(2, copies.Length);
		// With count 2, the third hit restarts the oldest copy, the one first placed at x 1, which
		// now sits at x 3; the second copy stays at x 2.
		Near(new Vector3(3, 0, 0), copies[0].transform.position);
		Near(new Vector3(2, 0, 0), copies[1].transform.position);
		Near(new Vector3(0, 0, -1), copies[0].transform.forward);
	}
	
	[Fact]
	public void DespawnHidesAfterItsTimeNeverForTimeZeroAndDontDestroyThisKeepsTheTimer () {
		GameObject timed = new GameObject("Timed"), never = new GameObject("Never"), kept = new GameObject("Kept");
		M_DespawnObj.Despawn(timed, 0.5f);
		M_DespawnObj.Despawn(never, 0);
		M_DespawnObj keptDespawn = kept.AddComponent<M_DespawnObj>();
		keptDespawn.time = 0.5f;
		keptDespawn.dontDestroyThis = true;
		// 24 frames are 0.48 seconds, still under the 0.5 second time.
		Frames(24);
		Assert.True(timed.activeSelf);
		Frames(2);
		Assert.False(timed.activeSelf);
		// A despawn added through Despawn removes its own component once it fires, while
		// dontDestroyThis keeps the component on kept.
		Assert.Null(timed.GetComponent<M_DespawnObj>());
		Assert.False(kept.activeSelf);
		
		kept.SetActive(true);
		// Reactivating kept starts its timer again, so 26 more frames, 0.52 seconds, hide it
		// again; a time of 0 never hides never.
		Frames(26);
		Assert.False(kept.activeSelf);
		Assert.True(never.activeSelf);
	}
	
	[Fact]
	public void SoundAndParticleObjectsAreHiddenWhenTheyStop () {
		GameObject sound = new GameObject("Shot", typeof(AudioSource));
		sound.audio.clip = new AudioClip { length = 0.5f };
		sound.audio.Play();
		sound.AddComponent<M_SoundDespawn>();
		sound.transform.parent = new GameObject("Gun").transform;
		GameObject sparks = new GameObject("Sparks", typeof(ParticleSystem), typeof(M_ParticleDespawn));
		sparks.particleSystem.duration = 0.5f;
		// The clip and the particles both last 0.5 seconds, so both are still playing after 0.48
		// seconds and have stopped after 0.52.
		Frames(24);
		Assert.True(sound.activeSelf);
		Assert.True(sparks.activeSelf);
		
		Frames(2);
		Assert.False(sound.activeSelf);
		Assert.Null(sound.transform.parent);
		Assert.False(sparks.activeSelf);
	}
}
