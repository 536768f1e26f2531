/*
 * Draws a shop panel with OnGUI: a MENU box, a button labelled with the candy count from
 * PlayerPrefs, six candy-image buttons stacked down the screen and a back button to MainMenu.
 * Escape returns to Shop. Start reads the kupljen1 and kupljen2 flags and loads the GameOverSkin
 * skin.
 */
using UnityEngine;

public class ShopMenu : MonoBehaviour
{
    GUISkin skin;
    public Texture2D Candy;
    public Texture2D back;
    public Texture2D back_button;
    private bool kupljen1;
    private bool kupljen2;
    private bool kupljen3;
    private bool kupljen4;
    private bool kupljen5;
    public static void LoadAllInformation()
    {
    }

    void Start()
    {
    
        // PlayerPrefs.GetInt returns 0 for a missing key, so an unset flag reads as false.
        kupljen1 = 1 == PlayerPrefs.GetInt("kupljen1");

        kupljen2 = 1 == PlayerPrefs.GetInt("kupljen2");
        skin = Resources.Load("GameOverSkin") as GUISkin;

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel("Shop");

    }
    void OnGUI()
    {
        GUI.skin = skin;

        GUI.Box(new Rect(Screen.width * 0.5f - 195, Screen.height * 0.07f, 390, 770), "MENU");
        // Each rect is centred by subtracting half its size from a screen fraction. This one is
        // centred at 60% of the width, next to the candy image at 50%, in the same row.
        Rect rect = new Rect(Screen.width*0.6f - 150, Screen.height * 0.2f - 70, 300f, 70f);
        if (GUI.Button(rect, PlayerPrefs.GetInt("scoreCandy", 0) + ""))
        {

        }
        Rect rect2 = new Rect(Screen.width * 0.5f - 150, Screen.height * 0.2f - 70, 300f, 70f);
        if (GUI.Button(rect2, Candy))
        {

        }

        // Each following row steps down by 10% of the screen height. At 1000 px tall, the tops run
        // 130, 230, 330, 430, 530 and 630.
        Rect rect3 = new Rect(Screen.width * 0.5f - 150, Screen.height * 0.3f - 70, 300f, 70f);
        if (GUI.Button(rect3, Candy))
        {

        }

        Rect rect4 = new Rect(Screen.width * 0.5f - 150, Screen.height * 0.4f - 70, 300f, 70f);
        if (GUI.Button(rect4, Candy))
        {

        }

        Rect rect5 = new Rect(Screen.width * 0.5f - 150, Screen.height * 0.5f - 70, 300f, 70f);
        if (GUI.Button(rect5, Candy))
        {

        }

        Rect rect6 = new Rect(Screen.width * 0.5f - 150, Screen.height * 0.6f - 70, 300f, 70f);
        if (GUI.Button(rect6, Candy))
        {
        
        }

        Rect rect7 = new Rect(Screen.width * 0.5f - 150, Screen.height*0.7f - 70, 300f, 70f);
        if (GUI.Button(rect7,  Candy))
        {

        }
        Rect rect8 = new Rect(Screen.width * 0.5f - 75, Screen.height * 0.85f - 70, 150f, 70f);
        if (GUI.Button(rect8,  back_button))
        {
            Application.LoadLevel("MainMenu");
        }

    }
}
