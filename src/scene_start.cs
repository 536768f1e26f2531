/*
 * Stretches the Background-tagged sprite to fill the main orthographic camera's view.
 */
using UnityEngine;

public class scene_start : MonoBehaviour {
	void Start () {
        GameObject bgImage = GameObject.FindGameObjectWithTag("Background");

        SpriteRenderer render = bgImage.GetComponent<SpriteRenderer>();

        float screenHeight = Camera.main.orthographicSize * 2.0f;
        // orthographicSize is half the view height in world units, and the width scales it by the
        // aspect ratio. For example, size 5 at 1920x1080 gives a view of 10 by about 17.8.
        float screenWidth = screenHeight / Screen.height * Screen.width;

        render.transform.localScale = new Vector3((screenWidth / render.sprite.bounds.size.x), (screenHeight / render.sprite.bounds.size.y), 1);
    }
}
