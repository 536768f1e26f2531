/*
 * Drives the menu, HUD, tutorial, scoreboard and video-offer panels, and listens to the
 * playerController class's static score and death events while enabled. A restart reloads the
 * active scene, and the static isRestartPressed flag survives the reload so the next OnEnable
 * skips the main menu and starts play at once. Each point scored also earns a coin, which is saved
 * to PlayerPrefs straight away. On death it saves the best score and clears the first-entry flag,
 * then offers a reward video or shows the scoreboard.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class UIController : MonoBehaviour
{

    public Text scoreTextMesh;
    public Text finalScoreTextMesh;
    public Text BestScoreTextMesh;

    int inGameScore;

    public GameObject ScoreBoard;
    public GameObject WatchVideo;
    public GameObject AreYouSure;
    public GameObject ThanksForWatching;
    public GameObject MainMenuContainer;
    public GameObject Tutorial;
    public GameObject hudmenu;

    /// <summary>
    /// Static so it outlives the scene reload in restart(); OnEnable in the reloaded scene reads it
    /// and sets it back to false.
    /// </summary>
    public static bool isRestartPressed;
    bool readyToPlay;

    /// <summary>
    /// Static, but reloaded from PlayerPrefs on every OnEnable, so the saved value wins after a
    /// reload.
    /// </summary>
    public static int CoinsNumber;
    public Text CoinsMenu;

    RaycastHit hit;
    int gameOverBrojac;
    
    public static bool prviUlaz = true;


    void OnEnable()
    {
        // A missing key reads as 0 coins.
        CoinsNumber = PlayerPrefs.GetInt("CircleCoinsTap");
        // A missing key reads as 1, so a first entry shows the tutorial.
        prviUlaz = (PlayerPrefs.GetInt("prviUlaz", 1) == 0) ? false : true;
       
       
        // The events are static, so they outlive this object; the matching removal in OnDisable
        // keeps a reloaded scene from calling handlers on the old destroyed instance.
        playerController.IncreaseScore += OnScoreIncrease;
        playerController.PlayerDead += OnPlayerDead;

        // Default layout with the main menu shown and the rest hidden; the tutorial and restart
        // branches below then adjust it.
        MainMenuContainer.SetActive(true);
        ScoreBoard.SetActive(false);
        hudmenu.SetActive(false);
        WatchVideo.SetActive(false);
        AreYouSure.SetActive(false);
        ThanksForWatching.SetActive(false);

       if (prviUlaz )
            {
            Tutorial.SetActive(true);
            Debug.Log("   !!!  UPALJEN tutorijal Go  !!!");
            }
            else
            {
            Tutorial.SetActive(false);
                Debug.Log("   !!!   NIJE  UPALJEN  tutorijal Go  !!!");
            }
        
        
      

        // After Restart, the reloaded scene skips the menu and goes straight to the alive state
        // with the HUD shown.
        if (isRestartPressed)
        {
            MainMenuContainer.SetActive(false);
            isRestartPressed = false;
            readyToPlay = true;
            hudmenu.SetActive(true);
            playerController.currentState = playerController.playerStates.alive;
        }
        else
        {
            playerController.currentState = playerController.playerStates.idle;
        }
        scoreTextMesh.text = string.Empty + 0;
    }


    void Update()
    {
        // Escape loads scene index 9 whether or not the player is on the menu.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (playerController.currentState ==playerController.playerStates.onMenu)
            {
                Application.LoadLevel(9);
            }
            else
            {
                Application.LoadLevel(9);
            }
            
        }
    }

    /// <summary>
    /// Receives the clicked button's name; any name with no case only plays the click sound and
    /// hides the tutorial.
    /// </summary>
    public void OnButtonClicks(string incomingName)
    {

        Debug.Log("clicked on " + incomingName);
        SoundController.Static.PlayClickSound();
        Tutorial.SetActive(false);

        switch (incomingName)
        {
            case "Play":
                MainMenuContainer.SetActive(false);
                // The tutorial is shown again when play starts, and lateDeactivateTutorial hides
                // it after three seconds.
                Tutorial.SetActive(true);
                readyToPlay = true;
                playerController.currentState = playerController.playerStates.alive;
                hudmenu.SetActive(true);
                Invoke("lateDeactivateTutorial", 3f);
                break;

            // Reloads without setting the restart flag, so the main menu appears again.
            case "Home":
                restart();

                break;

            case "Restart":
                // Must be set before restart() so the reloaded scene's OnEnable sees it.
                isRestartPressed = true;
                Tutorial.SetActive(false);
                hudmenu.SetActive(true);
                WatchVideo.SetActive(false);
                AreYouSure.SetActive(false);
                ThanksForWatching.SetActive(false);
                restart();
                Tutorial.SetActive(false);
                break;

            case "Facebook":

                break;

            case "Quit":
                Application.Quit();
                break;
        }
    }

    public void lateDeactivateTutorial()
    {
        Tutorial.SetActive(false);
    }

   public void restart()
    {
        // Reloading resets all non-static fields, such as inGameScore and readyToPlay.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        
 

    }

    /// <summary>
    /// Each point adds one to the score and one coin and saves the coins at once; for example, 10
    /// coins and a score of 4 become 11 coins and a score of 5.
    /// </summary>
    void OnScoreIncrease(object sender, System.EventArgs args)
    {
        inGameScore += 1;
        CoinsNumber++;
        PlayerPrefs.SetInt("CircleCoinsTap", CoinsNumber);
        CoinsMenu.text = TextManager.GetText("COINS") + ":" + CoinsNumber.ToString();
        print(CoinsNumber + "coins");

        scoreTextMesh.text = string.Empty + inGameScore;

        SoundController.Static.PlayScoreIncrease();

       
    }

    void OnPlayerDead(object sender, System.EventArgs args)
    {
        CoinNumber();
        hudmenu.SetActive(false);
        // The video offer appears only when adsUnity reports a reward video and at least one point
        // was scored; otherwise the scoreboard appears.
        if(adsUnity.IMA_rewardVideo)
        {
            if (inGameScore > 0)
            {
                WatchVideo.SetActive(true);
            }
            else
            {
                ScoreBoard.SetActive(true);
            }
        }
        else
        {
            ScoreBoard.SetActive(true);
        }

        
        trenutniScore();
        // The best score is only raised, never lowered; a missing key counts as 0.
        if (PlayerPrefs.GetInt("BestScore",0)<inGameScore) { 
        PlayerPrefs.SetInt("BestScore", inGameScore);
        }
        BestScoreNumber();
        prviUlaz = false;
        // Stores 0, so every later OnEnable reads prviUlaz as false and keeps the tutorial hidden
        // at start.
        PlayerPrefs.SetInt("prviUlaz",( prviUlaz ?  1 : 0));

    }
    public void trenutniScore()
    {
        finalScoreTextMesh.text = TextManager.GetText("SCORE")+":"+ inGameScore;
    }

    public void CoinNumber()
    {
        CoinsMenu.text = TextManager.GetText("COINS") + ":" + CoinsNumber.ToString();
    }

    public void BestScoreNumber()
    {
        // The default only applies when no best score is saved yet, and then shows the current
        // score.
        BestScoreTextMesh.text = TextManager.GetText("BEST SCORE")+":" + PlayerPrefs.GetInt("BestScore",inGameScore);
    }

    public void ZoviReklamu()
    {
        adsUnity.ShowInterstitial("AdvTapNJump");
        
       
    }

    public void gledajVideoZaDupliCoins()
    {
        WatchVideo.SetActive(false);
        AreYouSure.SetActive(false);
        ScoreBoard.SetActive(false);
        adsUnity.ShowRewardVide0("DupliCoinsTapNJump");
        // The thanks panel appears 2.7 seconds later whatever the video's outcome.
        StartCoroutine(izbaciPanel());
        
    }

    IEnumerator izbaciPanel()
    {
        yield return new WaitForSeconds(2.7f);
        ThanksForWatching.SetActive(true);
    }

    public void Odgledano()
    {
        // Coins already rose by one per point during play, so adding the score again doubles this
        // run's earnings: starting at 10 and scoring 5 gives 15, saved as 20. The static
        // CoinsNumber is not updated here and picks up the saved value on the next OnEnable.
        PlayerPrefs.SetInt("CircleCoinsTap", CoinsNumber + inGameScore);
        PlayerPrefs.Save();
        WatchVideo.SetActive(false);
        AreYouSure.SetActive(false);
        ScoreBoard.SetActive(false);
        ThanksForWatching.SetActive(true);
        if (!Application.isEditor)
        {
            // On device it calls a Java method on the current Android activity; the using blocks
            // dispose of the JNI wrappers.
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("callFlurry_single", "DoubleCoins_TapNJump");
                }
            }
        }

    }
 

    



    void OnDisable()
    {
        playerController.IncreaseScore -= OnScoreIncrease;
        playerController.PlayerDead -= OnPlayerDead;
    }
}
