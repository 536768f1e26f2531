/*
 * Decides what the player sees after death and runs the double-coins reward flow. When a reward
 * video is available and candies were collected, DajPare1 offers doubling; otherwise it shows the
 * game-over panel.
 */
using UnityEngine;
using System.Collections;

public class DajPare : MonoBehaviour {

    public GameObject GameOverObject;
    public GameObject DoubleCoins;
    public GameObject AreYouSure;
    public GameObject Thanksforwatching;
    int duplinovac;


    public void DajPare1()
    {
        if (adsUnity.IMA_rewardVideo)
        {
            if (CandyScore.scoreCandy > 0)
            {
                DoubleCoins.SetActive(true);
                GameOverObject.SetActive(false);
                Thanksforwatching.SetActive(false);
            }
            else
            {
                Debug.Log("CandyScore.scoreCandy = 0");
                GameOverObject.SetActive(true);
            }
        }
        else
        {
            Debug.Log("nemavideo");
            GameOverObject.SetActive(true);
        }
    }

    public void ZoviReklamu()
    {
        adsUnity.ShowInterstitial("AdvBirds");
    }


    public void gledajVideoZaDupliCoins()
    {
        Debug.Log("!!! DOUBLE COINS CLICKED !!!");
        DoubleCoins.SetActive(false);
        adsUnity.ShowRewardVide0("DupliCoinsBirds");
        // Shows the thanks panel 2.7 s later, whether or not the video finished.
        StartCoroutine(izbaciPanel());
        
    }

    IEnumerator izbaciPanel()
    {
        
        yield return new WaitForSeconds(2.7f);
        Thanksforwatching.SetActive(true);
    }


    public void Reset()
    {
        Application.LoadLevel("Scene");
        rightScript.brBombonica = 0;
        BirdMove.pravacPticeDesno = true;
    }


    public void Odgledano()
    {
        // AddPoint already added each candy to NoviNovac, so adding scoreCandy again doubles this
        // run: a total of 40 that includes this run's 5 is saved as 45.
        PlayerPrefs.SetInt("ScoreNovi", CandyScore.NoviNovac+CandyScore.scoreCandy);
        PlayerPrefs.Save();
        DoubleCoins.SetActive(false);
        Thanksforwatching.SetActive(true);

        // Outside the editor, calls a Java method on the current Android activity with the event
        // name "DoubleCoins_Birds"; the using blocks release the Java references.
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jnc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jnc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("callFlurry_single", "DoubleCoins_Birds");
                }
            }
        }
    }
}
