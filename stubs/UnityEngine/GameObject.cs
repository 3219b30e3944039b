// Stand-in of the Unity engine, not the engine: GameObject with the members that this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum PrimitiveType {
		Cube,
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool kept;

		public string tag = "Untagged";
		public bool activeSelf { get; private set; }

		public GameObject (string name, params Type[] components) {
			this.name = name;
			activeSelf = true;
			Engine.scene.Add(this);
			AddComponent<Transform>();
			foreach (Type type in components)
				AddComponent(type);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		/// <summary>
		/// Adds the component; on an active object it is woken (Awake, OnEnable) at once.
		/// </summary>
		public Component AddComponent (Type componentType) {
			Component comp = (Component)Activator.CreateInstance(componentType);
			comp.gameObject = this;
			components.Add(comp);
			if (activeSelf)
				Engine.Wake(comp);
			return comp;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find(comp => comp is T);
		}

		public Component GetComponent (string type) {
			return components.Find(comp => comp.GetType().Name == type);
		}

		/// <summary>
		/// On activation this stub sends OnEnable to every component, disabled behaviours included;
		/// Unity sends it only to enabled ones.
		/// </summary>
		public void SetActive (bool value) {
			if (value == activeSelf || destroyed)
				return;
			activeSelf = value;
			foreach (Component comp in components.ToArray()) {
				if (value)
					Engine.Wake(comp);
				else
					Engine.Send(comp, "OnDisable");
			}
		}

		public static GameObject Find (string name) {
			return Engine.scene.Find(gObj => gObj.activeSelf && gObj.name == name);
		}

		/// <summary>
		/// An undefined tag gives an empty array in this stub; Unity throws for it.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.scene.FindAll(gObj => gObj.activeSelf && gObj.tag == tag).ToArray();
		}

		public static GameObject CreatePrimitive (PrimitiveType type) {
			return new GameObject(type.ToString(), typeof(Renderer), typeof(BoxCollider));
		}
	}
}
