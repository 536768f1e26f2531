/*
 * Exit button with a press sound and pressed sprite. A click either destroys its parent and clears
 * OnClickScript.shExit when BoolNo is set, or loads scene index 9.
 */
using UnityEngine;

public class ExitScript : MonoBehaviour {
    SpriteRenderer render;
    public Sprite normal;
    public Sprite pressed;
    public bool BoolNo;
	// Use this for initialization
	void Start () {
        render = GetComponent<SpriteRenderer>();
	}


    void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        render.sprite = pressed;
    }

    void OnMouseUp()
    {
        render.sprite = normal;
    }

	void OnMouseUpAsButton () {
        if (BoolNo)
        {
            Destroy(transform.parent.gameObject);
            OnClickScript.shExit = false;
        }
        else
        {
            render.sprite = normal;
            Application.LoadLevel(9);
        }
	}
}
