// Stand-in of the Unity engine, not the engine: Object, Component, Behaviour and MonoBehaviour with
// the members that this project calls.

namespace UnityEngine {
	public class Object {
		internal bool destroyed;

		public virtual string name { get; set; }

		public static Object Instantiate (Object original) {
			Transform source = Owner(original).transform;
			return Instantiate(original, source.position, source.rotation);
		}

		/// <summary>
		/// Clones the GameObject of original with all its components, named "&lt;name&gt;(Clone)" and
		/// active as the source is; returns the clone of original itself.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = Owner(original);
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.SetActive(false);
			clone.tag = source.tag;
			clone.components.Clear();
			foreach (Component comp in source.components)
				clone.components.Add(comp.Copy(clone));
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.parent = null;
			clone.SetActive(source.activeSelf);
			return original is GameObject ? clone : clone.components[source.components.IndexOf((Component)original)];
		}

		public static void Destroy (Object obj) {
			if (obj is GameObject gObj) {
				gObj.SetActive(false);
				foreach (Component comp in gObj.components)
					comp.destroyed = true;
				Engine.scene.Remove(gObj);
			} else {
				Component comp = (Component)obj;
				if (comp.gameObject.activeSelf)
					Engine.Send(comp, "OnDisable");
				comp.gameObject.components.Remove(comp);
			}
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad (Object target) {
			Owner(target).kept = true;
		}

		// As in Unity, a destroyed object equals null.
		public static bool operator == (Object a, Object b) {
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		static GameObject Owner (Object obj) {
			return obj as GameObject ?? ((Component)obj).gameObject;
		}
	}

	public class Component : Object {
		internal bool awake, started;
		GameObject owner;

		/// <summary>
		/// As in Unity, a destroyed component has no gameObject to give: it throws.
		/// </summary>
		public GameObject gameObject {
			get {
				if (destroyed)
					throw new System.InvalidOperationException("The " + GetType().Name + " has been destroyed");
				return owner;
			}
			internal set { owner = value; }
		}
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal Component Copy (GameObject owner) {
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			copy.awake = copy.started = false;
			return copy;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}
}
