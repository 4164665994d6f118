// Stand-in for the Unity engine's physics, as axis-aligned boxes (rotation ignored for bounds):
// Collider, BoxCollider, CharacterController (Move stops against solid boxes), Rigidbody (holds
// its state, nothing integrates), Physics.Raycast, ignored layers and pairs, trigger messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[Flags]
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }
		internal virtual Vector3 LocalHalfSize { get { return new Vector3(0.5f, 0.5f, 0.5f); } }
		internal Vector3 Min { get { return Centre - HalfSize; } }
		internal Vector3 Max { get { return Centre + HalfSize; } }
		internal Vector3 Centre { get { return transform.TransformPoint(LocalCenter); } }
		internal Vector3 HalfSize { get { return Vector3.Scale(LocalHalfSize, transform.lossyScale); } }

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float? t = Physics.Intersect(this, ray.origin, ray.direction);
			if (t == null || t.Value > distance) return false;
			hitInfo = new RaycastHit { collider = this, distance = t.Value, point = ray.GetPoint(t.Value) };
			return true;
		}

		internal bool Live { get { return enabled && !destroyed && gameObject.inScene && gameObject.activeInHierarchy; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
		public Vector3 extents { get { return size * 0.5f; } set { size = value * 2f; } }
		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalHalfSize { get { return extents; } }
	}

	public class CharacterController : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2f;
		[NonSerialized] CollisionFlags flags;
		public CollisionFlags collisionFlags { get { return flags; } }
		public bool isGrounded { get { return (flags & CollisionFlags.Below) != 0; } }
		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalHalfSize { get { return new Vector3(radius, Mathf.Max(height / 2f, radius), radius); } }

		/// <summary>Moves axis by axis (x, y, z), each stopped against the solid boxes in its way.</summary>
		public CollisionFlags Move(Vector3 motion)
		{
			flags = CollisionFlags.None;
			Collider[] solids = Physics.All().Where(c => c != this && !c.isTrigger && !Physics.Ignored(this, c)).ToArray();
			for (int axis = 0; axis < 3; axis++)
			{
				float delta = Get(motion, axis);
				if (delta == 0f) continue;
				Vector3 min = Min, max = Max;
				foreach (Collider c in solids)
				{
					Vector3 cmin = c.Min, cmax = c.Max;
					bool across = true;
					for (int other = 0; other < 3; other++)
						if (other != axis && !(Get(min, other) < Get(cmax, other) && Get(cmin, other) < Get(max, other))) across = false;
					if (!across) continue;
					// The stub has no step offset, slope limit or skin width, so any box face in
					// the path stops the move on that axis, while Unity's CharacterController
					// climbs steps lower than its stepOffset.
					if (delta > 0f && Get(max, axis) <= Get(cmin, axis) + 1e-4f) delta = Mathf.Min(delta, Get(cmin, axis) - Get(max, axis));
					else if (delta < 0f && Get(min, axis) >= Get(cmax, axis) - 1e-4f) delta = Mathf.Max(delta, Get(cmax, axis) - Get(min, axis));
				}
				if (Mathf.Abs(delta) < Mathf.Abs(Get(motion, axis)) - 1e-6f)
					flags |= axis == 1 ? (Get(motion, 1) < 0f ? CollisionFlags.Below : CollisionFlags.Above) : CollisionFlags.Sides;
				Vector3 step = Vector3.zero;
				Set(ref step, axis, delta);
				transform.position += step;
			}
			return flags;
		}

		static float Get(Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }
		static void Set(ref Vector3 v, int axis, float value) { if (axis == 0) v.x = value; else if (axis == 1) v.y = value; else v.z = value; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool isKinematic;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		/// <summary>
		/// The position changes at once here, whereas in Unity MovePosition on a kinematic body
		/// takes effect at the next physics step.
		/// </summary>
		public void MovePosition(Vector3 target) { transform.position = target; }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);
		static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();
		static readonly HashSet<(Collider, Collider)> ignoredPairs = new HashSet<(Collider, Collider)>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Reset() { ignoredLayers.Clear(); ignoredPairs.Clear(); touching.Clear(); }

		public static void IgnoreLayerCollision(int layer1, int layer2) { IgnoreLayerCollision(layer1, layer2, true); }
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			if (ignore) { ignoredLayers.Add((layer1, layer2)); ignoredLayers.Add((layer2, layer1)); }
			else { ignoredLayers.Remove((layer1, layer2)); ignoredLayers.Remove((layer2, layer1)); }
		}
		public static bool GetIgnoreLayerCollision(int layer1, int layer2) { return ignoredLayers.Contains((layer1, layer2)); }

		public static void IgnoreCollision(Collider a, Collider b) { IgnoreCollision(a, b, true); }
		public static void IgnoreCollision(Collider a, Collider b, bool ignore)
		{
			if (ignore) { ignoredPairs.Add((a, b)); ignoredPairs.Add((b, a)); }
			else { ignoredPairs.Remove((a, b)); ignoredPairs.Remove((b, a)); }
		}

		internal static bool Ignored(Collider a, Collider b)
		{
			return ignoredLayers.Contains((a.gameObject.layer, b.gameObject.layer)) || ignoredPairs.Contains((a, b));
		}

		internal static IEnumerable<Collider> All()
		{
			return Host.scene.Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.Live);
		}

		/// <summary>The distance along the ray to the collider's box, or null; a box holding the start is missed.</summary>
		internal static float? Intersect(Collider c, Vector3 origin, Vector3 direction)
		{
			Vector3 min = c.Min, max = c.Max;
			if (origin.x >= min.x && origin.x <= max.x && origin.y >= min.y && origin.y <= max.y && origin.z >= min.z && origin.z <= max.z) return null;
			float near = 0f, far = float.PositiveInfinity;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Mathf.Abs(d[i]) < 1e-9f) { if (o[i] < lo[i] || o[i] > hi[i]) return null; continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Mathf.Max(near, Mathf.Min(t1, t2));
				far = Mathf.Min(far, Mathf.Max(t1, t2));
				if (near > far) return null;
			}
			return near;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { return Raycast(ray.origin, ray.direction, out hitInfo, distance, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(origin, direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) { return Raycast(origin, direction, out hitInfo, distance, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			float best = float.PositiveInfinity;
			foreach (Collider c in All())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				float? t = Intersect(c, origin, dir);
				if (t != null && t.Value <= distance && t.Value < best)
				{
					best = t.Value;
					hitInfo = new RaycastHit { collider = c, distance = t.Value, point = origin + dir * t.Value };
				}
			}
			return hitInfo.collider != null;
		}

		/// <summary>Sends OnTriggerEnter, OnTriggerStay and OnTriggerExit for the frame.</summary>
		internal static void Triggers()
		{
			Collider[] all = All().ToArray();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider a = all[i], b = all[j];
					// No Rigidbody is needed here, so a trigger overlapping any live collider on
					// another object gets messages, whereas Unity sends none when neither collider
					// has a Rigidbody.
					if (!(a.isTrigger || b.isTrigger) || Ignored(a, b) || a.gameObject == b.gameObject) continue;
					Vector3 amin = a.Min, amax = a.Max, bmin = b.Min, bmax = b.Max;
					if (amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z)
						now.Add((a, b));
				}
			foreach (var pair in now.ToArray())
			{
				string message = touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter";
				Send(pair.Item1, pair.Item2, message);
			}
			foreach (var pair in touching.Where(p => !now.Contains(p)).ToArray())
				if (pair.Item1.Live && pair.Item2.Live) Send(pair.Item1, pair.Item2, "OnTriggerExit");
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Send(Collider a, Collider b, string message)
		{
			foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToArray()) if (!m.destroyed && !b.destroyed) Host.Call(m, message, b, true);
			foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().ToArray()) if (!m.destroyed && !a.destroyed) Host.Call(m, message, a, true);
		}
	}
}
