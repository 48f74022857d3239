using UnityEngine;
using Xunit;

public class SceneryTests : Host
{
	[Fact]
	public void PendulumSwingsUpToMaxAngleAndTurnsBack ()
	{
		EngineHost.RegisterScene ("swing", () => {
			pendulum_c p = new GameObject ("pendulum").AddComponent<pendulum_c> ();
			p.maxAngle = 30;
			p.speed = 60;
			p.vertical = true;
		});
		EngineHost.LoadScene ("swing");
		Transform t = GameObject.Find ("pendulum").transform;
		float peak = 0;
		for (int i = 0; i < 40; i++) { Frames (1); peak = System.Math.Max (peak, t.localEulerAngles.y); }
		Assert.Equal (30f, peak, 2);
		Frames (10);
		Assert.InRange (t.localEulerAngles.y, 0.1f, 29.9f);
		NoScriptThrew ();
	}
}
