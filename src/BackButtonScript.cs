/*
 * Back button: pressing shows the pressed sprite and plays its click sound, releasing restores the
 * normal sprite, and a full click loads the MainMenu scene.
 */
using UnityEngine;

public class BackButtonScript : MonoBehaviour {
    SpriteRenderer render;
    public Sprite normal;
    public Sprite pressed;

	// Use this for initialization
	void Start () {
        render = GetComponent<SpriteRenderer>();
	}
	
    void OnMouseUpAsButton()
    {
        Application.LoadLevel("MainMenu");
    }

    void OnMouseDown()
    {
        render.sprite = pressed;
        GetComponent<AudioSource>().Play();
    }
    void OnMouseUp()
    {
        render.sprite = normal;
    }
}
