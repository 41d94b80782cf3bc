// Stand-in for the Unity engine's physics (namespace UnityEngine). Nothing is simulated: a Rigidbody keeps its
// values and AddForce/AddTorque change its velocity as one step of that force would; collisions and triggers
// are messages that the host sends; Physics.Raycast hits the box colliders that the host places (axis-aligned).
using System;
using System.Linq;

namespace UnityEngine {
	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64 }

	public class Rigidbody : Component {
		public Vector3 velocity, angularVelocity, centerOfMass;
		public float mass = 1, maxAngularVelocity = 7;
		public bool isKinematic;
		public RigidbodyConstraints constraints;
		public void AddForce(Vector3 force) {
			if (!isKinematic)
				velocity += force * Time.deltaTime / mass;
		}
		public void AddTorque(Vector3 torque) {
			if (isKinematic)
				return;
			angularVelocity += torque * Time.deltaTime / mass;
			if (angularVelocity.magnitude > maxAngularVelocity)
				angularVelocity = angularVelocity * (maxAngularVelocity / angularVelocity.magnitude);
		}
	}

	public class Collider : Component { }
	public class BoxCollider : Collider { public Vector3 center, size = Vector3.one; }
	public class WheelCollider : Collider {
		public Vector3 center;
		public float radius, suspensionDistance, steerAngle, rpm, motorTorque, brakeTorque;
	}
	public class SpringJoint : Component { }
	public class HingeJoint : Component { }
	public class FixedJoint : Component { }

	public struct ContactPoint { public Collider otherCollider; }

	public class Collision {
		public GameObject gameObject;
		public ContactPoint[] contacts;
		// What the engine hands to OnCollision*: the other object, touched at its collider.
		public Collision(GameObject other) {
			gameObject = other;
			contacts = new[] { new ContactPoint { otherCollider = other.GetComponent<Collider>() } };
		}
	}

	public struct RaycastHit { public Vector3 point; }

	public static class Physics {
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			Vector3 d = direction / direction.magnitude;
			float nearest = float.MaxValue;
			foreach (BoxCollider box in GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<BoxCollider>())) {
				Vector3 c = box.transform.TransformPoint(box.center), half = Vector3.Scale(box.size, box.transform.lossyScale) / 2;
				float near = 0, far = maxDistance;
				for (int i = 0; i < 3 && near <= far; i++) {
					if (Math.Abs(d[i]) < 1e-9f) {
						if (Math.Abs(origin[i] - c[i]) > half[i])
							far = -1;
						continue;
					}
					float t1 = (c[i] - half[i] - origin[i]) / d[i], t2 = (c[i] + half[i] - origin[i]) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < nearest) {
					nearest = near;
					hitInfo.point = origin + d * near;
				}
			}
			return nearest != float.MaxValue;
		}
	}
}
