// Stand-in for the Unity engine: the immediate-mode GUI records what OnGUI draws; a button answers the host's click.
namespace UnityEngine
{
	public enum EventType { Repaint, Layout }

	/// <summary>The GUI event that OnGUI is running for.</summary>
	public class Event
	{
		public static Event current;
		public EventType type;
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState ();
		public GUIStyleState hover = new GUIStyleState ();
		public GUIStyleState active = new GUIStyleState ();
		public TextAnchor alignment;
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle ();
		public GUIStyle box = new GUIStyle ();
		public GUIStyle button = new GUIStyle ();
	}

	public static class GUI
	{
		static GUISkin current;
		/// <summary>Setting null restores a default skin.</summary>
		public static GUISkin skin { get { return current ?? (current = new GUISkin ()); } set { current = value; } }

		static void Record (string kind, Rect r, string text, Texture tex)
		{
			EngineHost.Gui.Add (new GuiRecord { kind = kind, rect = r, text = text, texture = tex == null ? null : tex.name });
		}

		public static void Label (Rect position, string text) { Record ("label", position, text, null); }
		public static void Box (Rect position, string text) { Record ("box", position, text, null); }
		public static void DrawTexture (Rect position, Texture image) { if (image != null) Record ("texture", position, null, image); }

		/// <summary>True in the repaint pass when the host's mouse click this frame lies inside the rect.</summary>
		public static bool Button (Rect position, string text) { Record ("button", position, text, null); return Clicked (position); }
		public static bool Button (Rect position, Texture image) { Record ("button", position, null, image); return Clicked (position); }

		static bool Clicked (Rect r) { return EngineHost.click.HasValue && Event.current.type == EventType.Repaint && r.Contains (EngineHost.click.Value); }
	}
}
