// Stand-in for the Unity engine: a small physics model of axis-aligned boxes, bodies, contacts, triggers and line casts.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody> (); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;
		public float mass = 1f;
		internal Vector3 pendingForce;
		public void AddForce (Vector3 force) { pendingForce += force; }
		public void AddForce (float x, float y, float z) { AddForce (new Vector3 (x, y, z)); }
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject;
		public Rigidbody rigidbody;
		public Transform transform;
		public ContactPoint[] contacts;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
	}

	public static partial class Physics
	{
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);
	}
}
