using UnityEngine;

public class AntiForceRes : MonoBehaviour {

	public tk2dCamera camScript;
	// Use this for initialization
	void Start () {
		// Sets the tk2d camera to force its resolution in the editor at start.
		camScript.forceResolutionInEditor = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
