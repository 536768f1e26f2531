/*
 * Opens a fixed store page URL in the system browser when clicked.
 */
using UnityEngine;

public class btnMoreGames : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseUpAsButton()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=DorviBex");
    }
}
