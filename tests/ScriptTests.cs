/*
 * Unit tests build each script on an object that carries a text mesh, run any setup before sending
 * Start, and then drive it by setting Time.deltaTime and sending a message once per frame.
 * Assertions read the text or both alpha channels, to three decimal places. Time and Input are
 * shared statics, so each test sets the values it reads.
 */
using UnityEngine;
using Xunit;

// Time and Input are static, as in Unity, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests {

	// Stands in for the scene object that ExtraPointsTxt.boombaby reports to.
	class Total : MonoBehaviour {

		/// <summary>
		/// Holds the last amount boomAnim received; it stays 0 if boomAnim was never called.
		/// </summary>
		public float got;

		void boomAnim (float money) {
			got = money;
		}
	}

	// An object with a text mesh and the script, started as Unity starts it.
	static GameObject Make<T> (System.Action<T> inspector = null) where T : MonoBehaviour, new() {
		var go = new GameObject();
		go.AddComponent<tk2dTextMesh>();
		var script = go.AddComponent<T>();
		// Runs before Start, like a value set in the inspector, so Start already sees fields such
		// as isFadeout.
		inspector?.Invoke(script);
		go.SendMessage("Start");
		return go;
	}

	static void Frames (GameObject go, int count, string message = "Update", float step = 0.1f) {
		// The step stays in Time.deltaTime after this returns; with the default 0.1 s, 100 frames
		// are 10 s.
		Time.deltaTime = step;
		for (int i = 0; i < count; i++)
			go.SendMessage(message);
	}

	static void AssertAlpha (GameObject go, double expected) {
		var mesh = go.GetComponent<tk2dTextMesh>();
		Assert.Equal(expected, mesh.color.a, 3);
		Assert.Equal(expected, mesh.color2.a, 3);
	}

	static string Text (GameObject go) {
		return go.GetComponent<tk2dTextMesh>().text;
	}

	[Fact]
	public void TextChangeShowsTheValueWithThePrefixWhenItHasOther () {
		var label = Make<TextChange>();
		label.SendMessage("NumberHere", 25f);
		Assert.Equal("25", Text(label));

		label.GetComponent<TextChange>().hasOther = true;
		label.SendMessage("NumberHere", 25f);
		Assert.Equal("$25", Text(label));
		label.SendMessage("NameHere", "Ann");
		Assert.Equal("$Ann", Text(label));
	}

	[Fact]
	public void ExtraPointsTxtShowsItsNameAndValueAndHandsTheValueOn () {
		var extra = Make<ExtraPointsTxt>();
		extra.SendMessage("floater", 10f);
		Assert.Equal("So much $10", Text(extra));

		extra.SendMessage("nameStr", "Tips: ");
		extra.SendMessage("floater", 3f);
		Assert.Equal("Tips: 3", Text(extra));

		var total = new GameObject();
		total.AddComponent<Total>();
		extra.SendMessage("boombaby", total);
		Assert.Equal(3f, total.GetComponent<Total>().got);
		Assert.False(extra.activeSelf);
	}

	[Fact]
	public void AntiForceResForcesTheCameraResolution () {
		var cam = new GameObject().AddComponent<tk2dCamera>();
		Make<AntiForceRes>(script => script.camScript = cam);
		Assert.True(cam.forceResolutionInEditor);
	}

	[Fact]
	public void FadeInTextFadesWithNoBoundAndResetRestartsIt () {
		var fade = Make<FadeInText>();
		// The alpha starts at -1.6 and rises 0.35 a second with no cap at 1: after 10 s it is 1.9,
		// and 1 s of FadeOut takes it to 1.55. Reset gives 1.1 after FadeOut and -1.6 after
		// FadeIn.
		AssertAlpha(fade, -1.6);
		Frames(fade, 100);
		AssertAlpha(fade, 1.9);

		fade.SendMessage("FadeOut");
		Frames(fade, 10);
		AssertAlpha(fade, 1.55);
		fade.SendMessage("Reset");
		AssertAlpha(fade, 1.1);
		fade.SendMessage("FadeIn");
		fade.SendMessage("Reset");
		AssertAlpha(fade, -1.6);

		var fadeOut = Make<FadeInText>(script => script.isFadeout = true);
		AssertAlpha(fadeOut, 1.1);
		Frames(fadeOut, 100);
		AssertAlpha(fadeOut, -2.4);
	}

	[Fact]
	public void FadeInTextCOPYStopsPastItsBounds () {
		var fade = Make<FadeInTextCOPY>();
		AssertAlpha(fade, -1.6);
		Frames(fade, 100);
		var mesh = fade.GetComponent<tk2dTextMesh>();
		// A step is at most 0.35 × 0.1 = 0.035, so stopping just past 1.1 leaves the alpha between
		// 1.1 and 1.135.
		Assert.InRange(mesh.color.a, 1.1f, 1.135f);
		Assert.Equal(mesh.color.a, mesh.color2.a);

		fade.SendMessage("FadeOut");
		Frames(fade, 100);
		Assert.InRange(mesh.color.a, -0.135f, -0.1f);
		fade.SendMessage("Reset");
		AssertAlpha(fade, 1.1);

		var fadeOut = Make<FadeInTextCOPY>(script => script.isFadeout = true);
		AssertAlpha(fadeOut, 1.1);
	}

	[Fact]
	public void TextPopGrowsInThenFadesOutAtHalfSpeedUntilPopLoop () {
		var pop = Make<TextPop>();
		var mesh = pop.GetComponent<tk2dTextMesh>();
		Frames(pop, 20);
		AssertAlpha(pop, -0.9);
		// Starting from a scale of 1, each frame closes 10% of the gap to 1.3, so after 20 frames
		// the scale is 1.3 − 0.3 × 0.9²⁰.
		Assert.Equal(1.3 - 0.3 * System.Math.Pow(0.9, 20), pop.transform.localScale.x, 3);

		Frames(pop, 55);
		float top = mesh.color.a;
		Assert.True(top >= 1f);
		float grown = pop.transform.localScale.x;
		Frames(pop, 10);
		// One second of fading out lowers the alpha by 0.175, which is half the 0.35 a second it
		// rises.
		AssertAlpha(pop, top - 0.175);
		Assert.True(pop.transform.localScale.x < grown);

		pop.SendMessage("PopLoop");
		Frames(pop, 1);
		AssertAlpha(pop, -1.565);
	}

	[Fact]
	public void AntiTiltFollowsTheClampedTiltAndTiltOffFreezesOnlyTheRotation () {
		var tilt = new GameObject();
		tilt.AddComponent<AntiTilt>();
		Input.acceleration.x = -0.3f;
		// 250 steps of 0.02 s make 5 s, long enough for the tilt to settle.
		Frames(tilt, 250, "FixedUpdate", Time.fixedDeltaTime);
		var rotation = tilt.transform.localEulerAngles;
		var position = tilt.transform.localPosition;
		Assert.Equal(18.5, rotation.z, 3);
		Assert.Equal(-8, rotation.y, 3);
		Assert.Equal(2.5, rotation.x, 3);
		Assert.Equal(-1, position.x, 3);
		Assert.Equal(-3, position.z, 3);

		Input.acceleration.x = -0.9f;
		Frames(tilt, 250, "FixedUpdate", Time.fixedDeltaTime);
		// A reading three times stronger gives only twice the angle, because the tilt is clamped.
		Assert.Equal(37, tilt.transform.localEulerAngles.z, 3);

		tilt.GetComponent<AntiTilt>().tiltOff = true;
		Input.acceleration.x = -0.3f;
		Frames(tilt, 250, "FixedUpdate", Time.fixedDeltaTime);
		// With tiltOff set, the rotation holds at 37 and the position x stays at -1, even though
		// the reading has changed.
		Assert.Equal(37, tilt.transform.localEulerAngles.z, 3);
		Assert.Equal(-1, tilt.transform.localPosition.x, 3);
	}
}
