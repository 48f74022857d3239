// Stand-in for the Unity engine's camera image effects: each keeps the value its message sets; nothing is rendered.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class SunShafts : MonoBehaviour
	{
		public float sunShaftIntensity = 1.15f;
		void setIntensity (float intensity) { sunShaftIntensity = intensity; }
	}

	public class Vortex : MonoBehaviour
	{
		public float angle = 50f;
		void setAngle (float newAngle) { angle = newAngle; }
	}

	public class EdgeDetection : MonoBehaviour
	{
		public float edgesOnly;
		void setEdgesOnly (float amount) { edgesOnly = amount; }
	}

	public class ColorCorrectionCurves : MonoBehaviour
	{
		public float saturation = 1f;
		void setSaturation (float amount) { saturation = amount; }
	}

	public class VignetteAndChromaticAberration : MonoBehaviour
	{
		public float intensity = 0.375f;
		void setIntensity (float amount) { intensity = amount; }
	}
}
