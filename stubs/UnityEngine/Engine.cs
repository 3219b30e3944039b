// Stand-in of the Unity engine, not the engine: the scene, the frame loop and the messages that
// Unity sends by name, with Time and Application.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		/// <summary>
		/// Seconds that one frame adds to Time.time.
		/// </summary>
		const float frameTime = 0.02f;

		internal static List<GameObject> scene = new List<GameObject>();
		static HashSet<(SphereCollider, SphereCollider)> touching = new HashSet<(SphereCollider, SphereCollider)>();

		/// <summary>
		/// Runs one frame: Start where it is due, Update on every running behaviour, then
		/// OnTriggerEnter for the colliders that began to touch a trigger.
		/// </summary>
		public static void Frame () {
			Time.time += frameTime;
			List<Component> live = Live().ToList();
			foreach (Component comp in live) {
				if (Running(comp) && !comp.started) {
					comp.started = true;
					Send(comp, "Start");
				}
			}
			foreach (Component comp in live) {
				if (Running(comp))
					Send(comp, "Update");
			}

			List<SphereCollider> colliders = Colliders();
			HashSet<(SphereCollider, SphereCollider)> now = new HashSet<(SphereCollider, SphereCollider)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					SphereCollider a = colliders[i], b = colliders[j];
					// A collider that an earlier call of this frame destroyed touches nothing more.
					if (!a.destroyed && !b.destroyed && (a.isTrigger || b.isTrigger) && Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius) {
						now.Add((a, b));
						if (!touching.Contains((a, b))) {
							SendAll(a.gameObject, "OnTriggerEnter", b);
							SendAll(b.gameObject, "OnTriggerEnter", a);
						}
					}
				}
			}
			touching = now;
		}

		// The components of the active objects.
		static IEnumerable<Component> Live () {
			return scene.Where(gObj => gObj.activeSelf).SelectMany(gObj => gObj.components);
		}

		internal static List<SphereCollider> Colliders () {
			return Live().OfType<SphereCollider>().ToList();
		}

		static bool Running (Component comp) {
			return !comp.destroyed && comp.gameObject.activeSelf && (!(comp is Behaviour) || ((Behaviour)comp).enabled);
		}

		internal static void Wake (Component comp) {
			if (!comp.awake) {
				comp.awake = true;
				Send(comp, "Awake");
			}
			Send(comp, "OnEnable");
		}

		internal static void SendAll (GameObject gObj, string message, params object[] args) {
			foreach (Component comp in gObj.components.ToArray())
				Send(comp, message, args);
		}

		/// <summary>
		/// Calls the component's method of that name, public or not, when it takes these arguments.
		/// </summary>
		internal static void Send (Component comp, string message, params object[] args) {
			MethodInfo method = comp.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && method.GetParameters().Length == args.Length)
				method.Invoke(comp, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public static class Time {
		public static float time { get; internal set; }
	}

	public static class Application {
		public static string loadedLevelName { get; private set; }

		/// <summary>
		/// Destroys every object not kept by DontDestroyOnLoad, then sends OnLevelWasLoaded to the rest.
		/// </summary>
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			foreach (GameObject gObj in Engine.scene.ToArray()) {
				if (!gObj.kept)
					Object.Destroy(gObj);
			}
			foreach (GameObject gObj in Engine.scene.ToArray())
				Engine.SendAll(gObj, "OnLevelWasLoaded", 0);
		}
	}
}
