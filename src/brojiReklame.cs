/*
 * Counts game overs for one game variant and shows an interstitial ad every fourth (clocks,
 * circles) or fifth (xOx) count. The first true flag, in the order clocks, circles, bubbles, xOx,
 * picks the variant. Each variant's counter persists in its own PlayerPrefs key. Bubbles only
 * loads its counter and never counts.
 */
using UnityEngine;
using UnityEngine.UI;

public class brojiReklame : MonoBehaviour {
    public bool clocks;
    public bool circles;
    public bool bubbles;
    public bool xOx;
    
    int gameOverBrojac;
    /// <summary>
    /// Each enable counts as one game over; a missing key loads as 0.
    /// </summary>
    void OnEnable()
    {
        if (clocks)
        {
            gameOverBrojac = PlayerPrefs.GetInt("brojacZaReklameClocks");
            brojacZaReklameClock();

        }
        else if(circles)
        {

            gameOverBrojac = PlayerPrefs.GetInt("brojacZaReklameCircles");
            brojacZaReklameSatici();
        }
        else if (bubbles)
        {
            gameOverBrojac = PlayerPrefs.GetInt("brojacZaReklameBubbles");
        }
        else if (xOx)
        {
            gameOverBrojac = PlayerPrefs.GetInt("brojacZaReklameXOX");
            brojacZaReklameX_OX();
        }
        else
        {
            return;
        }

    }

    public void brojacZaReklame()
    {
        if (gameOverBrojac > 2)
        {
            gameOverBrojac = 0;
        }
    }

    /// <summary>
    /// A saved 3 becomes 4, which exceeds 3, so the ad shows and 0 is saved; the ad therefore fires
    /// on every fourth call.
    /// </summary>
    public void brojacZaReklameClock()
    {
        gameOverBrojac++;
        if (gameOverBrojac > 3)
        {
            
            adsUnity.ShowInterstitial("GameOverX4_Clocks");
            gameOverBrojac = 0;
            
        }
        PlayerPrefs.SetInt("brojacZaReklameClocks", gameOverBrojac);
        Debug.Log("brojacZaReklameClocks je " + gameOverBrojac);
    }

    public void brojacZaReklameSatici()
    {
        gameOverBrojac++;
        if (gameOverBrojac > 3)
        {
            
            adsUnity.ShowInterstitial("GameOverX4_Circles");
            gameOverBrojac = 0;
           
        }
        PlayerPrefs.SetInt("brojacZaReklameCircles", gameOverBrojac);
        Debug.Log("brojacZaReklameCircles je " + gameOverBrojac);
    }
    public void brojacZaReklameBub()
    {


    }
    public void brojacZaReklameX_OX()
    {
        gameOverBrojac++;
        // The threshold is 4 here, so the ad fires on every fifth call.
        if (gameOverBrojac > 4)
        {
            
            adsUnity.ShowInterstitial("GameOverX5_X_OX");
            gameOverBrojac = 0;
           
        }
        PlayerPrefs.SetInt("brojacZaReklameXOX", gameOverBrojac);
        Debug.Log("brojacZaReklameXOX je " + gameOverBrojac);
    }

}
