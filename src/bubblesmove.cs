/*
 * Scrolls the RawImage texture vertically by moving its uvRect offset every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class bubblesmove : MonoBehaviour
{
    public float scrollSpeed;
    public RawImage Oblaci;

    // Use this for initialization
    void Start()
    {

    }
    void Update()
    {
        // Repeat wraps the product into the range 0 to 2; for example, scrollSpeed 0.5 at 5 s
        // gives 2.5, which wraps to 0.5.
        float offset = Mathf.Repeat(Time.time * scrollSpeed, 2);
        Oblaci.uvRect = new Rect(0, offset, 1, 1);
    }
}
