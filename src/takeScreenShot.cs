using UnityEngine;

/// <summary>
/// On the G key, switches to a windowed 640 by 1136 resolution and saves a numbered screenshot PNG.
/// </summary>
public class takeScreenShot : MonoBehaviour
{
    string resolution;

    void Start()
    {
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.G))
        {
            //SET RESOLUTION
            Screen.SetResolution(640, 1136, false);
            resolution = "" + Screen.width + "X" + Screen.height;

            //NAME OF THE FILE
            ScreenCapture.CaptureScreenshot("ScreenShot" +
                                                     "-" + resolution +
                                                     "-" + PlayerPrefs.GetInt("number") + ".png");

            // The saved counter makes each file name unique, for example
            // "ScreenShot-640X1136-0.png" and then "-1"; a missing key starts at 0.
            PlayerPrefs.SetInt("number", PlayerPrefs.GetInt("number") + 1);
        }
    }
}
