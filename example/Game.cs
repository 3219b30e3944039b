// The start: builds what the intro and tutorial scene would hold, then runs frames on the UnityEngine
// stand-in and plays the player, who walks into the waypoint shown and fires when asked.
using System;
using System.Reflection;
using UnityEngine;

public class Game {
	public GameObject player;
	public GameObject target;
	public Camera camera0;
	public TextMesh[] captions = new TextMesh[3];
	public TakesManager intro;
	public TutorialManager tutorial;
	
	private int frame;
	private string[] captionSeen = { "", "", "" };
	private int[] captionChangedAt = new int[3];
	private string infoSeen;
	
	static void Main () {
		Play(Console.WriteLine);
		Console.WriteLine("Loaded " + Application.loadedLevelName + "; MISSION_2 = " + PlayerPrefs.GetInt("MISSION_2"));
	}
	
	/// <summary>
	/// Plays the intro and the tutorial until the main menu is loaded, for at most 10000 frames.
	/// </summary>
	public static void Play (Action<string> show) {
		Game game = new Game();
		for (int i = 0; i < 10000 && Application.loadedLevelName != "LoadingMainMenu"; i++)
			game.Frame(show);
	}
	
	public Game () {
		camera0 = new GameObject("Main Camera", typeof(Camera)).GetComponent<Camera>();
		camera0.enabled = false;
		for (int i = 0; i < captions.Length; i++)
			captions[i] = new GameObject("txt" + i, typeof(TextMesh)).GetComponent<TextMesh>();
		
		player = new GameObject("Player", typeof(SphereCollider), typeof(FPS_Weapons));
		player.tag = "Player";
		Transform hole = Prefab("Hole");
		player.GetComponent<FPS_Weapons>().handleImpact = new O_HandleImpact {
			defaultImpact = new O_HandleImpact.DefaultImpact { explosionObj = Prefab("Dust"), markObj = hole },
			impactObjs = new[] {
				new O_HandleImpact.ImpactObject { name = "Wood", surfaceType = M_Surface.Surface.Wood, explosionObj = Prefab("Splinters"), markObj = hole },
				new O_HandleImpact.ImpactObject { name = "Zombie", surfaceType = M_Surface.Surface.Zombie, explosionObj = Prefab("Blood") },
			},
		};
		
		target = new GameObject("Target", typeof(SphereCollider), typeof(M_Surface), typeof(M_ParticleDamage));
		target.transform.position = new Vector3(0, 0, -10);
		target.GetComponent<SphereCollider>().radius = 1;
		target.GetComponent<M_Surface>().surfaceProp = M_Surface.Surface.Wood;
		target.GetComponent<M_ParticleDamage>().particle = Prefab("Sparks").gameObject;
		
		GameObject tutorialObj = new GameObject("Tutorial");
		tutorialObj.SetActive(false);
		tutorial = tutorialObj.AddComponent<TutorialManager>();
		tutorial.player = player;
		tutorial.info = new GameObject("info", typeof(TextMesh)).GetComponent<TextMesh>();
		tutorial.zombieSound = new GameObject("zombieSound", typeof(AudioSource));
		tutorial.zombieSound.audio.clip = new AudioClip { length = 2 };
		// The zombie prefab waits out of the way.
		tutorial.zombie = new GameObject("Zombie", typeof(SphereCollider), typeof(M_Surface));
		tutorial.zombie.transform.position = new Vector3(0, -50, 0);
		tutorial.zombie.GetComponent<M_Surface>().surfaceProp = M_Surface.Surface.Zombie;
		// Every other object that the tutorial names is a blank placeholder with a renderer.
		foreach (FieldInfo field in typeof(TutorialManager).GetFields()) {
			if (field.FieldType == typeof(GameObject) && field.GetValue(tutorial) == null)
				field.SetValue(tutorial, new GameObject(field.Name, typeof(Renderer)));
		}
		for (int step = 0; step <= 10; step++) {
			GameObject way = new GameObject("Waypoint " + step, typeof(Renderer), typeof(SphereCollider), typeof(WaypointManager));
			way.tag = "Minimap Waypoint";
			way.transform.position = new Vector3(4 * step, 0, 4);
			way.GetComponent<SphereCollider>().isTrigger = true;
			way.GetComponent<WaypointManager>().step = step;
			way.GetComponent<WaypointManager>().mission = tutorial;
		}
		
		intro = new GameObject("Intro", typeof(TakesManager)).GetComponent<TakesManager>();
		intro.player = player;
		intro.tutorialManager = tutorialObj;
		intro.camera0 = camera0;
		intro.txt0 = captions[0];
		intro.txt1 = captions[1];
		intro.txt2 = captions[2];
	}
	
	/// <summary>
	/// An effect prefab: a blank placeholder, kept out of the scene as an inactive object.
	/// </summary>
	static Transform Prefab (string name) {
		GameObject prefab = new GameObject(name);
		prefab.SetActive(false);
		return prefab.transform;
	}
	
	/// <summary>
	/// The player's part of one frame, the engine's frame, then what the player reads: a caption
	/// once it is typed out, a tutorial text as it is given.
	/// </summary>
	public void Frame (Action<string> show) {
		if (player.activeSelf) {
			GameObject zombie = GameObject.Find("Zombie(Clone)");
			GameObject way = Array.Find(GameObject.FindGameObjectsWithTag("Minimap Waypoint"), w => w.renderer.enabled);
			if (zombie != null) {
				Fire(zombie);
				// The zombie's own death script is not among these files, so the player's side removes it.
				UnityEngine.Object.Destroy(zombie);
			} else if (tutorial.info.text == "Now, fire some rounds!") {
				if (frame % 10 == 0)
					Fire(target);
			} else if (way != null) {
				player.transform.position = Vector3.MoveTowards(player.transform.position, way.transform.position, 0.2f);
			}
		}
		Engine.Frame();
		frame++;
		
		for (int i = 0; i < captions.Length; i++) {
			if (captions[i].text != captionSeen[i]) {
				captionSeen[i] = captions[i].text;
				captionChangedAt[i] = frame;
			} else if (frame == captionChangedAt[i] + 10 && captions[i].text != "") {
				show(captions[i].text);
			}
		}
		string info = WaypointManager.stepAtual + tutorial.info.text;
		if (tutorial != null && tutorial.info.text != "" && info != infoSeen) {
			infoSeen = info;
			show(tutorial.info.text);
		}
	}
	
	void Fire (GameObject at) {
		player.transform.rotation = Quaternion.LookRotation(at.transform.position - player.transform.position);
		FPS_Weapons.GetCurrentWeapon().Shoot();
	}
}
