// Stand-in for the Unity engine's physics and cameras, kept plain: rigidbodies move by their
// velocity each fixed step, wheel colliders push their body along its forward axis, and
// axis-aligned boxes raise trigger and collision messages on first overlap. No rotation of
// boxes, no gravity, no contact response. Only the members the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public RigidbodyConstraints constraints;
		public float mass = 1, drag;
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public Rigidbody attachedRigidbody
		{
			get { for (var t = transform; t != null; t = t.parent) { var r = t.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one, center;
		internal Vector3 min { get { return Corner(-1); } }
		internal Vector3 max { get { return Corner(1); } }
		Vector3 Corner(int side)
		{
			Vector3 s = transform.localScale;
			for (var t = transform.parent; t != null; t = t.parent) s = Vector3.Scale(s, t.localScale);
			Vector3 e = Vector3.Scale(size, s) * 0.5f;
			return transform.position + Vector3.Scale(center, s) + new Vector3(Math.Abs(e.x), Math.Abs(e.y), Math.Abs(e.z)) * side;
		}
	}

	public class WheelCollider : Collider
	{
		public float motorTorque, brakeTorque, radius = 0.5f;
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		/// <summary>
		/// Always the other collider's object here, unlike Unity, which gives the object of that
		/// collider's rigidbody when it has one.
		/// </summary>
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public Color backgroundColor;

		/// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
		public static Camera main { get { return UnityPlayer.Live().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); } }

		/// <summary>A ray from the camera through a screen point (pixels from the bottom-left).</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float t = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), aspect = (float)Screen.width / Screen.height;
			var dir = new Vector3((position.x / Screen.width * 2 - 1) * t * aspect, (position.y / Screen.height * 2 - 1) * t, 1);
			return new Ray(transform.position, transform.rotation * dir);
		}
	}

	public static class Physics
	{
		internal static readonly HashSet<long> ignoredLayers = new HashSet<long>();
		internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			foreach (long k in new[] { layer1 * 32L + layer2, layer2 * 32L + layer1 })
				if (ignore) ignoredLayers.Add(k); else ignoredLayers.Remove(k);
		}

		/// <summary>The nearest enabled box on an active object that the ray crosses.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			float best = float.MaxValue;
			foreach (var b in Boxes())
			{
				float near = 0, far = float.MaxValue;
				Vector3 lo = b.min, hi = b.max;
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] l = { lo.x, lo.y, lo.z }, h = { hi.x, hi.y, hi.z };
				for (int i = 0; i < 3 && near <= far; i++)
				{
					if (Math.Abs(d[i]) < 1e-8f) { if (o[i] < l[i] || o[i] > h[i]) near = far + 1; continue; }
					float t1 = (l[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				// A ray whose origin lies inside a box hits it at distance 0 here, unlike Unity,
				// where a raycast does not detect colliders that contain its origin.
				if (near <= far && near < best) { best = near; hitInfo = new RaycastHit { collider = b }; }
			}
			return hitInfo.collider != null;
		}

		static IEnumerable<BoxCollider> Boxes() { return UnityPlayer.Live().SelectMany(g => g.components.OfType<BoxCollider>()).Where(b => b.enabled); }

		/// <summary>One fixed step: move bodies, then send enter messages for boxes that start to overlap.</summary>
		internal static void Step(float dt)
		{
			foreach (var rb in UnityPlayer.Live().Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null).ToList())
			{
				Vector3 fwd = rb.transform.rotation * Vector3.forward;
				foreach (var w in rb.gameObject.GetComponentsInChildren<WheelCollider>().Where(w => w.enabled && w.gameObject.activeInHierarchy))
				{
					rb.velocity = rb.velocity + fwd * (w.motorTorque / (w.radius * rb.mass) * dt);
					float speed = Vector3.Dot(rb.velocity, fwd), brake = Math.Min(Math.Abs(speed), Math.Max(0, w.brakeTorque) / (w.radius * rb.mass) * dt);
					rb.velocity = rb.velocity - fwd * (brake * Math.Sign(speed));
				}
				rb.velocity = rb.velocity * Mathf.Clamp01(1 - rb.drag * dt);
				Vector3 v = rb.velocity;
				if ((rb.constraints & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
				if ((rb.constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
				if ((rb.constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
				rb.transform.position = rb.transform.position + v * dt;
			}
			var boxes = Boxes().ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
					if ((ra == null && rb == null) || ra == rb || ignoredLayers.Contains(a.gameObject.layer * 32L + b.gameObject.layer)) continue;
					Vector3 al = a.min, ah = a.max, bl = b.min, bh = b.max;
					if (al.x > bh.x || bl.x > ah.x || al.y > bh.y || bl.y > ah.y || al.z > bh.z || bl.z > ah.z) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					string msg = a.isTrigger || b.isTrigger ? "OnTriggerEnter" : "OnCollisionEnter";
					Tell(a, ra, msg, b);
					Tell(b, rb, msg, a);
				}
			// The set only stops repeats of enter messages; this stub never sends the stay or exit
			// messages that Unity sends when overlaps go on or end.
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Tell(Collider self, Rigidbody body, string msg, Collider other)
		{
			object arg = msg == "OnTriggerEnter" ? (object)other : new Collision { collider = other };
			self.gameObject.SendMessage(msg, arg);
			if (body != null && body.gameObject != self.gameObject) body.gameObject.SendMessage(msg, arg);
		}
	}
}
