using UnityEngine;

/// <summary>
/// Fixes portrait orientation and a 9:16 camera aspect on any screen.
/// </summary>
public class Kamera : MonoBehaviour {
    const float width=9;
    const float height=16;
	// Use this for initialization
	void Start () {
        Screen.orientation = ScreenOrientation.Portrait;
        Camera.main.aspect=width/height;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
