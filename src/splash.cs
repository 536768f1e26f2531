/*
 * Sets intCount to 5 in PlayerPrefs, then loads MainMenu right away.
 */
using UnityEngine;

public class splash : MonoBehaviour {


	void Start ()
    {

        PlayerPrefs.SetInt("intCount", 5);
        Application.LoadLevel("MainMenu");
	}

	void Update ()
    {
	}
}
