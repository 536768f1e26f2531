/*
 * Mute toggle button that also sizes the tagged Background sprite to fill the camera view. Start
 * restores the saved "Volume" preference, defaulting to 1 (sound on), and picks the matching
 * sprite. A click flips the muted flag, AudioListener.volume and the saved value together. Press
 * and release only swap between the pressed and normal sprites for the current state.
 */
using UnityEngine;

public class AudioOnOff : MonoBehaviour {
    public Transform CandyS;
    public bool muted;
    SpriteRenderer render;
    public Sprite volume_on_normal;
    public Sprite volume_off_normal;
    public Sprite volume_on_Pressed;
    public Sprite volume_off_Pressed;
    GUISkin skin;

    void Awake()
    {
    }

	// Use this for initialization
	void Start () {
        Vector2 topLeft = Camera.main.ScreenToWorldPoint(new Vector2(0, Screen.height));

        GameObject bg = GameObject.FindGameObjectWithTag("Background");
        SpriteRenderer bgS = bg.GetComponent<SpriteRenderer>();

        // Orthographic height is twice orthographicSize, and width follows the screen's aspect:
        // size 5 on a 1080x1920 screen gives 10 by 5.625, so a 5x10 sprite is scaled to 1.125 by
        // 1.
        float background_height = Camera.main.orthographicSize * 2f;
        float background_width = (background_height / Screen.height) * Screen.width;

        bgS.transform.localScale = new Vector3(background_width / bgS.sprite.bounds.size.x,
                                               background_height   / bgS.sprite.bounds.size.y, 1);
        render = GetComponent<SpriteRenderer>();
        int Volume = PlayerPrefs.GetInt("Volume",1);

        //UPRAVLJANJE AUDIO DUGMETOM ZAPOCINJE OVDE
        if (Volume>0)
        {
            muted = false;//only for Sprite link
            render.sprite = volume_on_normal;
        }
        else
        {
            muted = true;
            render.sprite = volume_off_normal;
            AudioListener.volume = 0;
        }
        //UPRAVLJANJE AUDIO DUGMETOM SE ZAVRSAVA OVDE
        
        Debug.Log(Volume + "-volume");
	}
	
    void OnMouseUpAsButton()
    {
        if (muted == false)
        {
            AudioListener.volume = 0;
            PlayerPrefs.SetInt("Volume", 0);
            muted = true;
            render.sprite = volume_off_normal;
        }
        else if (muted == true)
        {
            AudioListener.volume = 1;
            PlayerPrefs.SetInt("Volume", 1);
            muted = false;
            GetComponent<AudioSource>().Play();
            render.sprite = volume_on_normal;
        }
    }

    void OnMouseDown()
    {
        if (muted == false)
        {
            render.sprite = volume_on_Pressed;
        }
        if (muted == true)
        {
            render.sprite = volume_off_Pressed;
            GetComponent<AudioSource>().Play();
        }


    }
    /// <summary>
    /// Whichever of this and OnMouseUpAsButton runs last, the sprite ends up matching the muted
    /// flag as it stands after the click.
    /// </summary>
    void OnMouseUp()
    {
        if (muted == false)
        {
            render.sprite = volume_on_normal;
        }
        else if (muted == true)
        {
            render.sprite = volume_off_normal;
        }
    }
}
