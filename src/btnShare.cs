/*
 * Share button: it plays a click sound on press and, on Android only, calls the activity's Java
 * method shareAPP2 with an empty string when clicked.
 */
using UnityEngine;

public class btnShare : MonoBehaviour {
    
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseUpAsButton()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // The using blocks dispose the Java class and activity references after the call.
            using (AndroidJavaClass jnc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jnc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    AndroidJavaClass alertDialog = new AndroidJavaClass("com.birds.welralin.UnityPlayerNativeActivity");
                    jo.Call("shareAPP2", string.Empty);
                }
            }
        }
    }
    void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
    }
}
