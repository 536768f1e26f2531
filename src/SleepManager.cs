/*
 * Runs the sleep meter, which refills by one point every incSpeed seconds while asleep and drains
 * by one every decSpeed seconds while awake. Unlike the other meters, it keeps its coroutine
 * handles, so starting one direction stops the other. IncDecSleepValue chooses the direction from
 * the player's isAwake and stores that flag. Update drives the "Sleep" animator parameter.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;

public class SleepManager : MonoBehaviour
{     
    public Slider slid;
    public Text percentageText;
   
    public  float value; 
    public float incValue; 
    public  float incSpeed; 
    public  float decSpeed; 
    
    
    public  bool incValueCoroutineIsRunning;
    public  bool decValueCoroutineIsRunning;
    public Coroutine IncValueCorutine;
    public Coroutine DecValueCorutine;
    
    /// <summary>
    /// Both branches set 60, so refilling from 0 to 100 takes 6000 seconds.
    /// </summary>
    void Start() {

         if (!PlayerPrefs.HasKey("firstLaunch")){
              incSpeed = 60f;
         }
        else
        {
            incSpeed = 60f;
        }
    }
    void Update()
    {
        if (value <= 20 && Managers.Player.isAwake) {
            Managers.Player.anim.SetInteger("Sleep", 1);
        } else {
            Managers.Player.anim.SetInteger("Sleep", 0);
        }
        
    }
    
    /// <summary>
    /// i runs from 0 up to incValue inclusive, so up to incValue + 1 points are added, and the loop
    /// stops early at 100. Each point grants 1 XP and shows the sleep percentage object.
    /// </summary>
    public IEnumerator IncValue() {
        UnityEngine.Debug.Log("KreneDaSlipuje");
        incValueCoroutineIsRunning = true;
        for (int i = 0; i <= incValue; i++)
        {
            if(value >= 100f)
            {
                 break;            
            }
            UnityEngine.Debug.Log(incSpeed + "KolkiJeSpeed"); 
            UnityEngine.Debug.Log("ProdjeRutinaaaaaaa");   
           
             UnityEngine.Debug.Log("SlipujeRutina2"); 
             value++;
            
                     
            slid.value = value;

            SetPercentageText();

            

            Managers.Level.addXp(1);

            Managers.Room.sleepPercentage.SetActive(true);
            
            yield return new WaitForSeconds(incSpeed); 
             UnityEngine.Debug.Log("ZavrsenaRutina"); 
        
        }
        incValueCoroutineIsRunning = false;
           
            
     
    }

    /// <summary>
    /// Drains to 0 and then clears its flag; the handle in DecValueCorutine is not cleared here.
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
      /// Stops a running drain and clears its handle first, so the two directions never run
      /// together.
      /// </summary>
      public void IncSleepValue() {

          UnityEngine.Debug.Log("jedanSleepa");
          if (DecValueCorutine != null) {
               UnityEngine.Debug.Log("DvaSleep");
            
            StopCoroutine(DecValueCorutine);
            DecValueCorutine = null;
        }

        if (IncValueCorutine == null) {
             UnityEngine.Debug.Log("TriSleep");
            IncValueCorutine = StartCoroutine(IncValue());
        }
      }

    /// <summary>
    /// Mirror of IncSleepValue: DestroyZEf is called on the room first, the display is refreshed, a
    /// running refill is stopped and the drain starts if there is no handle.
    /// </summary>
    public void DecSleepValue() {

        Managers.Room.DestroyZEf();
        slid.value = value;

        SetPercentageText();
        if (IncValueCorutine != null) {
            StopCoroutine(IncValueCorutine);
            IncValueCorutine = null;
        }

        if (DecValueCorutine == null) {

            DecValueCorutine = StartCoroutine(DecValue());            
        }        
    }

    

     /// <summary>
     /// isAwake is stored right away as 1 or 0, in addition to the meter saves.
     /// </summary>
     public void IncDecSleepValue() {
        SetPercentageText();

        if(Managers.Player.isAwake == false)
        {
            UnityEngine.Debug.Log("Spava");
            IncSleepValue();
        } else if (Managers.Player.isAwake)
         {
            
            DecSleepValue();
             
         }

         PrefsManager.SetBool("isAwake", Managers.Player.isAwake);


       


    }
}
