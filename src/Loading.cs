/*
 * Starts loading the "Main" scene in the background and holds it back from activating. After a
 * continue step, it lets the scene activate.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
public class Loading : MonoBehaviour
{
    private bool focus = false;
    public static bool Interstitial = false;
    public static bool isFocus1 = false;

    public static bool ShowSplash = false;
    public static bool ShowLoading = false;

    public static bool mase = false;
    public adsUnity status { get; private set; }
    private void Awake()
    {
        isFocus1 = true;
        Screen.orientation = ScreenOrientation.Portrait;
        adsUnity.HideBanner();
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
    public GameObject ContinueBtn;
    public GameObject LoadingGO;
    void Start()
    {
        StartCoroutine(Waith(0));

    }

    AsyncOperation async;
    IEnumerator Waith(float time)
    {
        async = SceneManager.LoadSceneAsync("Main");
        // With activation held, the load stops short of switching scenes until OpenScene sets this
        // to true.
        async.allowSceneActivation = false;
        yield return new WaitForSeconds(3);
        // After 3 seconds, the editor shows ContinueBtn, while a device build calls
        // "prikaziContinue" on the current Android activity.
        if (Application.isEditor)
        {
            ContinueBtn.SetActive(true);
        }
        if (!Application.isEditor)
        {
            using (AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("prikaziContinue", string.Empty);
                }
            }
        }
        LoadingGO.SetActive(false);
        }

        /// <summary>
        /// Waits 0.25 seconds through Invoke, then OpenScene releases the scene; the string
        /// argument is not used. async exists once Start has run, because Waith assigns it before
        /// its first yield.
        /// </summary>
        public void nastaviContinueIzAS(string nesto)
    {
        Invoke("OpenScene", 0.25f);
    }

    public void OpenScene()
    {
        async.allowSceneActivation = true;
    }
}
