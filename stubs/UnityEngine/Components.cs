// Stand-in of the Unity engine, not the engine: Camera, Renderer, TextMesh, sounds and particle
// systems with the members that this project calls.
using System;

namespace UnityEngine {
	public class Camera : Behaviour {
		public float fieldOfView = 60;

		/// <summary>
		/// The point at viewport x and y (0 to 1) and z world units in front of this perspective camera.
		/// </summary>
		public Vector3 ViewportToWorldPoint (Vector3 position) {
			float halfHeight = position.z * MathF.Tan(fieldOfView * MathF.PI / 360);
			float halfWidth = halfHeight * Screen.width / Screen.height;
			Vector3 local = new Vector3((position.x * 2 - 1) * halfWidth, (position.y * 2 - 1) * halfHeight, position.z);
			return transform.position + transform.rotation * local;
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		private float playedAt = float.NegativeInfinity;

		public bool isPlaying { get { return Time.time - playedAt < clip.length; } }

		public void Play () {
			playedAt = Time.time;
		}
	}

	/// <summary>
	/// Plays for duration seconds from each enabling.
	/// </summary>
	public class ParticleSystem : Component {
		public float duration = 5;
		private float enabledAt;

		public bool isPlaying { get { return Time.time - enabledAt < duration; } }

		void OnEnable () {
			enabledAt = Time.time;
		}
	}
}
