/*
 * Runs the wc meter: it drains by one point every decSpeed seconds, and IncWCValue adds up to a
 * given number of points one at a time, incSpeed seconds apart. When numberTwo is set, the refill
 * moves the character onto the toilet and ends with a flush sound and a call to the room's goToWC.
 * Running flags keep at most one refill and one drain at a time, and Update drives the "WC"
 * animator parameter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class WCManager : MonoBehaviour
{
    public Slider slid;
    public Text percentageText;
    public float value; 
    public float incValue; 
    public float incSpeed; 
    public float decSpeed; 
    
    
    public bool incValueCoroutineIsRunning;
    public bool decValueCoroutineIsRunning;

    [HideInInspector]

    public Coroutine IncValueCorutine;
    [HideInInspector]
    public Coroutine DecValueCorutine;


    /// <summary>
    /// Set elsewhere before IncWCValue; IncValue clears it once the refill ends.
    /// </summary>
    public bool numberTwo;
    void Start() {
        
         // Seconds between refill points: 0.065 on first launch, 0.125 afterwards. Thirty points
         // take about 1.95 or 3.75 seconds.
         if (!PlayerPrefs.HasKey("firstLaunch")){

            incSpeed = 0.065f;
         }
        else
        {
            incSpeed = 0.125f;
        }
    }
    void Update()
    {
        if (value <= 20 && Managers.Player.isAwake) {
            Managers.Player.anim.SetInteger("WC", 1);
        } else {
            Managers.Player.anim.SetInteger("WC", 0);
        }
        
    }

    /// <summary>
    /// Stops a running refill; IncWCValue starts it by name, so the stop by name finds it.
    /// </summary>
    public void Stopiraj()
    {
        // The flag is cleared first, because a refill stopped by name never reaches the line that
        // clears it.
        incValueCoroutineIsRunning = false;
        if(incValueCoroutineIsRunning){
            StopCoroutine(IncValue());
        }
        StopCoroutine("IncValue");
        Debug.Log("STOPIRAJJJJJ");
    }
    public IEnumerator IncValue() {
        incValueCoroutineIsRunning = true;
        if(numberTwo){
            Managers.Room.Character.transform.position = Managers.Room.CharacterWCPostionToilet;
        }
        
        // Strictly less than incValue, so IncWCValue(30) adds at most 30 points, stopping early at
        // 100. Each point grants 1 XP.
        for (int i = 0; i < incValue; i++)
        {
            if(value >= 100f)
            {
                 break;            
            }
            value++;
            slid.value = value;
            SetPercentageText();
            
            Managers.Level.addXp(1);

            yield return new WaitForSeconds(incSpeed); 
        }

        // Runs after the loop, including an early stop at 100, but not after Stopiraj stops the
        // coroutine.
        if(numberTwo){
            
            numberTwo = false;
            Managers.Room.GlobalAudioSource.clip = Managers.Room.toiletFlush;
            Managers.Room.GlobalAudioSource.Play();
            Managers.Room.goToWC();
        }
        

        
        incValueCoroutineIsRunning = false;
    }

    /// <summary>
    /// Stops by itself at 0; IncWCValue and DecWCValue restart it.
    /// </summary>
    public IEnumerator DecValue() {
        decValueCoroutineIsRunning = true;

        while (value > 0) {
            value--;
            slid.value = value;
            
            SetPercentageText();

            yield return new WaitForSeconds(decSpeed);
        }

        decValueCoroutineIsRunning = false;
    }

    public void SetPercentageText() {
        percentageText.text =
         Mathf.Clamp(value, 0, 100).ToString("F0") + " %";
    }


    /// <summary>
    /// incValue is set before the start check, so a call made while a refill runs changes that
    /// refill's limit, because the loop re-reads it each pass.
    /// </summary>
    public void IncWCValue(float val){
        incValue = val;
        if (!incValueCoroutineIsRunning) {
            
            // Started by name so that Stopiraj's StopCoroutine("IncValue") can stop it.
            StartCoroutine("IncValue");            
        }
        SetPercentageText();
        if(!decValueCoroutineIsRunning)
        {
            DecWCValue();
        }
    }

    public void DecWCValue() {

        slid.value = value;
        SetPercentageText();
        if (!decValueCoroutineIsRunning) {
            StartCoroutine(DecValue());            
        }
        
    }
}
