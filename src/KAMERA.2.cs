using UnityEngine;

public class KAMERA : MonoBehaviour {
	public float width = 9f;
	public float height = 16f;

	// Use this for initialization
	void Awake () {
		// Forces the main camera to 9/16 = 0.5625 whatever the screen size. A MainCamera-tagged
		// camera must exist at Awake.
		Camera.main.aspect = width / height;
	}
	
	
}
