// Stand-in of the Unity engine, not the engine: Transform with the members that this project calls.
// Positions are world positions; parent is kept as a link only.
namespace UnityEngine {
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate (Vector3 eulerAngles) {
			rotation = rotation * Quaternion.Euler(eulerAngles);
		}

		public void Translate (Vector3 translation) {
			position = position + rotation * translation;
		}
	}
}
