// Stand-in for the Unity engine: objects, game objects, components, scripts and the transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull (Object o) { return (object)o == null || o.destroyed; }
		public static bool operator == (Object a, Object b)
		{
			if (IsNull (a) || IsNull (b)) return IsNull (a) && IsNull (b);
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !IsNull (o); }
		public override bool Equals (object o) { return ReferenceEquals (this, o) || (o == null && destroyed); }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name + " (" + GetType ().FullName + ")"; }

		public static Object Instantiate (Object original) { return Cloner.Clone (original, null); }
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			return Cloner.Clone (original, t => { t.position = position; t.rotation = rotation; });
		}
		public static T Instantiate<T> (T original) where T : Object { return (T)Instantiate ((Object)original); }
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Instantiate ((Object)original, position, rotation);
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy (Object o) { if ((object)o != null) EngineHost.destroyQueue.Add (o); }
		public static void DestroyImmediate (Object o) { EngineHost.DestroyNow (o); }

		public static Object[] FindObjectsOfType (Type type)
		{
			List<Object> found = new List<Object> ();
			foreach (GameObject go in EngineHost.SceneObjects ())
				if (go.activeInHierarchy) {
					if (type == typeof (GameObject)) found.Add (go);
					else found.AddRange (go.components.Where (c => type.IsInstanceOfType (c)));
				}
			Array a = Array.CreateInstance (type, found.Count);
			for (int i = 0; i < found.Count; i++) a.SetValue (found [i], i);
			return (Object[])a;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool activeSelfFlag = true;
		internal bool isAsset;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject () : this ("New Game Object") { }
		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			transform.owner = this;
			components.Add (transform);
			isAsset = EngineHost.makingAsset;
			if (!isAsset) EngineHost.objects.Add (this);
		}

		public bool activeSelf { get { return activeSelfFlag; } }
		public bool activeInHierarchy {
			get { return activeSelfFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public bool active { get { return activeInHierarchy; } set { SetActive (value); } }
		/// <summary>
		/// Only the flag changes here; Unity also runs OnEnable or OnDisable on the scripts of the
		/// object and its children.
		/// </summary>
		public void SetActive (bool value) { activeSelfFlag = value; }

		internal bool InScene { get { return !isAsset && !destroyed; } }

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }
		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.owner = this;
			components.Add (c);
			EngineHost.Added (c);
			return c;
		}

		public T GetComponent<T> () { return (T)(object)GetComponent (typeof (T)); }
		public Component GetComponent (Type type)
		{
			foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType (c)) return c;
			return null;
		}
		/// <summary>Finds a component by its class name, as the engine's string form does.</summary>
		public Component GetComponent (string type)
		{
			foreach (Component c in components) if (!c.destroyed && c.GetType ().Name == type) return c;
			return null;
		}
		public Component[] GetComponents (Type type)
		{
			return components.Where (c => !c.destroyed && type.IsInstanceOfType (c)).ToArray ();
		}

		public void SendMessage (string methodName) { Messages.Send (this, methodName, null, false, SendMessageOptions.RequireReceiver); }
		public void SendMessage (string methodName, object value) { Messages.Send (this, methodName, value, true, SendMessageOptions.RequireReceiver); }
		public void SendMessage (string methodName, object value, SendMessageOptions options) { Messages.Send (this, methodName, value, true, options); }
		public void SendMessage (string methodName, SendMessageOptions options) { Messages.Send (this, methodName, null, false, options); }

		/// <summary>
		/// Only an exact name matches here; Unity's Find also takes a path with slashes, such as
		/// "Parent/Child".
		/// </summary>
		public static GameObject Find (string name)
		{
			return EngineHost.SceneObjects ().FirstOrDefault (g => g.activeInHierarchy && g.name == name);
		}
		/// <summary>
		/// A tag that is not defined gives an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return EngineHost.SceneObjects ().Where (g => g.activeInHierarchy && g.tag == tag).ToArray ();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public T GetComponent<T> () { return owner.GetComponent<T> (); }
		public Component GetComponent (Type type) { return owner.GetComponent (type); }
		public Component GetComponent (string type) { return owner.GetComponent (type); }
		public Component[] GetComponents (Type type) { return owner.GetComponents (type); }
		public void SendMessage (string methodName) { owner.SendMessage (methodName); }
		public void SendMessage (string methodName, object value) { owner.SendMessage (methodName, value); }
		public void SendMessage (string methodName, object value, SendMessageOptions options) { owner.SendMessage (methodName, value, options); }
		public void SendMessage (string methodName, SendMessageOptions options) { owner.SendMessage (methodName, options); }
	}

	public class Behaviour : Component
	{
		bool enabledFlag = true;
		/// <summary>
		/// Only the flag changes here; Unity also calls OnEnable or OnDisable on the script.
		/// </summary>
		public bool enabled { get { return enabledFlag; } set { enabledFlag = value; } }
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal object waiting;
		internal float waitUntil;
		internal bool done;
		internal int frame;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			EngineHost.invokes.Add (new EngineHost.PendingInvoke { target = this, method = methodName, at = Time.time + time });
		}
		public void CancelInvoke () { EngineHost.invokes.RemoveAll (i => i.target == (object)this); }
		public void CancelInvoke (string methodName) { EngineHost.invokes.RemoveAll (i => i.target == (object)this && i.method == methodName); }

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine, owner = this, frame = Time.frameCount };
			EngineHost.coroutines.Add (c);
			// There is no active check here; Unity refuses to start a coroutine on an inactive
			// object and logs an error.
			EngineHost.StepCoroutine (c);
			return c;
		}
		public Coroutine StartCoroutine (string methodName)
		{
			MethodInfo m = Messages.Find (GetType (), methodName).FirstOrDefault (x => x.GetParameters ().Length == 0);
			return StartCoroutine ((IEnumerator)m.Invoke (this, null));
		}

		public static void print (object message) { Debug.Log (message); }
	}

	/// <summary>Calls scripts' methods by name, as the engine's messages do.</summary>
	internal static class Messages
	{
		static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]> ();

		internal static MethodInfo[] Find (Type type, string name)
		{
			if (cache.TryGetValue ((type, name), out MethodInfo[] found)) return found;
			List<MethodInfo> list = new List<MethodInfo> ();
			for (Type t = type; t != null && t != typeof (MonoBehaviour); t = t.BaseType)
				list.AddRange (t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where (m => m.Name == name));
			return cache [(type, name)] = list.ToArray ();
		}

		/// <summary>Calls the method at once on every script of the object that has it.</summary>
		internal static void Send (GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
		{
			bool received = false;
			// Inactive objects get no messages.
			foreach (Component c in go.activeInHierarchy ? go.components.ToArray () : new Component[0]) {
				if (!(c is MonoBehaviour) || c.destroyed) continue;
				MethodInfo[] ms = Find (c.GetType (), name);
				if (ms.Length == 0) continue;
				received = true;
				MethodInfo m = ms.FirstOrDefault (x => x.GetParameters ().Length == (hasValue ? 1 : 0)) ?? ms [0];
				object[] args = m.GetParameters ().Length == 0 ? null : new object[] { value };
				Call (c, m, args);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("SendMessage " + name + " has no receiver!");
		}

		/// <summary>An engine callback (collision, trigger): sent when a script has it, with or without its argument.</summary>
		internal static void Deliver (GameObject go, string name, object value)
		{
			if (go.destroyed || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray ()) {
				// Disabled scripts are skipped here; Unity sends collision and trigger messages to
				// disabled scripts as well.
				if (!(c is MonoBehaviour mb) || c.destroyed || !mb.enabled) continue;
				MethodInfo m = Find (c.GetType (), name).FirstOrDefault ();
				if (m != null) Call (c, m, m.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}

		/// <summary>Runs a script's method; what it throws is logged, as the engine does, and the frame goes on.</summary>
		internal static object Call (object target, MethodInfo m, object[] args)
		{
			try {
				return m.Invoke (target, args);
			} catch (TargetInvocationException e) {
				EngineHost.LogException (e.InnerException);
			} catch (Exception e) {
				EngineHost.LogException (e);
			}
			return null;
		}

		/// <summary>Calls a frame message (Update, Start, ...) when the script has it.</summary>
		internal static void Frame (Component c, string name)
		{
			MethodInfo m = Find (c.GetType (), name).FirstOrDefault (x => x.GetParameters ().Length == 0);
			if (m == null) return;
			object r = Call (c, m, null);
			if (r is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine (e);
		}
	}

	public class Transform : Component
	{
		internal Vector3 localPos;
		internal Quaternion localRot = Quaternion.identity;
		internal Vector3 localScl = Vector3.one;
		internal Transform parentTF;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; } }
		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler (value); } }

		internal Vector3 lossyScale {
			get { return parentTF == null ? localScl : Vector3.Scale (parentTF.lossyScale, localScl); }
		}
		public Quaternion rotation {
			get { return parentTF == null ? localRot : parentTF.rotation * localRot; }
			set { localRot = parentTF == null ? value : Quaternion.Inverse (parentTF.rotation) * value; }
		}
		public Vector3 position {
			get { return parentTF == null ? localPos : parentTF.TransformPoint (localPos); }
			set { localPos = parentTF == null ? value : parentTF.InverseTransformPoint (value); }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		internal Vector3 TransformPoint (Vector3 p) { return position + rotation * Vector3.Scale (lossyScale, p); }
		internal Vector3 InverseTransformPoint (Vector3 p)
		{
			Vector3 l = Quaternion.Inverse (rotation) * (p - position), s = lossyScale;
			return new Vector3 (s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
		}

		/// <summary>Setting it keeps the world pose.</summary>
		public Transform parent {
			get { return parentTF; }
			set {
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				if (parentTF != null) parentTF.children.Remove (this);
				parentTF = value;
				if (value != null) value.children.Add (this);
				position = p;
				rotation = r;
				Vector3 ps = value == null ? Vector3.one : value.lossyScale;
				localScl = new Vector3 (ps.x == 0 ? s.x : s.x / ps.x, ps.y == 0 ? s.y : s.y / ps.y, ps.z == 0 ? s.z : s.z / ps.z);
			}
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }

		public void Rotate (float x, float y, float z) { localRot = localRot * Quaternion.Euler (x, y, z); }
		public void LookAt (Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation (d, Vector3.up);
		}
	}

	/// <summary>Copies a GameObject hierarchy with its components' field values.</summary>
	internal static class Cloner
	{
		internal static Object Clone (Object original, Action<Transform> place)
		{
			GameObject root = original is Component oc ? oc.gameObject : original as GameObject;
			// Anything that is neither a GameObject nor a component comes back as the same object
			// here; Unity's Instantiate makes a new copy of it, such as a new Material.
			if (root == null) return original;
			Dictionary<object, object> map = new Dictionary<object, object> ();
			List<GameObject> made = new List<GameObject> ();
			bool wasMaking = EngineHost.makingAsset;
			EngineHost.makingAsset = false;
			GameObject copy = CopyTree (root, null, map, made);
			EngineHost.makingAsset = wasMaking;
			foreach (KeyValuePair<object, object> pair in map.ToList ())
				if (pair.Key is Component src && !(src is Transform)) CopyFields (src, (Component)pair.Value, map);
			if (place != null) place (copy.transform);
			copy.name = root.name + "(Clone)";
			foreach (GameObject g in made) foreach (Component c in g.components) EngineHost.Added (c);
			return (Object)map [original];
		}

		static GameObject CopyTree (GameObject src, Transform parent, Dictionary<object, object> map, List<GameObject> made)
		{
			GameObject dst = new GameObject (src.name) { tag = src.tag, layer = src.layer, activeSelfFlag = src.activeSelfFlag };
			made.Add (dst);
			map [src] = dst;
			map [src.transform] = dst.transform;
			dst.transform.localPos = src.transform.localPos;
			dst.transform.localRot = src.transform.localRot;
			dst.transform.localScl = src.transform.localScl;
			if (parent != null) { dst.transform.parentTF = parent; parent.children.Add (dst.transform); }
			foreach (Component c in src.components) {
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance (c.GetType ());
				n.owner = dst;
				dst.components.Add (n);
				map [c] = n;
			}
			foreach (Transform child in src.transform.children) CopyTree (child.gameObject, dst.transform, map, made);
			return dst;
		}

		static void CopyFields (object src, object dst, Dictionary<object, object> map)
		{
			for (Type t = src.GetType (); t != null && t != typeof (Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.Name == "owner") continue;
					object v = f.GetValue (src);
					// Each clone gets its own Material copy here; Unity's Instantiate keeps asset
					// material references shared between the original and the clone.
					if (v is Material m) v = new Material (m);
					else if (v != null && map.TryGetValue (v, out object inside)) v = inside;
					else if (v is ICloneable && !(v is string)) v = ((ICloneable)v).Clone ();
					else if (v != null && f.FieldType.IsClass && !(v is string) && !(v is Object) && !(v is Delegate) && !f.FieldType.IsArray
						&& v.GetType ().Namespace == "UnityEngine") v = CopyState (v, map);
					f.SetValue (dst, v);
				}
		}

		/// <summary>Engine value objects a component holds (a material, a skin) get their own copy.</summary>
		static object CopyState (object v, Dictionary<object, object> map)
		{
			object n = Activator.CreateInstance (v.GetType (), true);
			CopyFields (v, n, map);
			return n;
		}
	}
}
