// Stand-in for the Unity engine: rendering, audio, animation and particle components keep their state; nothing is drawn or played.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { public int width, height; }

	public class Texture2D : Texture
	{
		public Texture2D (int width, int height) { this.width = width; this.height = height; name = ""; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Material () { }
		public Material (Material source) { color = source.color; mainTexture = source.mainTexture; mainTextureOffset = source.mainTextureOffset; name = source.name; }
		/// <summary>
		/// Only "_Color" is honored here and any other name is ignored; Unity's SetColor sets
		/// whichever named colour property the shader has.
		/// </summary>
		public void SetColor (string propertyName, Color value) { if (propertyName == "_Color") color = value; }
	}

	public class Renderer : Component
	{
		internal Material mat;
		public bool enabled = true;
		/// <summary>One material per renderer, white at first.</summary>
		public Material material { get { return mat ?? (mat = new Material ()); } set { mat = value; } }
	}

	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float farClipPlane = 1000f;
		/// <summary>The first active camera on an object tagged MainCamera.</summary>
		public static Camera main {
			get {
				return EngineHost.SceneObjects ().Where (g => g.activeInHierarchy && g.tag == "MainCamera")
					.Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled);
			}
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		float vol = 1f;
		public AudioClip clip;
		public float pitch = 1f;
		public float volume { get { return vol; } set { vol = Mathf.Clamp01 (value); } }
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Here isPlaying stays true until Stop, even with no clip set; in Unity it turns false
		/// when the clip ends, and nothing plays without a clip.
		/// </summary>
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class AudioReverbZone : Behaviour
	{
		public float minDistance = 10f;
		public float maxDistance = 15f;
		public int reverb;
		public float decayTime = 1.49f;
	}

	public class AnimationClip : Object { }

	public class AnimationState
	{
		public string name;
		public float speed = 1f;
	}

	public class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> states = new List<AnimationState> ();
		string playing;
		public AnimationClip clip;

		/// <summary>The host names the clips.</summary>
		public void AddClip (AnimationClip clip, string newName)
		{
			if (states.All (s => s.name != newName)) states.Add (new AnimationState { name = newName });
			if (this.clip == null) this.clip = clip;
		}
		public AnimationState this [string name] { get { return states.FirstOrDefault (s => s.name == name); } }
		/// <summary>
		/// This stub plays the first added state, not the default clip as Unity does, and IsPlaying
		/// stays true for it with no end.
		/// </summary>
		public bool Play () { if (states.Count == 0) return false; playing = states [0].name; return true; }
		public void CrossFade (string name, float fadeLength) { if (this [name] != null) playing = name; }
		public bool IsPlaying (string name) { return playing == name; }
		public IEnumerator GetEnumerator () { return states.ToList ().GetEnumerator (); }
	}

	public class ParticleSystem : Component
	{
		internal float rateValue = 10f;
		public bool isPlaying { get; private set; } = true;
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
		public EmissionModule emission { get { return new EmissionModule (this); } }

		public struct MinMaxCurve
		{
			public float constant;
			public MinMaxCurve (float constant) { this.constant = constant; }
			public static implicit operator MinMaxCurve (float constant) { return new MinMaxCurve (constant); }
		}

		/// <summary>Writes through to its system, as the engine's module does.</summary>
		public struct EmissionModule
		{
			readonly ParticleSystem system;
			internal EmissionModule (ParticleSystem system) { this.system = system; }
			public MinMaxCurve rateOverTime { get { return system.rateValue; } set { system.rateValue = value.constant; } }
			public MinMaxCurve rate { get { return system.rateValue; } set { system.rateValue = value.constant; } }
		}
	}

	public static class ScreenCapture
	{
		/// <summary>Writes a blank PNG the size of the screen: nothing is rendered.</summary>
		public static void CaptureScreenshot (string filename)
		{
			File.WriteAllBytes (filename, BlankPng.Make (Screen.width, Screen.height));
		}
	}
}

namespace UnityEngine.UI
{
	public class Slider : Behaviour { public float value; }
	public class RawImage : Behaviour { public Texture texture; }
}
