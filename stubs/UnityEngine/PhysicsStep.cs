// Stand-in for the Unity engine: steps bodies, pushes them out of solid boxes, reports contacts and triggers, and casts lines.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static partial class Physics
	{
		/// <summary>Boxes this close count as touching, so a body resting between steps keeps its contact.</summary>
		const float touch = 0.01f;
		static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)> ();
		static readonly HashSet<(Collider, Collider)> triggers = new HashSet<(Collider, Collider)> ();

		internal static void Reset () { contacts.Clear (); triggers.Clear (); }

		/// <summary>The world box: center and size in local space, scaled by the world scale, placed at the world position.</summary>
		internal static void Box (Collider c, out Vector3 min, out Vector3 max)
		{
			// Every collider that is not a BoxCollider counts as a unit box here, and rotation is
			// ignored, so boxes stay axis-aligned; Unity uses each collider's own shape and turns
			// it with its transform.
			Vector3 s = c.transform.lossyScale, center = Vector3.zero, size = Vector3.one;
			if (c is BoxCollider b) { center = b.center; size = b.size; }
			Vector3 mid = c.transform.position + Vector3.Scale (s, center);
			Vector3 half = Vector3.Scale (s, size) * 0.5f;
			half = new Vector3 (Math.Abs (half.x), Math.Abs (half.y), Math.Abs (half.z));
			min = mid - half;
			max = mid + half;
		}

		static List<Collider> Colliders ()
		{
			return EngineHost.SceneObjects ().Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<Collider> ())
				.Where (c => c.enabled && !c.destroyed).ToList ();
		}

		static bool Within (Transform t, Transform root)
		{
			for (; t != null; t = t.parent) if (t == root) return true;
			return false;
		}

		/// <summary>Overlap on each axis; all above -margin means the boxes meet.</summary>
		static Vector3 Overlap (Collider a, Collider b)
		{
			Box (a, out Vector3 amin, out Vector3 amax);
			Box (b, out Vector3 bmin, out Vector3 bmax);
			return new Vector3 (Math.Min (amax.x, bmax.x) - Math.Max (amin.x, bmin.x),
				Math.Min (amax.y, bmax.y) - Math.Max (amin.y, bmin.y),
				Math.Min (amax.z, bmax.z) - Math.Max (amin.z, bmin.z));
		}

		static bool Meets (Vector3 o, float margin) { return o.x > -margin && o.y > -margin && o.z > -margin; }

		internal static void Step (float dt)
		{
			List<Collider> all = Colliders ();
			List<Rigidbody> bodies = EngineHost.SceneObjects ().Where (g => g.activeInHierarchy)
				.SelectMany (g => g.components.OfType<Rigidbody> ()).Where (r => !r.destroyed).ToList ();
			HashSet<(Collider, Collider)> nowContacts = new HashSet<(Collider, Collider)> ();
			HashSet<(Collider, Collider)> nowTriggers = new HashSet<(Collider, Collider)> ();
			// A Rigidbody here has no mass, drag or kinematic setting, unlike Unity's, so a force
			// acts as on a body of mass 1 and every body moves.
			foreach (Rigidbody body in bodies) {
				Transform root = body.transform;
				body.velocity += body.pendingForce * dt;
				if (body.useGravity) body.velocity += gravity * dt;
				root.position += body.velocity * dt;
				body.pendingForce = Vector3.zero;
				List<Collider> own = all.Where (c => Within (c.transform, root)).ToList ();
				List<Collider> others = all.Where (c => !Within (c.transform, root)).ToList ();
				foreach (Collider mine in own.Where (c => !c.isTrigger))
					foreach (Collider other in others.Where (c => !c.isTrigger)) {
						Vector3 o = Overlap (mine, other);
						if (!Meets (o, 0)) continue;
						Box (mine, out Vector3 amin, out Vector3 amax);
						Box (other, out Vector3 bmin, out Vector3 bmax);
						int axis = o.x <= o.y && o.x <= o.z ? 0 : o.y <= o.z ? 1 : 2;
						float sign = (amin [axis] + amax [axis]) >= (bmin [axis] + bmax [axis]) ? 1f : -1f;
						Vector3 push = Vector3.zero;
						push [axis] = sign * o [axis];
						root.position += push;
						Vector3 v = body.velocity;
						v [axis] = 0;
						body.velocity = v;
					}
				foreach (Collider mine in own)
					foreach (Collider other in others) {
						Vector3 o = Overlap (mine, other);
						if (mine.isTrigger || other.isTrigger) {
							if (Meets (o, 0)) nowTriggers.Add ((mine, other));
						} else if (Meets (o, touch)) nowContacts.Add ((mine, other));
					}
			}
			Report (nowContacts, contacts, true);
			Report (nowTriggers, triggers, false);
		}

		static void Report (HashSet<(Collider, Collider)> now, HashSet<(Collider, Collider)> before, bool collision)
		{
			string prefix = collision ? "OnCollision" : "OnTrigger";
			foreach ((Collider a, Collider b) in now.ToList ())
				Tell (a, b, prefix + (before.Contains ((a, b)) ? "Stay" : "Enter"), collision);
			foreach ((Collider a, Collider b) in before.Where (p => !now.Contains (p)).ToList ())
				if (!a.destroyed && !b.destroyed) Tell (a, b, prefix + "Exit", collision);
			before.Clear ();
			before.UnionWith (now);
		}

		static void Tell (Collider a, Collider b, string message, bool collision)
		{
			if (collision) {
				Vector3 point = ContactPointOf (a, b);
				Messages.Deliver (a.gameObject, message, About (b, point));
				Messages.Deliver (b.gameObject, message, About (a, point));
			} else {
				Messages.Deliver (a.gameObject, message, b);
				Messages.Deliver (b.gameObject, message, a);
			}
		}

		static Collision About (Collider other, Vector3 point)
		{
			return new Collision { collider = other, gameObject = other.gameObject,
				rigidbody = other.GetComponent<Rigidbody> (), contacts = new[] { new ContactPoint { point = point } } };
		}

		/// <summary>A point on the touching face: the middle of the shared region, on the face between the boxes.</summary>
		static Vector3 ContactPointOf (Collider a, Collider b)
		{
			Box (a, out Vector3 amin, out Vector3 amax);
			Box (b, out Vector3 bmin, out Vector3 bmax);
			Vector3 p = Vector3.zero;
			Vector3 o = Overlap (a, b);
			int axis = o.x <= o.y && o.x <= o.z ? 0 : o.y <= o.z ? 1 : 2;
			for (int i = 0; i < 3; i++) p [i] = (Math.Max (amin [i], bmin [i]) + Math.Min (amax [i], bmax [i])) / 2f;
			p [axis] = amin [axis] + amax [axis] >= bmin [axis] + bmax [axis] ? Math.Max (amin [axis], bmax [axis]) : Math.Min (amax [axis], bmin [axis]);
			return p;
		}

		/// <summary>
		/// A mask of -1 hits every layer here, including Ignore Raycast; Unity's Linecast without a
		/// mask skips the Ignore Raycast layer.
		/// </summary>
		public static bool Linecast (Vector3 start, Vector3 end) { return Linecast (start, end, out RaycastHit hit, -1); }
		public static bool Linecast (Vector3 start, Vector3 end, int layerMask) { return Linecast (start, end, out RaycastHit hit, layerMask); }
		public static bool Linecast (Vector3 start, Vector3 end, out RaycastHit hit) { return Linecast (start, end, out hit, -1); }

		/// <summary>The nearest enabled collider whose box the segment enters; boxes holding the start point are skipped.</summary>
		public static bool Linecast (Vector3 start, Vector3 end, out RaycastHit hit, int layerMask)
		{
			hit = new RaycastHit ();
			float best = float.MaxValue;
			Vector3 d = end - start;
			foreach (Collider c in Colliders ()) {
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				Box (c, out Vector3 min, out Vector3 max);
				float tmin = 0f, tmax = 1f;
				bool inside = true, miss = false;
				for (int i = 0; i < 3 && !miss; i++) {
					if (start [i] < min [i] || start [i] > max [i]) inside = false;
					if (Math.Abs (d [i]) < 1e-9f) {
						if (start [i] < min [i] || start [i] > max [i]) miss = true;
						continue;
					}
					float t1 = (min [i] - start [i]) / d [i], t2 = (max [i] - start [i]) / d [i];
					tmin = Math.Max (tmin, Math.Min (t1, t2));
					tmax = Math.Min (tmax, Math.Max (t1, t2));
					if (tmin > tmax) miss = true;
				}
				if (miss || inside) continue;
				float dist = tmin * d.magnitude;
				if (dist < best) {
					best = dist;
					hit = new RaycastHit { point = start + d * tmin, distance = dist, collider = c };
				}
			}
			return hit.collider != null;
		}
	}
}
