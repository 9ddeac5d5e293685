// Stand-in for 2D Toolkit's text mesh and camera, not the toolkit itself: only the members the scripts call.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour {

	public string text = "";
	public Color color = new Color(1f, 1f, 1f, 1f);
	public Color color2 = new Color(1f, 1f, 1f, 1f);

	// Rebuilds the mesh on the real asset; here there is no mesh to rebuild.
	public void Commit () {
	}
}

public class tk2dCamera : MonoBehaviour {

	public bool forceResolutionInEditor;
}
