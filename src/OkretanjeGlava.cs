using UnityEngine;

/// <summary>
/// Unity links a script asset to the MonoBehaviour whose name matches the file, so renaming either
/// one changes that link.
/// </summary>
public class OkretanjeGlava : MonoBehaviour
{
 

    // Use this for initialization
    void Start()
    {

    }



}
