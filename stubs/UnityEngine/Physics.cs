// Plain stand-in for the Unity engine's physics: no simulation (the start moves the bodies); forces change velocities,
// and after each fixed step overlapping collider boxes get the trigger and collision messages.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public enum ForceMode
	{
		Force = 0,
		Acceleration = 5,
		Impulse = 1,
		VelocityChange = 2
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezePosition = 14,
		FreezeRotation = 112,
		FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public float mass { get; set; } = 1f;
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;
		public RigidbodyConstraints constraints { get; set; }
		bool kinematic;

		// As in the engine, a body made kinematic loses its velocities.
		public bool isKinematic
		{
			get { return kinematic; }
			set
			{
				kinematic = value;
				if (value)
				{
					velocity = Vector3.zero;
					angularVelocity = Vector3.zero;
				}
			}
		}
		public float maxAngularVelocity { get; set; } = 7f;
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }

		// As in the engine, this sets or clears the three rotation constraints.
		public bool freezeRotation
		{
			get { return (constraints & RigidbodyConstraints.FreezeRotation) == RigidbodyConstraints.FreezeRotation; }
			set { constraints = value ? constraints | RigidbodyConstraints.FreezeRotation : constraints & ~RigidbodyConstraints.FreezeRotation; }
		}

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public Quaternion rotation
		{
			get { return transform.rotation; }
			set { transform.rotation = value; }
		}

		/// <summary>
		/// The velocity changes at once in this stub, even for kinematic bodies; Unity applies
		/// forces during the next physics step and ignores them for kinematic bodies.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity += Change(force, mode);
		}

		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
		{
			// Torque is divided by mass here rather than by the inertia tensor as in Unity, for
			// the Force and Impulse modes.
			Vector3 spin = angularVelocity + Change(torque, mode);
			// As in the engine, a frozen rotation axis takes no spin.
			if ((constraints & RigidbodyConstraints.FreezeRotationX) != 0) spin.x = 0f;
			if ((constraints & RigidbodyConstraints.FreezeRotationY) != 0) spin.y = 0f;
			if ((constraints & RigidbodyConstraints.FreezeRotationZ) != 0) spin.z = 0f;
			angularVelocity = spin.magnitude > maxAngularVelocity ? spin.normalized * maxAngularVelocity : spin;
		}

		Vector3 Change(Vector3 amount, ForceMode mode)
		{
			switch (mode)
			{
				case ForceMode.Force: return amount / mass * Time.fixedDeltaTime;
				case ForceMode.Acceleration: return amount * Time.fixedDeltaTime;
				case ForceMode.Impulse: return amount / mass;
				default: return amount;
			}
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);
	}

	public class MeshCollider : Collider
	{
		public bool convex { get; set; }
	}

	public class Joint : Component
	{
	}

	public class HingeJoint : Joint
	{
	}

	public class ConfigurableJoint : Joint
	{
		public Vector3 targetPosition { get; set; }
	}

	// What one side of a contact is told about the other side.
	public class Collision
	{
		internal Collision(Collider other)
		{
			collider = other;
			rigidbody = Physics.AttachedRigidbody(other);
		}

		public Collider collider { get; }
		public Rigidbody rigidbody { get; }

		public GameObject gameObject
		{
			get { return rigidbody != null ? rigidbody.gameObject : collider.gameObject; }
		}

		public Transform transform
		{
			get { return rigidbody != null ? rigidbody.transform : collider.transform; }
		}
	}

	public struct RaycastHit
	{
		internal RaycastHit(Collider collider, Vector3 point, float distance)
		{
			this.collider = collider;
			this.point = point;
			this.distance = distance;
		}

		public Collider collider { get; }
		public Vector3 point { get; }
		public float distance { get; }

		public Transform transform
		{
			get
			{
				if (collider == null)
				{
					return null;
				}
				Rigidbody body = Physics.AttachedRigidbody(collider);
				return body != null ? body.transform : collider.transform;
			}
		}
	}

	public struct LayerMask
	{
		public static int NameToLayer(string layerName)
		{
			// Layers come from this fixed list rather than from the project's settings; names not
			// in it give -1, as in Unity for undefined layers.
			switch (layerName)
			{
				case "Default": return 0;
				case "Motorcycle": return 8;
				case "Ragdoll": return 9;
				default: return -1;
			}
		}
	}

	public static class Physics
	{
		static readonly HashSet<Pair> ignoredPairs = new HashSet<Pair>();
		static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();
		static HashSet<Pair> touching = new HashSet<Pair>();

		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

		// Starts afresh (the start's reset): gravity back to its default, no ignored pairs, nothing touching.
		internal static void Reset()
		{
			gravity = new Vector3(0f, -9.81f, 0f);
			ignoredPairs.Clear();
			ignoredLayers.Clear();
			touching = new HashSet<Pair>();
		}

		public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore = true)
		{
			if (ignore)
			{
				ignoredPairs.Add(new Pair(collider1, collider2));
			}
			else
			{
				ignoredPairs.Remove(new Pair(collider1, collider2));
			}
		}

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			(int, int) layers = (Math.Min(layer1, layer2), Math.Max(layer1, layer2));
			if (ignore)
			{
				ignoredLayers.Add(layers);
			}
			else
			{
				ignoredLayers.Remove(layers);
			}
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);
		}

		// The nearest collider box along the ray; boxes that hold the origin are not hit, triggers are.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			if (direction.sqrMagnitude == 0f)
			{
				return false;
			}
			Vector3 dir = direction.normalized;
			bool found = false;
			float nearest = maxDistance;
			foreach (Collider collider in LiveColliders())
			{
				Box box = WorldBox(collider);
				if (box.Contains(origin) || !box.Hit(origin, dir, out float distance) || distance > nearest)
				{
					continue;
				}
				nearest = distance;
				hitInfo = new RaycastHit(collider, origin + dir * distance, distance);
				found = true;
			}
			return found;
		}

		// Runs after every fixed step: trigger enter/stay/exit and collision enter for overlapping boxes.
		internal static void Step()
		{
			// Contact messages go to any overlapping pair here, even with no rigidbody on either
			// side, unlike Unity, which needs a rigidbody; OnCollisionStay and OnCollisionExit are
			// never sent.
			List<Collider> colliders = LiveColliders();
			List<Box> boxes = colliders.ConvertAll(WorldBox);
			HashSet<Pair> now = new HashSet<Pair>();
			List<Pair> entered = new List<Pair>();
			List<Pair> stayed = new List<Pair>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i];
					Collider b = colliders[j];
					if (!boxes[i].Overlaps(boxes[j]) || Ignored(a, b))
					{
						continue;
					}
					Pair pair = new Pair(a, b);
					now.Add(pair);
					(touching.Contains(pair) ? stayed : entered).Add(pair);
				}
			}
			HashSet<Pair> before = touching;
			touching = now;
			foreach (Pair pair in entered)
			{
				if (pair.a.isTrigger || pair.b.isTrigger)
				{
					SendTrigger(pair, "OnTriggerEnter");
				}
				else
				{
					foreach (GameObject go in Receivers(pair.a))
					{
						Engine.Send(go, "OnCollisionEnter", new Collision(pair.b));
					}
					foreach (GameObject go in Receivers(pair.b))
					{
						Engine.Send(go, "OnCollisionEnter", new Collision(pair.a));
					}
				}
			}
			foreach (Pair pair in stayed)
			{
				if (pair.a.isTrigger || pair.b.isTrigger)
				{
					SendTrigger(pair, "OnTriggerStay");
				}
			}
			foreach (Pair pair in before)
			{
				bool ignored = pair.a != null && pair.b != null && Ignored(pair.a, pair.b);
				if (!now.Contains(pair) && (pair.a.isTrigger || pair.b.isTrigger) && !ignored)
				{
					SendTrigger(pair, "OnTriggerExit");
				}
			}
		}

		internal static Rigidbody AttachedRigidbody(Collider collider)
		{
			return collider.GetComponentInParent<Rigidbody>();
		}

		static List<Collider> LiveColliders()
		{
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject go in Engine.ActiveObjects())
			{
				foreach (Collider collider in go.GetComponents<Collider>())
				{
					if (collider.enabled)
					{
						colliders.Add(collider);
					}
				}
			}
			return colliders;
		}

		// Pairs that never touch: the same object, the same body, turned off by IgnoreCollision or IgnoreLayerCollision.
		static bool Ignored(Collider a, Collider b)
		{
			if (ReferenceEquals(a.gameObject, b.gameObject))
			{
				return true;
			}
			Rigidbody bodyA = AttachedRigidbody(a);
			if (bodyA != null && ReferenceEquals(bodyA, AttachedRigidbody(b)))
			{
				return true;
			}
			int layerA = a.gameObject.layer;
			int layerB = b.gameObject.layer;
			return ignoredPairs.Contains(new Pair(a, b)) || ignoredLayers.Contains((Math.Min(layerA, layerB), Math.Max(layerA, layerB)));
		}

		static void SendTrigger(Pair pair, string message)
		{
			foreach (GameObject go in Receivers(pair.a))
			{
				Engine.Send(go, message, pair.b);
			}
			foreach (GameObject go in Receivers(pair.b))
			{
				Engine.Send(go, message, pair.a);
			}
		}

		// The collider's object, and the object of its body up the hierarchy when that is another object.
		static List<GameObject> Receivers(Collider collider)
		{
			List<GameObject> receivers = new List<GameObject>();
			if (collider == null || collider.gameObject == null)
			{
				return receivers;
			}
			receivers.Add(collider.gameObject);
			Rigidbody body = AttachedRigidbody(collider);
			if (body != null && !ReferenceEquals(body.gameObject, collider.gameObject))
			{
				receivers.Add(body.gameObject);
			}
			return receivers;
		}

		// A world box: a BoxCollider's center and scaled size turned by the rotation (as an axis-aligned box), else a unit box.
		static Box WorldBox(Collider collider)
		{
			Transform t = collider.transform;
			BoxCollider box = collider as BoxCollider;
			if (box == null)
			{
				// Colliders other than boxes, mesh colliders included, become a unit box at the
				// object's position instead of their real shape.
				return new Box(t.position, new Vector3(0.5f, 0.5f, 0.5f));
			}
			Vector3 half = Vector3.Scale(box.size, t.lossyScale) * 0.5f;
			Quaternion rotation = t.rotation;
			Vector3 x = rotation * new Vector3(half.x, 0f, 0f);
			Vector3 y = rotation * new Vector3(0f, half.y, 0f);
			Vector3 z = rotation * new Vector3(0f, 0f, half.z);
			Vector3 extents = new Vector3(
				Math.Abs(x.x) + Math.Abs(y.x) + Math.Abs(z.x),
				Math.Abs(x.y) + Math.Abs(y.y) + Math.Abs(z.y),
				Math.Abs(x.z) + Math.Abs(y.z) + Math.Abs(z.z));
			return new Box(t.TransformPoint(box.center), extents);
		}

		readonly struct Box
		{
			readonly Vector3 min;
			readonly Vector3 max;

			public Box(Vector3 center, Vector3 extents)
			{
				min = center - extents;
				max = center + extents;
			}

			public bool Overlaps(Box other)
			{
				return min.x <= other.max.x && other.min.x <= max.x
					&& min.y <= other.max.y && other.min.y <= max.y
					&& min.z <= other.max.z && other.min.z <= max.z;
			}

			public bool Contains(Vector3 point)
			{
				return point.x >= min.x && point.x <= max.x
					&& point.y >= min.y && point.y <= max.y
					&& point.z >= min.z && point.z <= max.z;
			}

			// Slab test: the distance along dir where the ray enters the box.
			public bool Hit(Vector3 origin, Vector3 dir, out float distance)
			{
				float near = 0f;
				float far = float.PositiveInfinity;
				distance = 0f;
				for (int i = 0; i < 3; i++)
				{
					if (Math.Abs(dir[i]) < 1e-8f)
					{
						if (origin[i] < min[i] || origin[i] > max[i])
						{
							return false;
						}
						continue;
					}
					float t1 = (min[i] - origin[i]) / dir[i];
					float t2 = (max[i] - origin[i]) / dir[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
					if (near > far)
					{
						return false;
					}
				}
				distance = near;
				return true;
			}
		}

		// An unordered pair of colliders, compared by reference.
		readonly struct Pair : IEquatable<Pair>
		{
			public readonly Collider a;
			public readonly Collider b;

			public Pair(Collider a, Collider b)
			{
				this.a = a;
				this.b = b;
			}

			public bool Equals(Pair other)
			{
				return (ReferenceEquals(a, other.a) && ReferenceEquals(b, other.b)) || (ReferenceEquals(a, other.b) && ReferenceEquals(b, other.a));
			}

			public override bool Equals(object obj)
			{
				return obj is Pair other && Equals(other);
			}

			public override int GetHashCode()
			{
				return RuntimeHelpers.GetHashCode(a) ^ RuntimeHelpers.GetHashCode(b);
			}
		}
	}
}
