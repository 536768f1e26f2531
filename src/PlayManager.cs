/*
 * Runs the play (happiness) meter: a value from 0 that drains by one point every decSpeed seconds
 * and rises one point per IncPlayValue call. Coroutine flags keep at most one drain and one rise
 * running at a time. A bonus stored under "valuePlay" is added half a second after start and then
 * cleared. Update drives the "Play" animator parameter from the value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class PlayManager : MonoBehaviour
{

    public Slider slid;
    public Text percentageText;

    /// <summary>
    /// Not capped at 100 here; SetPercentageText clamps only the text.
    /// </summary>
    public  float value; 
    public float incValue; 
    public  float incSpeed; 
    public  float decSpeed; 
   
    public  bool incValueCoroutineIsRunning;
    public  bool decValueCoroutineIsRunning;
    public Coroutine IncValueCorutine;
    public Coroutine DecValueCorutine;

    public float addHapienesGame;

    /// <summary>
    /// The stored bonus is read; after the wait WaithforHapp adds it to the meter and resets it to
    /// 0 in both the field and PlayerPrefs.
    /// </summary>
    private void Start() {
        addHapienesGame = PlayerPrefs.GetFloat("valuePlay",addHapienesGame);
        DecPlayValue();
        StartCoroutine(WaithforHapp(0.5f));
       

        
    }
    /// <summary>
    /// The running flag stays set for 0.2 seconds, so IncPlayValue calls within that window add
    /// nothing.
    /// </summary>
    public IEnumerator IncValue() {
        incValueCoroutineIsRunning = true;

        slid.value = value + addHapienesGame;

        value ++;           
        slid.value = value;

        SetPercentageText();
        // Flushes prefs to storage; this class writes no key here, as the meter value is stored by
        // PlayerManager.
        PlayerPrefs.Save();
        Managers.Level.addXp(1);
        yield return new WaitForSeconds(0.2f); 
        
        incValueCoroutineIsRunning = false;
    }

    /// <summary>
    /// Stops on its own at 0 and clears its flag; IncPlayValue or DecPlayValue restart it. From 50
    /// with decSpeed 60, reaching 0 takes 3000 seconds.
    /// </summary>
    public IEnumerator DecValue() {
        decValueCoroutineIsRunning = true;

        while (value > 0) {
            value--;                            
            slid.value = value;

            SetPercentageText();

            PlayerPrefs.Save();

            yield return new WaitForSeconds(decSpeed);
        }

        decValueCoroutineIsRunning = false;
    }
    void Update()
    {
         // Flags the animator while the player is awake and play is 20 or less; both checks run
         // every frame.
         if (value <= 20 && Managers.Player.isAwake) {
            Managers.Player.anim.SetInteger("Play", 1);
        } else {
            Managers.Player.anim.SetInteger("Play", 0);
        }
    }

    public void SetPercentageText() {
        // F0 rounds to a whole number, so 57.6 shows "58 %", and 130 shows "100 %".
        percentageText.text = 
            Mathf.Clamp(value, 0, 100).ToString("F0") + " %";
    }

    /// <summary>
    /// Also restarts the drain, since DecValue ends once the value reaches 0.
    /// </summary>
    public void IncPlayValue() {
        if(!incValueCoroutineIsRunning){
             StartCoroutine(IncValue());
        }
       

        if(!decValueCoroutineIsRunning)
        {
            DecPlayValue();
        }
    }

    public void DecPlayValue() {
        SetPercentageText();

        if (!decValueCoroutineIsRunning) {
            
            StartCoroutine(DecValue());            
        }   

        PlayerPrefs.Save();     
    }

/// <summary>
/// The bonus is reset in memory and in PlayerPrefs, so it is applied once.
/// </summary>
public IEnumerator WaithforHapp(float time)
{
        yield return new WaitForSeconds(time);   
    value += addHapienesGame;
    addHapienesGame = 0;
    PlayerPrefs.SetFloat("valuePlay",addHapienesGame);
}

   
}
