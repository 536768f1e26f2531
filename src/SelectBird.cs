/*
 * Works as a sprite button: it shows the pressed sprite while held, and on a completed click it
 * stores the parent's name under izabranaPtica, plays a sound and loads Scene.
 */
using UnityEngine;
using System.Collections;

public class SelectBird : MonoBehaviour {
    private SpriteRenderer render;
    public Sprite normal;
    public Sprite pressed;

    // Use this for initialization
    void Start () {
        render = GetComponent<SpriteRenderer>();
	}

    void OnMouseDown()
    {
        render.sprite = pressed;


    }

    void OnMouseUpAsButton()
    {
        PlayerPrefs.SetString("izabranaPtica", transform.parent.name);
        StartCoroutine(LoadLevel());
        GetComponent<AudioSource>().Play();

    }
    void OnMouseUp()
    {
        render.sprite = normal;
    }
    IEnumerator LoadLevel()
    {
        // Waits 0.7 s so the click sound can play before the level changes.
        yield return new WaitForSeconds(0.7f);
        Application.LoadLevel("Scene");

    }
}
