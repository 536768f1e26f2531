using UnityEngine;

/// <summary>
/// Scrolls the road texture; Speed is static so dodaj and CarControl can change it.
/// </summary>
public class PutSkripta : MonoBehaviour {
    public static float Speed;
    float pomak;
    // Use this for initialization
    void Start () {
        Speed = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
        if (CarControl.CanPlay )
        {
            // The offset is accumulated frame by frame, so a change in Speed keeps the texture
            // scrolling from where it is.
            pomak -= Speed * Time.deltaTime;
            Vector2 offset = new Vector2(0, pomak);
            GetComponent<Renderer>().material.mainTextureOffset = offset;
        }

    }
    

}
