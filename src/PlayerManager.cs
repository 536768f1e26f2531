/*
 * Coordinates the four needs meters (play, eat, wc, sleep) on the same GameObject and carries them
 * across sessions. Values, the awake flag and a time stamp are written to PlayerPrefs when focus
 * is lost or the object is disabled. On regaining focus, Init lowers each meter by the seconds
 * that passed, or raises sleep while asleep, and restarts the meter coroutines. The first launch
 * is detected by the missing "firstLaunch" key, which sets every meter to 50. AutoSavePlayerPrefs
 * is also called by other classes after they change a meter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;
public class PlayerManager : MonoBehaviour, IGameManager
{


    public ManagerStatus status {get; private set;}
    public Animator anim;
    public GameObject eatCollider;
    public PlayManager play;
    public EatManager eat; 
    public  WCManager wc; 
    public SleepManager sleep; 
   
    public  bool isAwake;

    int _timeOnAwake;                       
    int _timeOnSave;                         
    float _timePassed;

    bool isFocus = false;

  

    /// <summary>
    /// Components must be found before loading, since AutoLoadPlayerPrefs writes straight into
    /// them.
    /// </summary>
    public void Startup()
    {
        play = GetComponent<PlayManager>();
        eat = GetComponent<EatManager>();
        wc = GetComponent<WCManager>();       
        sleep =  GetComponent<SleepManager>();        

        AutoLoadPlayerPrefs();

        play.slid.value =  play.value; 
        play.SetPercentageText();

        eat.slid.value =  eat.value; 
        eat.SetPercentageText();

        wc.slid.value =  wc.value; 
        wc.SetPercentageText();

        sleep.slid.value = sleep.value;
        sleep.SetPercentageText();
        
        if(Managers.Player.isAwake)
        {
            Managers.Player.sleep.DecValue();
            
        }
        else if(!Managers.Player.isAwake)
        {
            Managers.Player.sleep.IncValue();
            // While asleep, the character is placed at the room's pause position.
            Managers.Room.Character.transform.position = Managers.Room.PausePosition;
        }
        status = ManagerStatus.Started;

        AutoLoadPlayerPrefs();
    }
    /// <summary>
    /// The 0.1 second delay runs Waith, which loads and calls Init only when Loading.isFocus1 is
    /// set.
    /// </summary>
    public void OnEnable(){
        StartCoroutine(Waith(0.1f));
        
    }

    /// <summary>
    /// Gaining focus applies offline drain and restarts meter coroutines; losing it stamps the time,
    /// saves and sends a reminder.
    /// </summary>
    public void OnApplicationFocus(bool focus) {
        if(focus) 
        {
            isFocus = focus;
            Init();

        }
        if(!focus)
        {
            DeInit();
            // With push reminders on, each need is reminded of when it will have drained to 20; sleep
            // only while awake, as it refills during sleep.
            if (Managers.Room.PushNotif == "true")
            {
                // A meter at 50 with decSpeed 60 gives (50 − 20) × 60 = 1800, the seconds DecValue
                // needs to take it from 50 to 20; a meter already below 20 gives a negative delay.
                Managers.Notification.QueueNotification((long)((play.value - 20) * play.decSpeed), "play");
                Managers.Notification.QueueNotification((long)((eat.value - 20) * eat.decSpeed), "eat");
                Managers.Notification.QueueNotification((long)((wc.value - 20) * wc.decSpeed), "wc");
                if (isAwake) Managers.Notification.QueueNotification((long)((sleep.value - 20) * sleep.decSpeed), "sleep");
                Managers.Notification.SendQueuedNotification();
            }
        }
    }
    void OnDisable()
    {
        DeInit();
    }


 
     /// <summary>
     /// Both branches end by starting each meter's coroutine, each guarded by its own running flag
     /// or handle.
     /// </summary>
     void Init()
    {
        // AutoSavePlayerPrefs writes this key, so this branch runs only until the first save.
        if (!PlayerPrefs.HasKey("firstLaunch")){
            
            play.value = 50f;
        play.slid.value =  play.value; 
        // The first child of each percentage object holds its label, which is set to "50" to match
        // the new value.
        Managers.Room.playPercentage.transform.GetChild(0).gameObject.GetComponent<Text>().text = "50";

        eat.value = 50f;
        eat.slid.value =  eat.value; 
        Managers.Room.eatPercentage.transform.GetChild(0).gameObject.GetComponent<Text>().text = "50";

        wc.value = 50f;
        wc.slid.value =  wc.value; 
        Managers.Room.wcPercentage.transform.GetChild(0).gameObject.GetComponent<Text>().text = "50";

        
        sleep.value = 50f;
        sleep.slid.value =  sleep.value; 
        Managers.Room.sleepPercentage.transform.GetChild(0).gameObject.GetComponent<Text>().text = "50";
        
         MicControlC.SoundSave = 1;
                PlayerPrefs.SetFloat("Sound1",MicControlC.SoundSave);
        Managers.Room.Character.transform.position = Managers.Room.CharacterLivingRoomPostion;
        sleep.DecValue();
         isAwake = true;      
        }
        else {
            _timeOnAwake = DateTimeNowInSec();
            // Seconds since the last DeInit, using the stamp loaded from PlayerPrefs.
            _timePassed = _timeOnAwake - _timeOnSave;

            // Each meter loses one point per decSpeed seconds, as its DecValue coroutine would
            // have; 3600 seconds away with decSpeed 60 removes 60 points. The clamp keeps long
            // absences from going below 0.
            play.value -= _timePassed / play.decSpeed;
            play.value = Mathf.Clamp(play.value, 0, 100);
            play.slid.value = play.value;

            eat.value -= _timePassed / eat.decSpeed;
            eat.value = Mathf.Clamp(eat.value, 0, 100);
            eat.slid.value = eat.value;

            wc.value -= _timePassed / wc.decSpeed;
            wc.value = Mathf.Clamp(wc.value, 0, 100);
            wc.slid.value = wc.value;

            if (isAwake) {
                sleep.value -= _timePassed / sleep.decSpeed;
                sleep.value = Mathf.Clamp(sleep.value, 0, 100);
                sleep.slid.value = sleep.value;
            } else {
                // While asleep, sleep regains one point per incSpeed seconds instead; 3600 seconds
                // at incSpeed 60 adds 60, capped at 100.
                sleep.value += _timePassed / sleep.incSpeed;
                sleep.value = Mathf.Clamp(sleep.value, 0, 100);
                sleep.slid.value = sleep.value;
            }
        }
        play.DecPlayValue();
        eat.DecEatValue();
        wc.DecWCValue();
        sleep.IncDecSleepValue();
    }
 
    void DeInit()
    {
        // The stamp must be taken before saving so the new time is what gets written.
        _timeOnSave = DateTimeNowInSec();
        AutoSavePlayerPrefs();
    }
 
    /// <summary>
    /// Counts seconds since the start of 2000, so a save and a resume in different months or
    /// years still differ by the time between them.
    /// </summary>
    int DateTimeNowInSec()
    {
        return (int)(DateTime.Now - new DateTime(2000, 1, 1)).TotalSeconds;
    }
 
    IEnumerator InitCo(float Time)
    {
 
        yield return new WaitForSeconds(0.1f);   
 
        Init();
    }
 
    IEnumerator DeInitCo(float Time)
    {
      
        yield return new WaitForSeconds(0);   
 
        DeInit();
    }
    /// <summary>
    /// Writing "firstLaunch" here makes every later Init take the offline branch.
    /// </summary>
    public void AutoSavePlayerPrefs()
    {
        PlayerPrefs.SetInt("firstLaunch", 1);
        PlayerPrefs.SetInt("timeOnSave", _timeOnSave);
        PlayerPrefs.SetFloat("playValue", play.value);
        PlayerPrefs.SetFloat("eatValue", eat.value);
        PlayerPrefs.SetFloat("wcValue", wc.value);
        PlayerPrefs.SetFloat("sleepValue", sleep.value);


        PrefsManager.SetBool("isAwake", isAwake);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// GetFloat and GetInt return 0 for keys not yet saved, so before the first save all meters
    /// load as 0 and the stamp loads as 0.
    /// </summary>
    public void AutoLoadPlayerPrefs()
    {
        _timeOnSave = PlayerPrefs.GetInt("timeOnSave");

        play.value = PlayerPrefs.GetFloat("playValue");
        eat.value = PlayerPrefs.GetFloat("eatValue");
        wc.value = PlayerPrefs.GetFloat("wcValue");
        sleep.value = PlayerPrefs.GetFloat("sleepValue");
        sleep.slid.value = sleep.value;

        isAwake = PrefsManager.GetBool("isAwake");
    }
    /// <summary>
    /// Sliders are set at once and the texts only after the given delay.
    /// </summary>
    IEnumerator WaithLoad(float time)
    {
        play.slid.value =  play.value; 
        eat.slid.value =  eat.value; 
        wc.slid.value =  wc.value; 
        sleep.slid.value =  sleep.value; 
        yield return new WaitForSeconds(time);
        play.SetPercentageText();
        eat.SetPercentageText();
        wc.SetPercentageText();
        sleep.SetPercentageText();       
    }
    

    /// <summary>
    /// Loads before Init so the offline drain starts from the saved values and stamp.
    /// </summary>
    public IEnumerator Waith(float Time)
    {
        yield return new WaitForSeconds(Time);   
        if(Loading.isFocus1){
        AutoLoadPlayerPrefs();


        Init();
        }
    }
}
