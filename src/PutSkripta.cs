using UnityEngine;

/// <summary>
/// Scrolls the road texture; Speed is static so dodaj and CarControl can change it.
/// </summary>
public class PutSkripta : MonoBehaviour {
    public static float Speed;
    // Use this for initialization
    void Start () {
        Speed = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
        if (CarControl.CanPlay )
        {
            // The offset comes from Time.time, not an accumulated value, so a change in Speed
            // jumps the texture position.
            Vector2 offset = new Vector2(0, Time.time * -Speed);
            GetComponent<Renderer>().material.mainTextureOffset = offset;
        }

    }
    

}
