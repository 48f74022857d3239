// Stand-in for the Unity engine: steps bodies and reports contacts; placeholder until the physics model is written.
namespace UnityEngine
{
	public static partial class Physics
	{
		internal static void Step (float dt) { }
		public static bool Linecast (Vector3 start, Vector3 end) { return false; }
		public static bool Linecast (Vector3 start, Vector3 end, int layerMask) { return false; }
		public static bool Linecast (Vector3 start, Vector3 end, out RaycastHit hit) { hit = new RaycastHit (); return false; }
		public static bool Linecast (Vector3 start, Vector3 end, out RaycastHit hit, int layerMask) { hit = new RaycastHit (); return false; }
	}
}
