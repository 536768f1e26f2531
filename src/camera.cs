/*
 * Logs the main camera's aspect ratio to the console every frame.
 */
using UnityEngine;

public class camera : MonoBehaviour
{

    public float fWidth;
    void Start()
    {
        
    }

    void Update()
    {
        Debug.Log(Camera.main.aspect + "ASPECTY");
    }
}
