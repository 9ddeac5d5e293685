// Plays Unity's part for the scripts in src/: makes the objects, sends Start, runs frames of 0.02 s
// and sends what the game's other scripts send. Arguments: TILT NUMBER NAME, all optional.
using System;
using System.Globalization;
using UnityEngine;

// Parsed with the invariant culture so that "-0.3" reads the same on any machine; an argument that
// is not a number throws FormatException, and a missing one takes the default.
float tilt = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : -0.3f;
float number = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 25f;
string name = args.Length > 2 ? args[2] : "Ann";

var cam = new GameObject().AddComponent<tk2dCamera>();
var res = new GameObject();
// The camera is set here, before Start, so the flag printed before and after Start shows what
// AntiForceRes's Start did to it.
res.AddComponent<AntiForceRes>().camScript = cam;
var tiltObject = new GameObject();
var antiTilt = tiltObject.AddComponent<AntiTilt>();
var label = Make<TextChange>();
var otherLabel = Make<TextChange>();
// Set before any message is sent, so the two labels show the same value without and with the "$"
// prefix the tests expect, as in "25" and "$25".
otherLabel.GetComponent<TextChange>().hasOther = true;
var extra = Make<ExtraPointsTxt>();
var fade = Make<FadeInText>();
var fadeCopy = Make<FadeInTextCOPY>();
var pop = Make<TextPop>();
var popScript = pop.GetComponent<TextPop>();
var total = new GameObject();
total.AddComponent<Total>();
// These objects get a message every frame: tiltObject gets FixedUpdate and the rest get Update.
GameObject[] frameObjects = { fade, fadeCopy, pop, tiltObject };

Console.WriteLine($"camera forceResolutionInEditor before Start: {cam.forceResolutionInEditor}");
// Start goes out in this order; total gets none, and a message with no matching method does
// nothing.
foreach (var go in new[] { res, tiltObject, label, otherLabel, extra, fade, fadeCopy, pop })
	go.SendMessage("Start");
Console.WriteLine($"camera forceResolutionInEditor after Start: {cam.forceResolutionInEditor}");

foreach (var go in new[] { label, otherLabel }) {
	go.SendMessage("NumberHere", number);
	Console.WriteLine($"label: {Mesh(go).text}");
	go.SendMessage("NameHere", name);
	Console.WriteLine($"label: {Mesh(go).text}");
}
// The prefix is set before the value, so the text comes out as the prefix followed by the number,
// as in "Ann tips $25".
extra.SendMessage("nameStr", name + " tips $");
extra.SendMessage("floater", number);
Console.WriteLine($"extra points: {Mesh(extra).text}");
// The value is passed to total's boomAnim, and extra is switched off.
extra.SendMessage("boombaby", total);
Console.WriteLine($"extra points object active: {extra.activeSelf}");

Input.acceleration.x = tilt;
// Update is given the same 0.02 s step as FixedUpdate, so 50 frames make one second and 1250
// frames make 25 seconds.
Time.deltaTime = Time.fixedDeltaTime;
for (int frame = 1; frame <= 1250; frame++) {
	// Frame 1201 opens the last second, so the 25 s print shows the tilt after one second of
	// tiltOff with the reading back at 0.
	if (frame == 1201) {
		antiTilt.tiltOff = true;
		Input.acceleration.x = 0f;
	}
	foreach (var go in frameObjects)
		go.SendMessage(go == tiltObject ? "FixedUpdate" : "Update");
	// Once TextPop is fading out and its alpha has reached 0, PopLoop is sent to restart it.
	if (popScript.isFadeout && Mesh(pop).color.a <= 0f) {
		pop.SendMessage("PopLoop");
		Console.WriteLine("TextPop faded out: PopLoop");
	}
	// One print per simulated second: frame 50 is second 1, and frame 1250 is second 25.
	if (frame % 50 != 0)
		continue;
	int second = frame / 50;
	Console.WriteLine($"{second,2} s  FadeInText {Mesh(fade).color.a:0.00}  FadeInTextCOPY {Mesh(fadeCopy).color.a:0.00}  TextPop {Mesh(pop).color.a:0.00} scale {pop.transform.localScale.x:0.00}");
	if (second == 10) {
		fade.SendMessage("FadeOut");
		fadeCopy.SendMessage("FadeOut");
		Console.WriteLine("fades: FadeOut");
	}
	if (second == 16) {
		foreach (var go in new[] { fade, fadeCopy }) {
			go.SendMessage("FadeIn");
			go.SendMessage("Reset");
		}
		Console.WriteLine("fades: FadeIn, Reset");
	}
	if (second == 5 || second == 25) {
		var rotation = tiltObject.transform.localEulerAngles;
		var position = tiltObject.transform.localPosition;
		Console.WriteLine($"AntiTilt{(second == 25 ? " after a second of tiltOff with the tilt let go" : "")}: rotation ({rotation.x:0.00}, {rotation.y:0.00}, {rotation.z:0.00}) position ({position.x:0.00}, {position.y:0.00}, {position.z:0.00})");
	}
}

// The text mesh is added before the script; unlike the tests' Make, this one sends no Start,
// because every Start goes out together later.
static GameObject Make<T> () where T : MonoBehaviour, new() {
	var go = new GameObject();
	go.AddComponent<tk2dTextMesh>();
	go.AddComponent<T>();
	return go;
}

// Returns the object's first tk2dTextMesh, or null if it has none.
static tk2dTextMesh Mesh (GameObject go) {
	return go.GetComponent<tk2dTextMesh>();
}

// Stands in for the scene's total object, which these files don't hold.
class Total : MonoBehaviour {

	void boomAnim (float money) {
		Console.WriteLine($"total: boomAnim({money})");
	}
}
