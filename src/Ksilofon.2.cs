using UnityEngine;

/// <summary>
/// Unity links a script asset to the MonoBehaviour whose name matches the file, so renaming either
/// one changes that link.
/// </summary>
public class Ksilofon : MonoBehaviour {
   
public RectTransform pozicija;
	// Use this for initialization
	void Awake ()
    {

    }
	
	void Start ()
    {
         
    }
}
