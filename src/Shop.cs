using UnityEngine;

public class Shop : MonoBehaviour {
    GUISkin skin;
    public Texture2D back_button;
	// Use this for initialization
	void Start () {
        skin = Resources.Load("ShopSkin") as GUISkin;
	}

    void OnGUI()
    {
        GUI.skin = skin;
       
        // Rects are in screen pixels and centred by subtracting half the width and height, e.g.
        // 900 wide starts 450 left of centre.
        Rect rect = new Rect(Screen.width * 0.5f - 450, Screen.height * 0.25f - 70, 900f, 140f);
        if (GUI.Button(rect, "Candies"))
        {
            Application.LoadLevel("ShopMenu");
        }

      
        Rect rect3 = new Rect(Screen.width * 0.5f - 75, Screen.height * 0.7f - 70, 150f, 140f);
        if (GUI.Button(rect3, back_button))
        {
            Application.LoadLevel("MainMenu");
        }

    }
    
	
	// Update is called once per frame
	void Update () {
        // Escape is also the Android back key; GetKeyDown fires once per press, so a key still held
        // from the previous scene does not leave this one.
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel("MainMenu");

	
	}
}
