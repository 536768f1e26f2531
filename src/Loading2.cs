/*
 * After a 1.5 second pause, loads build index 12 asynchronously, hiding the banner before and
 * after the load starts.
 */
using UnityEngine;
using System.Collections;

public class Loading2 : MonoBehaviour
{
    private bool focus = false;

    public static bool Interstitial = false;
    public static bool isFocus1 = false;

    public adsUnity status { get; private set; }
    public static bool ShowSplash = false;
    public static bool ShowLoading = false;

    public static bool mase = false;
    void Awake()
    {
        isFocus1 = true;
        Screen.orientation = ScreenOrientation.Portrait;
        adsUnity.HideBanner();
        // This sets Loading.Interstitial, not a field of this class.
        Loading.Interstitial = true;
        mase = true;
    }
    void Start()
    {
        StartCoroutine(Waith(0));
    }
    IEnumerator Waith(float time)
    {
        adsUnity.HideBanner();
        yield return new WaitForSeconds(1.5f);
        AsyncOperation async = Application.LoadLevelAsync(12);
        adsUnity.HideBanner();
        // The scene switches as soon as loading completes, because activation is not held back.
        yield return async;
    }
}
