using UnityEngine;

public class CandySpriteScore : MonoBehaviour {
    public Transform CandySprite;

	// Use this for initialization
	void Start () {
        Vector2 topLeft = Camera.main.ScreenToWorldPoint(new Vector2(0, Screen.height));//za renderovanje a i za kasniju poziciju
        // Places the candy icon at the top-right corner, inset by one sprite width and 1.4 sprite
        // heights.
        Instantiate(CandySprite, new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,0,0)).x - CandySprite.GetComponent<Renderer>().bounds.size.x * 1.0f, topLeft.y - CandySprite.GetComponent<Renderer>().bounds.size.y * 1.4f, 0), Quaternion.identity);
	}
}
