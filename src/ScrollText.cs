/*
 * Scrolls this renderer's main texture by Scroll units per second, building up the offset in
 * Offset each frame.
 */
using UnityEngine;

public class ScrollText : MonoBehaviour
{
    public Vector2 Scroll = new Vector2(0.05f, 0f);
    private Vector2 Offset = new Vector2(0, 0);

    void Update()
    {
        Offset += Scroll * Time.deltaTime;
        GetComponent<Renderer>().material.SetTextureOffset("_MainTex", Offset);
    }
}
