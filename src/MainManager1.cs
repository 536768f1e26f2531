/*
 * Manages the donut minigame. OnEnable resets the run state and pauses on the play panel, and
 * PlayGame unpauses through Sacekaj. While running, Update spawns an obstacle every two seconds
 * and shows the coin count. The static flags MozeSkoci, deadDonut and DalJeProso, and the counters
 * Coins and CoinsPravi, are shared with Character and Prepreka, which read and change them during
 * play. GameOver picks between a rewarded-video offer and the plain game-over panel. Escape steps
 * back through these panels before leaving to scene 9.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Xml.Serialization;

public class MainManager1 : MonoBehaviour {
    public GameObject PlayPanel;
    public GameObject GameOverPanel;
    public static int Coins;
    public Text NovacPolje;
    public GameObject Prepreka;
    public static bool prviUlazDonut;
    /// <summary>
    /// Advances on scaled time, so no obstacles spawn while the game is paused.
    /// </summary>
    float Timer = 0.0f;//tajmer na 2 sekunde i pravi novu prepreku
    public static bool RestartPanel;
    int gameOverBrojac;
    public static bool DalJeProso;
    public GameObject WatchVideo;
    public GameObject AreYouSure;
    public GameObject ThanksForWatching;
    public Text Text;
    public static int CoinsPravi;
    public static bool MozeSkoci;

    public static bool deadDonut;

    void OnEnable () 
    {
        // CoinsPravi is the lifetime total saved under "LopticaSkace"; Coins counts only this run.
        CoinsPravi = PlayerPrefs.GetInt("LopticaSkace", 0);
        prviUlazDonut = PlayerPrefs.GetInt("prviUlazDonut") == 0 ? false : true;
        // Both branches show the play panel and set the time scale to 0, so the scene waits for
        // PlayGame.
        if (!RestartPanel)
        {


            PlayPanel.SetActive(true);
            Time.timeScale = 0f;
        }
        else
        {
            PlayPanel.SetActive(true);
            Time.timeScale = 0f;
        }
        Coins = 0;
        DalJeProso = false;
        deadDonut = false;
        
    }
	
	void Start()
    {
        
    }

	void Update ()
    {
        
        NovacPolje.text = Coins.ToString();
        Timer += Time.deltaTime;
        // Spawns once every 2 seconds, about every 120 frames at 60 fps. Resetting to 0 drops any
        // overshoot.
        if (Timer >= 2.0f)
        {
            InstantiatePrefab();
            Timer = 0.0f;
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape order: game-over panel gives an interstitial and a restart, the thanks panel
            // gives a restart, and the video offer moves to the confirm panel. On the confirm
            // panel Escape does nothing, and otherwise it quits to scene 9.
            if (GameOverPanel.activeInHierarchy)
            {
                GameOverPanel.SetActive(false);
                ZoviReklamu();
                Restart();
                Debug.Log("Restart");
                
            }
            else if(ThanksForWatching.activeInHierarchy)
            {
                ThanksForWatching.SetActive(false);
                Restart();
            }
            else if (WatchVideo.activeInHierarchy)
            {
                WatchVideo.SetActive(false);
                AreYouSure.SetActive(true);
            }
            else if (AreYouSure.activeInHierarchy)
            {

            }
            else
            {
                RestartPanel = false;
                Time.timeScale = 1;
                Application.LoadLevel(9);

                Debug.Log("QUIT");
            }
        }
	}

    public void Quit()
    {
        Time.timeScale = 1;
        Application.LoadLevel(9);

        Debug.Log("QUIT");

    }

    public void ZoviReklamu()
    {
        adsUnity.ShowInterstitial("AdvDonut");
    }

    public void GameOver()
    {
        // The video offer appears only when a reward video is available and at least one coin was
        // earned this run.
        if (adsUnity.IMA_rewardVideo)
        {
            if (Coins > 0)
            {
                WatchVideo.SetActive(true);
            }
            else
            {
                GameOverPanel.SetActive(true);
            }
        }
        else
        {
            GameOverPanel.SetActive(true);
        }
        prviUlazDonut = false;

        PlayerPrefs.SetInt("prviUlazDonut", prviUlazDonut==false?0:1 );
        PlayerPrefs.Save();
        // deadDonut blocks Character from jumping until a restart or Sacekaj clears it.
        deadDonut = true;
    }

    public void gledajVideoZaDupliCoins()
    {
        WatchVideo.SetActive(false);
        AreYouSure.SetActive(false);
        GameOverPanel.SetActive(false);

         adsUnity.ShowRewardVide0("DupliCoinsDonut");

        // Time must run here, or the scaled 2.7 s wait in izbaciPanel would never finish.
        Time.timeScale = 1;


        StartCoroutine(izbaciPanel());
    }

    IEnumerator izbaciPanel()
    {
        
        yield return  new WaitForSeconds(2.7f);
        ThanksForWatching.SetActive(true);
        Debug.Log("Ukljucen");

    }

    public void Odgledano()
    {
        Time.timeScale = 1;
        // CoinsPravi already includes this run's coins, so adding Coins again doubles them; for
        // example, 50 lifetime with 5 from this run saves 55.
        PlayerPrefs.SetInt("LopticaSkace", CoinsPravi + Coins);
        WatchVideo.SetActive(false);
        AreYouSure.SetActive(false);
        GameOverPanel.SetActive(false);
        ThanksForWatching.SetActive(true);

        // Outside the editor, calls callFlurry_single on the current Android activity through the
        // JNI bridge.
        if (!Application.isEditor)
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("callFlurry_single", "DoubleCoins_Donut");

                }
            }


    }

    IEnumerator Sacekaj()
    {

        // Jumping stays blocked for 0.2 s after unpausing, so the press that hit Play is not also
        // taken as a jump.
        MozeSkoci = false;
        Time.timeScale = 1f;
        PlayPanel.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        deadDonut = false;
        prviUlazDonut = false;
        MozeSkoci = true;
        
    }

	public void PlayGame()
    {
        StartCoroutine("Sacekaj");
        
    }

    public void Restart()
    {
        // Static fields keep their values across the scene reload, so OnEnable in the new scene
        // sees this flag.
        RestartPanel = true;
        Time.timeScale = 1;
        GameOverPanel.SetActive(false);

        Application.LoadLevel(19);
        deadDonut = false;


    }

    public void InstantiatePrefab()
    {
        GameObject obstacle = Instantiate(Prepreka);
        // New obstacles appear at x = 10, at a random height from -2.7 to 3.34.
        obstacle.transform.position = new Vector3 (10, Random.Range(-2.7f, 3.34f), 0);
    }
}
