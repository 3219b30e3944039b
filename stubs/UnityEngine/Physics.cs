// Stand-in of the Unity engine, not the engine: sphere colliders, raycasts and their hits; a box
// collider is only carried.
namespace UnityEngine {
	public class Collider : Component {
		public bool isTrigger;
	}

	public class SphereCollider : Collider {
		public float radius = 0.5f;
	}

	public class BoxCollider : Collider {
	}

	public struct RaycastHit {
		public Vector3 point;
		public Vector3 normal;
		public Transform transform;
	}

	public static class Physics {
		/// <summary>
		/// The nearest active sphere that the ray enters; triggers and spheres around the origin are
		/// not hit.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			direction = direction.normalized;
			float nearest = float.MaxValue;
			foreach (SphereCollider sphere in Engine.Colliders()) {
				Vector3 toCenter = sphere.transform.position - origin;
				float along = Vector3.Dot(toCenter, direction);
				float offSquared = Vector3.Dot(toCenter, toCenter) - along * along;
				float radiusSquared = sphere.radius * sphere.radius;
				if (sphere.isTrigger || along <= 0 || toCenter.magnitude <= sphere.radius || offSquared > radiusSquared)
					continue;
				float distance = along - System.MathF.Sqrt(radiusSquared - offSquared);
				if (distance < nearest) {
					nearest = distance;
					hitInfo.point = origin + direction * distance;
					hitInfo.normal = (hitInfo.point - sphere.transform.position).normalized;
					hitInfo.transform = sphere.transform;
				}
			}
			return nearest < float.MaxValue;
		}
	}
}
