// Stand-in for Unity's UnityEngine (Unity 4 forms): texts, renderers and the physics parts that the
// scripts in src/ use. Physics is not simulated: colliders are spheres round their object's
// position, and a wheel reports the ground contact that the host sets.
using System.Collections.Generic;

namespace UnityEngine {
	public class TextMesh : Component {
		public string text;
	}

	public class Material : Object {
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale;

		/// <summary>Only the main texture is kept.</summary>
		public void SetTextureOffset(string propertyName, Vector2 offset) {
			mainTextureOffset = offset;
		}

		public void SetTextureScale(string propertyName, Vector2 scale) {
			mainTextureScale = scale;
		}

		internal Material Copy() {
			return (Material)MemberwiseClone();
		}
	}

	/// <summary>
	/// As in Unity, the first read of material after one is set gives this renderer a copy of its
	/// own.
	/// </summary>
	public class Renderer : Component {
		Material current;
		bool own;

		public Material material {
			get {
				if (!own && current != null)
					current = current.Copy();
				own = true;
				return current;
			}
			set {
				current = value;
				own = false;
			}
		}
	}

	/// <summary>Keeps what is set and records the forces added; moves nothing.</summary>
	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 centerOfMass;
		public float maxAngularVelocity;
		public readonly List<(Vector3 force, Vector3 position)> forcesAdded = new List<(Vector3 force, Vector3 position)>();

		public void AddForceAtPosition(Vector3 force, Vector3 position) {
			forcesAdded.Add((force, position));
		}
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class SphereCollider : Collider {
		public float radius = 0.5f;
	}

	public class WheelCollider : Collider {
		public Vector3 center;
		public float radius = 0.5f;
		public float suspensionDistance = 0.1f;
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		/// <summary>Host side: the ground contact, or null while the wheel is in the air.</summary>
		public WheelHit? contact;

		public bool GetGroundHit(out WheelHit hit) {
			hit = contact ?? new WheelHit();
			return contact != null;
		}
	}

	public struct WheelHit {
		public Vector3 point;
		public float sidewaysSlip;
	}

	public struct RaycastHit {
		public Vector3 point;
	}

	public static class Physics {
		/// <summary>The nearest hit of the ray on an active sphere collider within distance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit();
			Vector3 unit = direction * (1 / Vector3.Distance(direction, new Vector3(0, 0, 0)));
			float nearest = float.MaxValue;
			foreach (GameObject g in Engine.scene)
				foreach (Component component in g.components) {
					SphereCollider sphere = component as SphereCollider;
					if (sphere == null || !g.activeInHierarchy)
						continue;
					Vector3 fromCentre = origin - sphere.transform.position;
					float along = Vector3.Dot(fromCentre, unit);
					float square = along * along - Vector3.Dot(fromCentre, fromCentre) + sphere.radius * sphere.radius;
					if (square < 0)
						continue;
					float root = (float)System.Math.Sqrt(square);
					float hit = -along - root >= 0 ? -along - root : -along + root;
					if (hit >= 0 && hit <= distance && hit < nearest)
						nearest = hit;
				}
			if (nearest == float.MaxValue)
				return false;
			hitInfo.point = origin + unit * nearest;
			return true;
		}
	}

	/// <summary>Emits nothing; it is alive until its duration has passed since it was made.</summary>
	public class ParticleSystem : Component {
		public float emissionRate = 10;
		public float duration = 5;
		float startTime;

		void Awake() {
			startTime = Time.time;
		}

		public bool IsAlive() {
			return Time.time - startTime < duration;
		}
	}
}
