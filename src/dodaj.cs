/*
 * Handles the player car's pickups and crashes, updating CarControl's shared statics and this
 * class's diamond count. A crash with a reward video available pauses the game and shows
 * VideoReward. PrikaziVideo plays the video, Odgledano then shows the continue panel, and Continue
 * resumes time.
 */
using UnityEngine;
using UnityEngine.UI;

public class dodaj : MonoBehaviour {

    public Text Diamanti;
    /// <summary>
    /// Diamonds from this run. They are added to the saved "Diamant" total on a crash without
    /// video, or cleared by CarControl.Restart.
    /// </summary>
    public static int diamant;
    public GameObject VideoReward;
    public GameObject AreYouSure;
    public GameObject ContinueVideo;
    public AudioSource Novcic;
    // Use this for initialization
    void Start () {
	
	}

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "+1")
        {
            // The tier checks run in order, so above 30 the last one wins. For example, the 11th
            // pickup sets road speed 0.7 and pitch 1.1, and the 31st sets 1.5 and 1.8.
            CarControl.SpeedPr = CarControl.SpeedPr + 0.2f;
            CarControl.plusjedan++;


            if (CarControl.plusjedan > 10)
            {
                PutSkripta.Speed = 0.7f;
                GameObject.Find("audio").GetComponent<AudioSource>().pitch = 1.1f;
            }
            if (CarControl.plusjedan > 20)
            {
                PutSkripta.Speed = 1f;
                GameObject.Find("audio").GetComponent<AudioSource>().pitch = 1.4f;
            }

            if (CarControl.plusjedan > 30)
            {
                PutSkripta.Speed = 1.5f;
                GameObject.Find("audio").GetComponent<AudioSource>().pitch = 1.8f;
            }
        }

        if (other.gameObject.tag == "protivnik")
        {
            Destroy(other.gameObject);
            // With a reward video ready, the crash pauses the game and offers a continue;
            // otherwise it saves the diamonds and sends GameOver.
            if(adsUnity.IMA_rewardVideo)
            {
                Time.timeScale = 0;
                VideoReward.SetActive(true);
            }
            else
            {
                // This run's diamonds are added to the stored total before diamant is reset, so
                // they are counted once.
                int zbir = PlayerPrefs.GetInt("Diamant") + diamant;
                PlayerPrefs.SetInt("Diamant", zbir);
                PlayerPrefs.Save();
                GameObject.Find("MainManager").SendMessage("GameOver");
                diamant = 0;
            }
        }
       

        if (other.gameObject.tag == "novac")
        {

            Novcic.Play();
            CarControl.CoinBroji++;
            Destroy(other.gameObject);
            CarControl.dodajNovac++;
            // The coin total is saved on every pickup, not only at the end of the run.
            PlayerPrefs.SetInt("dodajNovac", CarControl.dodajNovac);


        }

        if (other.gameObject.tag == "Diamant")
        {

            Novcic.Play();
            Destroy(other.gameObject);
            diamant++;
            Diamanti.text = diamant.ToString();


        }
    }

    public void PrikaziVideo()
    {
        adsUnity.ShowRewardVide0("zaGameOver");
        Debug.Log("GAMEOVER VIDEOOO!!!!!");
    }

    public void Continue()
    {
        Time.timeScale = 1;
        ContinueVideo.SetActive(false);
    }

    public void CloseWatch()
    {
        VideoReward.SetActive(false);
    }

    public void Odgledano()
    {
        ContinueVideo.SetActive(true);
        VideoReward.SetActive(false);

        // Outside the editor, reports the continue event through the current Android activity.
        if (!Application.isEditor)
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "ContinueReward_Cars");

            }
        }


    }
}
