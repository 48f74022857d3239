// Stand-in for the Unity engine: a small physics model of axis-aligned boxes, bodies, contacts, triggers and line casts.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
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
		internal Vector3 pendingForce;
		public void AddForce (Vector3 force) { pendingForce += force; }
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject;
		public Rigidbody rigidbody;
		public ContactPoint[] contacts;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		/// <summary>
		/// This is always the collider's own transform; Unity gives the attached rigidbody's
		/// transform when there is one.
		/// </summary>
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static partial class Physics
	{
		internal static Vector3 gravity = new Vector3 (0, -9.81f, 0);
	}
}
