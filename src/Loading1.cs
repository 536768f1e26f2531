/*
 * Shows a filling bar and loads build index 1 in the background, switching to it when it is ready.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Loading1 : MonoBehaviour
{
    private bool focus = false;

    public Image LoadBar;
    public static bool Interstitial = false;
    public static bool isFocus1 = false;

    public static bool ShowSplash = false;
    public static bool ShowLoading = false;

    public static bool mase = false;
    AsyncOperation async;
    public adsUnity status { get; private set; }
    void Awake()
    {
        isFocus1 = true;
        Screen.orientation = ScreenOrientation.Portrait;
        adsUnity.HideBanner();
        // This sets the flag on Loading, not this class's own Interstitial.
        Loading.Interstitial = true;
        mase = true;
        if (Application.loadedLevel == 0)
        {
            ShowSplash = true;
            ShowLoading = false;
        }
        else
        {
            ShowSplash = false;
            ShowLoading = true;
        }
    }
    void Start()
    {
        StartCoroutine("Waith");
    }
    void Update()
    {
        // Image.fillAmount is clamped to 0..1, so the bar fills in about 0.3 seconds however long
        // the load takes.
        LoadBar.fillAmount += Time.deltaTime / 0.3f;
    }

    IEnumerator Waith()
    {
        // The short wait lets at least one frame, with the bar, be drawn before the load starts.
        yield return new WaitForSeconds(.01f);
        async = Application.LoadLevelAsync(1);
        yield return async;
    }

}
