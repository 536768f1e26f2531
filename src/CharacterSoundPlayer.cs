/*
 * Plays the character's sound effects through one AudioSource and drives a few related room,
 * animator and UI changes. Most public methods follow one pattern: assign a clip field to
 * _audioSrc, set a fixed volume and call Play, so each new call replaces whatever clip the source
 * was playing. A few methods keep counters (the static Brojac and udaracPada, the instance fields
 * NeceJede and BrojacSmejeSe, and two alternating booleans) to rotate through clips or to feed
 * integer parameters to Managers.Player.anim. Other methods switch colliders, buttons and objects
 * on Managers.Room, run short timed coroutines that show and hide the food object, or compare need
 * values to pick a sleep or wake animator state. Awake fills _audioSrc from the required
 * component, and every play method reads that field.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;

/// <summary>
/// RequireComponent makes Unity add an AudioSource whenever this component is added, so the
/// GetComponent call in Awake always has a source to find.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class CharacterSoundPlayer : MonoBehaviour
{
    /// <summary>
    /// Sets the canHit flag on Managers.Room to true, and HitFalse clears it. Nothing in this class
    /// reads the flag, so its effect depends on Managers.Room.
    /// </summary>
    public void HitTrue ()
    {
        Managers.Room.canHit = true;
    }
    public void HitFalse ()
    {
        Managers.Room.canHit = false;
    }
    public AudioClip LevelUpsnd;
    /// <summary>
    /// Plays LevelUpsnd at 0.7 and replaces any clip already playing on the shared source.
    /// </summary>
    public void LvlUp()
    { 
            _audioSrc.clip = LevelUpsnd;
            _audioSrc.volume = 0.7f; 
            _audioSrc.Play();
    }


    /// <summary>
    /// Plays the "otvori" state on the Vrata animator that Managers.Room holds, and ZatvoriVrata
    /// plays "Zatvori". State names are matched exactly, including case, so they must equal the
    /// state names in that animator.
    /// </summary>
    public void OtvoriVrata()
    {
        Managers.Room.Vrata.Play("otvori");
    }
    public void ZatvoriVrata()
    {

        Managers.Room.Vrata.Play("Zatvori");
    }
    /// <summary>
    /// Outside the editor, calls a Java method named "Vibrate" with an empty string on the current
    /// Unity Android activity. In the editor it does nothing. The call only works if the activity
    /// defines that method.
    /// </summary>
    public void vibration()
    {
        if (!Application.isEditor)
        {
            // The using blocks dispose both Java references as soon as the call returns.
            using (AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {

                using (AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("Vibrate", "");
                }
            }
            Debug.Log("Vibracija");
        }
    }
    /// <summary>
    /// Static, so every instance shares it. PlayAnim_21 plays only while this is false and then
    /// sets it to true, and no method in this class sets it back to false.
    /// </summary>
    public static bool kliknuto = false;
    /// <summary>
    /// Plays the "kapljice" state on the Kapljice animator assigned in the inspector.
    /// </summary>
    public void Kapljiceeeeee ()
    {
        Kapljice.Play("kapljice");
    }
    /// <summary>
    /// Coroutine that waits 0.4 seconds and then makes the same position change as IdiNapreWc,
    /// moving the character to CharacterWCPostion.
    /// </summary>
    IEnumerator VracajNapred()
    {
        yield return new WaitForSeconds(0.4f);

       
            Managers.Room.Character.transform.position = Managers.Room.CharacterWCPostion;


        
    }
    /// <summary>
    /// Fills _audioSrc from the required component. This overwrites anything assigned to the public
    /// field in the inspector.
    /// </summary>
    public void Awake()
    {
        _audioSrc = GetComponent<AudioSource>();
    }
    /// <summary>
    /// Hands off to Managers.Room.DestroyNaUdarac and does nothing else.
    /// </summary>
    public void UnistiPenu()
    {
        Managers.Room.DestroyNaUdarac();
    }


    /// <summary>
    /// Moves the character at once to the stored CharacterWCPostion. VracajNapred makes the same
    /// move after a delay.
    /// </summary>
    public void IdiNapreWc()
    {
        Managers.Room.Character.transform.position = Managers.Room.CharacterWCPostion;
    }

    #region Animacije svi zvukovi

    /// <summary>
    /// Plays the prazan clip. PljasZadnje also plays this clip while the level-up canvas is
    /// showing.
    /// </summary>
    public void PRAZAN()
    {
        _audioSrc.clip = prazan;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();

    }

    public void Udarac_1_Play()
    {
        _audioSrc.clip = udarac1;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    /// <summary>
    /// Udarac_1_Play and Udarac_2_Play differ only in the clip they play (udarac1 or udarac2). Both
    /// use 0.7.
    /// </summary>
    public void Udarac_2_Play()
    {
        _audioSrc.clip = udarac2;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    public void MaliPaauk()
    {
        _audioSrc.clip = MaliPauk;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }


    /// <summary>
    /// Hrana is the object that both food coroutines show and hide. Hrana1 is the animator whose
    /// "Start" and "kraj" states Hranaaa plays.
    /// </summary>
    public GameObject Hrana;
    public Animator Hrana1; 

    /// <summary>
    /// Animator whose integer "_led" is set to 1 by UkljuciLed and to 0 by IskljuciLed.
    /// </summary>
    public Animator Led;

    /// <summary>
    /// Clips assigned in the inspector. The number in a method name does not always match the clip
    /// number: PlayAnim_8 plays Anim_1, PlayAnim_93 plays Anim92, PlayAnim_94 plays Anim93, and
    /// PlayAnim_81 rotates through Anim84 to Anim87.
    /// </summary>
    public AudioClip Anim_0;
    public AudioClip Anim_000;
    public AudioClip Anim_00;
    public AudioClip Anim_1;
    public AudioClip Anim_2;
    public AudioClip Anim_3;
    public AudioClip Anim_4;
    public AudioClip Anim_5;
    public AudioClip Anim_5_2;
    public AudioClip Anim_5_3;
    public AudioClip Anim_6;
    public AudioClip Anim_6_2;
    public AudioClip Anim_10;
    public AudioClip Anim_12;
    public AudioClip Anim_13;
    public AudioClip Anim_14;
    public AudioClip Anim_16;
    public AudioClip Anim_17;
    public AudioClip Anim_18_2;
    public AudioClip Anim19;
    public AudioClip Dancing1;
    public AudioClip Anim20;
    public AudioClip Anim21;
    public AudioClip Anim22;
    public AudioClip Anim23;
    public AudioClip Anim24;
    public AudioClip Anim25;
    public AudioClip Anim26;
    public AudioClip Anim27;
    public AudioClip Anim28;
    public AudioClip Anim29;
    public AudioClip Anim30;
    public AudioClip Anim31;
    public AudioClip Anim32;
    public AudioClip Anim33;
    public AudioClip Anim34;
    public AudioClip Anim35;
    public AudioClip Anim36;
    public AudioClip Anim37;
    public AudioClip Anim38;
    public AudioClip Anim39;
    public AudioClip Anim40;
    public AudioClip Anim41;
    public AudioClip Anim42;
    public AudioClip Anim43;
    public AudioClip Anim44;
    public AudioClip Anim45;
    public AudioClip Anim46;
    public AudioClip Anim47;
    public AudioClip Anim48;
    public AudioClip Anim49;
    public AudioClip Anim50;
    public AudioClip Anim51;
    public AudioClip Anim52;
    public AudioClip Anim53;
    public AudioClip Anim54;
    public AudioClip Anim55;
    public AudioClip Anim56;
    public AudioClip Anim57;
    public AudioClip Anim58;
    public AudioClip Anim59;
    public AudioClip Anim60;
    public AudioClip Anim61;
    public AudioClip Anim62;
    public AudioClip Anim63;
    public AudioClip Anim64;
    public AudioClip Anim65;
    public AudioClip Anim66;
    public AudioClip Anim67;
    public AudioClip Anim68;
    public AudioClip Anim69;
    public AudioClip Anim70;
    public AudioClip Anim71;
    public AudioClip Anim72;
    public AudioClip Anim73;
    public AudioClip Anim74;
    public AudioClip Anim75;
    public AudioClip Anim76;
    public AudioClip Anim77;
    public AudioClip Anim78;
    public AudioClip Anim79;
    public AudioClip Anim80;
    public AudioClip Anim81;
    public AudioClip Anim82;
    public AudioClip Anim83;
    public AudioClip Anim84;
    public AudioClip Anim85;
    public AudioClip Anim86;
    public AudioClip Anim87;
    public AudioClip Anim88;
    public AudioClip Anim89;
    public AudioClip Anim90;
    public AudioClip Anim91;
    public AudioClip Anim92;
    public AudioClip Anim93;
    public AudioClip prazan;
    public AudioClip landingSnd;
    public AudioClip Tegovi; 
    public AudioClip Tezi;
    public AudioClip Glava1;
    public AudioClip Noga1; 
    public AudioClip Noga21; 
    public AudioClip Kupanje2; 
    public AudioClip UdaracGlavaPrvo; 
    public AudioClip UdaracStomakPrvo; 
    public AudioClip UdaracNogaPrvo; 
    public AudioClip ToiletFlush1;
    public AudioClip Drink; 
    public AudioClip Ledeni;
    /// <summary>
    /// Pisanje, Pisanje1 and Pisanje2 back PisanjePrvaAnim, PisanjeDrugaAnim and PisanjeTrecaAnim,
    /// in that order.
    /// </summary>
    public AudioClip Pisanje, Pisanje1, Pisanje2;
    public AudioClip Broji;
    public GameObject LedeniEkran;

    public GameObject Hrana3;
    /// <summary>
    /// The single source that every play method writes to. Because clip and volume are reassigned
    /// on each call, the last call decides what is heard.
    /// </summary>
    public AudioSource _audioSrc;  
    public AudioClip GledaGore;
    public AudioClip NoviZvuk;
    public AudioClip PljasGlava;
    public AudioClip smrdlja;
    public AudioClip duva;
    public AudioClip zvukblink;
    public AudioClip MaliPauk;

    public AudioClip udarac1;
    public AudioClip udarac2;


    public int BrojacNeceJede;
    public int BrojacSmejeSe;
    /// <summary>
    /// Static, so shared across instances. Brojac is advanced by PlayAnim_80 and by every
    /// BrojacZaAnimacije method, each with its own wrap point, and BrojacZaWc overwrites it with a
    /// random value. udaracPada is toggled by UdaracPada.
    /// </summary>
    public static int Brojac, udaracPada;
    public int GlavaUDarac;
    /// <summary>
    /// Shows Hrana and plays Hrana1's "Start" state. It then waits 3 seconds, plays "kraj", waits
    /// 0.4 seconds and hides Hrana, so the food stays visible for about 3.4 seconds.
    /// </summary>
    IEnumerator Hranaaa()
    {
        Hrana.SetActive(true);
        Hrana1.Play("Start");
        yield return new WaitForSeconds(3);
        Hrana1.Play("kraj");
        yield return new WaitForSeconds(0.4f);
        Hrana.SetActive(false);
    }
    /// <summary>
    /// Alternation flags: dvaZvuka serves PlayAnim_2 and naizmSmejanje serves PlayAnim_17. Both
    /// start false.
    /// </summary>
    private bool dvaZvuka, naizmSmejanje;

    /// <summary>
    /// Starts Hranaaa by its name as a string, so the string must match the method name exactly; a
    /// mismatch is not caught at compile time. A second call before the first run ends starts an
    /// overlapping copy, and the earlier copy can hide Hrana while the later one is still waiting.
    /// </summary>
    public void Hrana2()
    {
        StartCoroutine("Hranaaa");
            
    } 
      
    public void Dancing ()
    {
            _audioSrc.clip = Dancing1;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();
        
    }
     
    /// <summary>
    /// duva and zvukblink play at 0.6, and smrdlja in PlayAnim_smdlja plays louder at 0.95.
    /// </summary>
    public void PlayAnim_duva()
    {        
            _audioSrc.clip = duva;
            _audioSrc.volume = 0.6f;
            _audioSrc.Play();   
    }

    public void PlayAnim_zvukblink()
    {
            _audioSrc.clip = zvukblink;
            _audioSrc.volume = 0.6f;
            _audioSrc.Play();
    }

    public void PlayAnim_smdlja()
    {        
            _audioSrc.clip = smrdlja;
            _audioSrc.volume = 0.95f;
            _audioSrc.Play();      
    }
    public void PlayAnim_1()
    {
            _audioSrc.volume = 1f;
            _audioSrc.clip = Anim_1;
            _audioSrc.Play();     
    }

    /// <summary>
    /// PlayAnim_0 and PlayAnim_000 use 0.3 and PlayAnim_00 uses 0.6. These methods set volume
    /// before clip, which makes no difference because Play comes last.
    /// </summary>
    public void PlayAnim_0()
    {            
            _audioSrc.volume = 0.3f;
            _audioSrc.clip = Anim_0;
            _audioSrc.Play();    
    }
    public void PlayAnim_00()
    {           
            _audioSrc.volume = 0.6f;
            _audioSrc.clip = Anim_00;
            _audioSrc.Play();    
    }
    public void PlayAnim_000()
    {
            _audioSrc.volume = 0.3f;
            _audioSrc.clip = Anim_000;
            _audioSrc.Play();   
    }
    /// <summary>
    /// Switches between two clips on successive calls. The first call plays Anim_2 and sets
    /// dvaZvuka, and the next plays Anim47 and clears it, so the sequence is Anim_2, Anim47,
    /// Anim_2, and so on, all at 0.4.
    /// </summary>
    public void PlayAnim_2()
    {
        if (!dvaZvuka)
        {
            dvaZvuka = true;
            _audioSrc.clip = Anim_2;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();
        }
        else
        {
            dvaZvuka = false;
            _audioSrc.clip = Anim47;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();
        }
    }

    public void PlayAnim_tegovi()
    {
            _audioSrc.clip = Tegovi;
            _audioSrc.volume = 0.5f;
            _audioSrc.Play();
    }
    public void Tezii()
    {
            _audioSrc.clip = Tezi;
            _audioSrc.volume = 0.5f;
            _audioSrc.Play();
    }


    public void PlayAnim_3()
    {        
            _audioSrc.clip = Anim_3;
            _audioSrc.volume = 0.5f;
            _audioSrc.Play();       
    }
    public void PlayAnim_4()
    {          
            _audioSrc.clip = Anim_4;
            _audioSrc.volume = 0.9f;
            _audioSrc.Play();        
    }
    public void PlayAnim_5()
    {         
            _audioSrc.clip = Anim_5;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();      
    }
    public void PlayAnim_5_2()
    {            
            _audioSrc.clip = Anim_5_2;
            _audioSrc.volume = 0.3f;
            _audioSrc.Play();      
    }
    public void PlayAnim_5_3()
    {            
            _audioSrc.clip = Anim_5_3;
            _audioSrc.volume = 0.28f;
            _audioSrc.Play();       
    }
    /// <summary>
    /// Plays Anim_1, the same clip PlayAnim_1 uses, but at 0.7 instead of 1.
    /// </summary>
    public void PlayAnim_8()
    {           
            _audioSrc.clip = Anim_1;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();       
    }
    /// <summary>
    /// Sets clip and volume, then calls PlayOneShot, which scales its own 0.9 by the source volume,
    /// giving an effective 0.81. Unlike Play, PlayOneShot does not restart the source with the
    /// assigned clip.
    /// </summary>
    public void PlayAnim_6()
    {          
            _audioSrc.clip = Anim_6;
            _audioSrc.volume = 0.9f;
            _audioSrc.PlayOneShot(Anim_6, 0.9f);   
    }

    public void PlayAnim_6_2()
    {        
            _audioSrc.clip = Anim_6_2;
            _audioSrc.volume = 0.3f;
            _audioSrc.Play();      
    }

    public void PlayAnim_10()
    {
            _audioSrc.clip = Anim_10;
            _audioSrc.volume = 0.5f;
            _audioSrc.Play();     
    }
    public void PlayAnim_12()
    {        
            _audioSrc.clip = Anim_12;
            _audioSrc.volume = 0.3f;
            _audioSrc.Play();      
    }

    public void PlayAnim_13()
    {        
            _audioSrc.clip = Anim_13;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }

    public void PlayAnim_14()
    {       
            _audioSrc.clip = Anim_14;
            _audioSrc.volume = 0.3f;
            _audioSrc.Play();       
    }

    public void PlayAnim_16()
    {          
            _audioSrc.clip = Anim_16;
            _audioSrc.volume = 0.2f;
            _audioSrc.Play();     
    }

    /// <summary>
    /// Switches clips on successive calls, like PlayAnim_2: first Anim_17, then Anim_18_2, and so
    /// on. The volume and Play after the branch apply to whichever clip was chosen.
    /// </summary>
    public void PlayAnim_17()
    {
        if (!naizmSmejanje)
        {
            _audioSrc.clip = Anim_17;
            naizmSmejanje = true;
        }
        else
        {
            _audioSrc.clip = Anim_18_2;
            naizmSmejanje = false;
        }
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();
    }
    public void PlayAnim_18_2()
    {        
            _audioSrc.clip = Anim_18_2;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();     
    }

    public void PlayAnim_19()
    {          
            _audioSrc.clip = Anim19;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();       
    }
    public void PlayAnim_20()
    {        
            _audioSrc.clip = Anim20;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();
    }

    /// <summary>
    /// Plays only while kliknuto is false. The clip depends on Managers.Player.eat.value: 94.9
    /// gives Anim21, and 95 or more gives Anim72, both at 0.33. After playing it sets kliknuto, so
    /// later calls are silent until kliknuto is false again.
    /// </summary>
    public void PlayAnim_21()
    {
        if (!kliknuto)
        {
            if (Managers.Player.eat.value < 95f)
            {
                _audioSrc.clip = Anim21;
                _audioSrc.volume = 0.33f;
                _audioSrc.Play();
            }
                   else
                    {
                        _audioSrc.clip = Anim72;
                        _audioSrc.volume = 0.33f;
                        _audioSrc.Play();
                    }

            kliknuto = true;
        }
        
    }

    public void PlayAnim_22()
    {       
            _audioSrc.clip = Anim22;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();
    }

    /// <summary>
    /// Plays the counting clip at 0.07, the lowest volume used in this class.
    /// </summary>
    public void Brojanje ()
    {
        _audioSrc.clip = Broji;
        _audioSrc.volume = 0.07f;
        _audioSrc.Play();
    }

    public void PlayAnim_23()
    {
            _audioSrc.clip = Anim23;
            _audioSrc.volume = 0.3f;
            _audioSrc.Play();           
    }

    public void PlayAnim_25()
    {        
            _audioSrc.clip = Anim25;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }

    public void PlayAnim_24()
    {         
            _audioSrc.clip = Anim24;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();        
    }

    public void PlayAnim_26()
    {         
            _audioSrc.clip = Anim26;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();       
    }

    public void PlayAnim_27()
    {        
            _audioSrc.clip = Anim27;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();       
    }

    public void PlayAnim_28()
    {          
            _audioSrc.clip = Anim28;
            _audioSrc.volume = 0.6f;
            _audioSrc.Play();     
    }

    public void PlayAnim_29()
    {        
            _audioSrc.clip = Anim29;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();      
    }
    public void PlayAnim_30()
    {       
            _audioSrc.clip = Anim30;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();     
    }

    public void PlayAnim_31()
    {      
            _audioSrc.clip = Anim31;
            _audioSrc.volume = 1.5f;
            _audioSrc.Play();      
    }
    public void PlayAnim_32()
    {     
            _audioSrc.clip = Anim32;
            _audioSrc.volume = 0.9f;
            _audioSrc.Play();       
    }
    public void PlayAnim_33()
    {      
            _audioSrc.clip = Anim33;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();
    }
    public void PlayAnim_34()
    {        
            _audioSrc.clip = Anim34;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();       
    }
    public void PlayAnim_35()
    {      
            _audioSrc.clip = Anim35;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }
    public void PlayAnim_36()
    {        
            _audioSrc.clip = Anim36;
            _audioSrc.volume = 1f;
            _audioSrc.Play();       
    }
    public void PlayAnim_37()
    {        
            _audioSrc.clip = Anim37;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();   
    }
    public void PlayAnim_38()
    {        
            _audioSrc.clip = Anim38;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();       
    }
    public void PlayAnim_39()
    {       
            _audioSrc.clip = Anim39;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }
    public void PlayAnim_40()
    {      
            _audioSrc.clip = Anim40;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }
    public void PlayAnim_41()
    {        
            _audioSrc.clip = Anim41;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();       
    }
    public void PlayAnim_42()
    {        
            _audioSrc.clip = Anim42;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();
     }
    public void PlayAnim_43()
    {       
            _audioSrc.clip = Anim43;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();
    }
    public void PlayAnim_44()
    {        
            _audioSrc.clip = Anim44;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();
    }
    public void PlayAnim_45()
    {        
            _audioSrc.clip = Anim45;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();        
    }
    public void PlayAnim_46()
    {        
            _audioSrc.clip = Anim46;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();        
    }
    public void PlayAnim_47()
    {
            _audioSrc.clip = Anim47;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();
    }
    public void PlayAnim_48()
    {        
            _audioSrc.clip = Anim48;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();     
    }
    public void PlayAnim_49()
    {        
            _audioSrc.clip = Anim49;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();     
    }
    public void PlayAnim_50()
    {       
            _audioSrc.clip = Anim50;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();     
    }
    public void PlayAnim_51()
    {       
            _audioSrc.clip = Anim51;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();       
    }
    public void PlayAnim_52()
    {      
            _audioSrc.clip = Anim52;
            _audioSrc.volume = 0.55f;
            _audioSrc.Play();     
    }
    public void PlayAnim_53()
    {        
            _audioSrc.clip = Anim53;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }
    public void PlayAnim_54()
    {        
            _audioSrc.clip = Anim54;
            _audioSrc.volume = 1f;
            _audioSrc.Play();        
    }

    public void PlayAnim_55()
    {          
            _audioSrc.clip = Anim55;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }

    public void PlayAnim_56()
    {         
            _audioSrc.clip = Anim56;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();    
    }

    public void PlayAnim_57()
    {         
            _audioSrc.clip = Anim57;
            _audioSrc.volume = 0.9f;
            _audioSrc.Play();      
    }
    public void PlayAnim_58()
    {           
            _audioSrc.clip = Anim58;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();     
    }
    public void PlayAnim_59()
    {         
            _audioSrc.clip = Anim59;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();     
    }

    public void PlayAnim_60()
    {            
            _audioSrc.clip = Anim60;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();    
    }
    public void PlayAnim_61()
    {         
            _audioSrc.clip = Anim61;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }
    public void PlayAnim_62()
    {           
            _audioSrc.clip = Anim62;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }
    public void PlayAnim_63()
    {       
            _audioSrc.clip = Anim63;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }

    public void PlayAnim_64()
    {        
            _audioSrc.clip = Anim64;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();        
    }

    public void PlayAnim_65()
    {
            _audioSrc.clip = Anim65;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }
    public void PlayAnim_66()
    {       
            _audioSrc.clip = Anim66;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();       
    }

    public void PlayAnim_67()
    {       
            _audioSrc.clip = Anim67;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();       
    }
    public void PlayAnim_68()
    {         
            _audioSrc.clip = Anim68;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();       
    }

    public void PlayAnim_69()
    {        
            _audioSrc.clip = Anim69;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();       
    }

    public void PlayAnim_70()
    {        
            _audioSrc.clip = Anim70;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();       
    }

    public void PlayAnim_71()
    {       
            _audioSrc.clip = Anim71;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();        
    }

    public void PlayAnim_72()
    {         
            _audioSrc.clip = Anim72;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }
    public void PlayAnim_73()
    {      
            _audioSrc.clip = Anim73;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }
    /// <summary>
    /// Advances NeceJede, wraps any value above 3 to 0, then plays one of four clips. Starting from
    /// 0, the calls go 1 gives PlayAnim_72, 2 gives PlayAnim_78, 3 gives PlayAnim_79, and 4 wraps
    /// to 0, giving PlayAnim_73, then repeats. A starting value of 10 becomes 11, wraps to 0 and
    /// plays PlayAnim_73. A negative value plays nothing until increments reach 0.
    /// </summary>
    public void NeceJedeBrojac()
    {
        NeceJede++;
        if (NeceJede > 3)
        {
            NeceJede = 0;
        }


        if (NeceJede == 1)
        {
            PlayAnim_72();
        }
        else if (NeceJede == 0)
        {
            PlayAnim_73();
        }
        else if (NeceJede == 2)
        {
            PlayAnim_78();
        }
        else if (NeceJede == 3)
        {
            PlayAnim_79();
        }

    }

    public void PlayAnim_74()
    {          
            _audioSrc.clip = Anim74;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }

    public void PlayAnim_75()
    {        
            _audioSrc.clip = Anim75;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }

    public void PlayAnim_76()
    {         
            _audioSrc.clip = Anim76;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }

    public void PlayAnim_77()
    {         
            _audioSrc.clip = Anim77;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }
    public void PlayAnim_78()
    {        
            _audioSrc.clip = Anim78;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();       
    }

    public void PlayAnim_79()
    {        
            _audioSrc.clip = Anim79;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }
    /// <summary>
    /// Advances the shared Brojac, wraps above 3 to 0, and picks a clip at 0.7. From 0: 1 gives
    /// Anim81, 2 gives Anim82, 3 gives Anim83, and 0 gives Anim80. Because the BrojacZaAnimacije
    /// methods also move Brojac, the clip depends on where they left it. For example, after
    /// BrojacZaAnimacijePet leaves 4, this call makes 5, wraps to 0 and plays Anim80.
    /// </summary>
    public void PlayAnim_80()
    {
        Brojac++;
        if (Brojac > 3)
        {
            Brojac = 0;
        }
        if (Brojac == 0)
        {
            _audioSrc.clip = Anim80;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();
        }
        else if (Brojac == 1)
        { 
                _audioSrc.clip = Anim81;
                _audioSrc.volume = 0.7f;
                _audioSrc.Play();
        }
        else if (Brojac == 2)
        { 
                _audioSrc.clip = Anim82;
                _audioSrc.volume = 0.7f;
                _audioSrc.Play(); 
        }
        else if (Brojac == 3)
        { 
                _audioSrc.clip = Anim83;
                _audioSrc.volume = 0.7f;
                _audioSrc.Play();    
        }
        Debug.Log ("Brojac" + Brojac);
    }

    /// <summary>
    /// The same four-step rotation on the per-instance BrojacSmejeSe, with volumes that alternate:
    /// 1 gives Anim85 at 0.7, 2 gives Anim86 at 0.2, 3 gives Anim87 at 0.7, and 0 gives Anim84 at
    /// 0.2.
    /// </summary>
    public void PlayAnim_81()
    {
        BrojacSmejeSe++;
        if (BrojacSmejeSe > 3)
        {
            BrojacSmejeSe = 0;
        }
        if (BrojacSmejeSe == 0)
        {
            _audioSrc.clip = Anim84;
            _audioSrc.volume = 0.2f;
            _audioSrc.Play();
        }
        else if (BrojacSmejeSe == 1)
        {
            _audioSrc.clip = Anim85;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();
        }
        else if (BrojacSmejeSe == 2)
        {
            _audioSrc.clip = Anim86;
            _audioSrc.volume = 0.2f;
            _audioSrc.Play();
        }
        else if (BrojacSmejeSe == 3)
        {
            Debug.Log("z");
            _audioSrc.clip = Anim87;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();
        }
        Debug.Log("Brojac" + Brojac);
    }
    public void PlayAnim_85()
    {        
            _audioSrc.clip = Anim85;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();     
    }

    public void PlayAnim_88()
    {       
            _audioSrc.clip = Anim88;
            _audioSrc.volume = 0.6f;
            _audioSrc.Play();      
    }
    public void PlayAnim_89()
    {        
            _audioSrc.clip = Anim89;
            _audioSrc.volume = 0.6f;
            _audioSrc.Play();       
    }
    public void PlayAnim_90()
    {        
            _audioSrc.clip = Anim90;
            _audioSrc.volume = 0.6f;
            _audioSrc.Play();     
    }
    public void PlayAnim_91()
    {          
            _audioSrc.clip = Anim91;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();   
    }
    public void PlayAnim_92()
    {       
            _audioSrc.clip = Anim92;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();      
    }
    /// <summary>
    /// Plays Anim92, the clip PlayAnim_92 uses at 0.4, but at 0.6.
    /// </summary>
    public void PlayAnim_93()
    {        
            _audioSrc.clip = Anim92;
            _audioSrc.volume = 0.6f;
            _audioSrc.Play();       
    }

    /// <summary>
    /// Plays Anim93, the last numbered clip field, at 0.6.
    /// </summary>
    public void PlayAnim_94()
    {       
            _audioSrc.clip = Anim93;
            _audioSrc.volume = 0.6f;
            _audioSrc.Play();      
    }

    public void PlayDrink()
    {     
            _audioSrc.clip = Drink;
            _audioSrc.volume = 0.5f;
            _audioSrc.Play();      
    }
    public void ToiletFlush()
    {         
            _audioSrc.clip = ToiletFlush1;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();      
    }

    public void GlavaNova()
    {          
            _audioSrc.clip = Glava1;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();      
    }
    public void Noga()
    {        
            _audioSrc.clip = Noga1;
            // Noga is set much quieter (0.1) than Noga2 (0.7).
            _audioSrc.volume = 0.1f;
            _audioSrc.Play();      
    }
    public void Noga2()
    {         
            _audioSrc.clip = Noga21;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();      
    }
    /// <summary>
    /// Plays Kupanje2 at 0.2.
    /// </summary>
    public void Brckase()
    {         
            _audioSrc.clip = Kupanje2;
            _audioSrc.volume = 0.2f;
            _audioSrc.Play();       
    }
    /// <summary>
    /// Each of the three Loop methods starts its clip once with Play. Whether the clip repeats
    /// depends on the AudioSource loop setting, which this class never changes.
    /// </summary>
    public void UdaracGlavaLoop()
    {      
            _audioSrc.clip = UdaracGlavaPrvo;
            _audioSrc.volume = 0.8f;
            _audioSrc.Play();
    }

    public void UdaracStomakLoop()
    {        
            _audioSrc.clip = UdaracStomakPrvo;
            _audioSrc.volume = 0.2f;
            _audioSrc.Play();       
    }

    public void UdaracNogaLoop()
    {        
            _audioSrc.clip = UdaracNogaPrvo;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();      
    }

    public void UNoviZvukFunc()
    {
            _audioSrc.clip = NoviZvuk;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();     
    }

    /// <summary>
    /// Each BrojacZaAnimacije method advances the shared Brojac, wraps it, and writes it to the
    /// animator integer "Kruzi", so Kruzi cycles through 0 to N−1. N is 2 for Dve and DveSpavanje,
    /// 3 for Tri, 4 for Cetri and 5 for Pet. Only the upper bound is checked, so if PlayAnim_80
    /// left Brojac at 3, this call makes 4, wraps to 0 and sends 0.
    /// </summary>
    public void BrojacZaAnimacijeDveSpavanje()
    {
        Brojac++;
        if (Brojac > 1)
        {
            Brojac = 0;
        }
        Debug.Log(Brojac + "Brojac");
        Managers.Player.anim.SetInteger("Kruzi", Brojac);
    }

    public void BrojacZaAnimacijePet()
    {
        Brojac++;
        if (Brojac > 4)
        {
            Brojac = 0;
        }

        Managers.Player.anim.SetInteger("Kruzi", Brojac);

    } 
    public void BrojacZaAnimacijeTri()
    {
        Brojac++;
        if (Brojac > 2)
        {
            Brojac = 0;
        }

        Managers.Player.anim.SetInteger("Kruzi", Brojac);

    }

    public void BrojacZaAnimacijeCetri()
    {
        Brojac++;
        if (Brojac > 3)
        {
            Brojac = 0;
        }
        Managers.Player.anim.SetInteger("Kruzi", Brojac);
    }
    
    public void BrojacZaAnimacijeDve()
    {
        Brojac++;
        if (Brojac > 1)
        {
            Brojac = 0;
        }
        Managers.Player.anim.SetInteger("Kruzi", Brojac);

    } 
    /// <summary>
    /// The log runs before the change, so it prints the previous value. Random.Range with int
    /// arguments excludes the upper bound, so Brojac becomes 0 or 1 with equal chance before it is
    /// sent to "Kruzi".
    /// </summary>
    public void BrojacZaWc()
    {
        Debug.Log("Brojac" + Brojac);

        Brojac = UnityEngine.Random.Range(0, 2);
        Managers.Player.anim.SetInteger("Kruzi", Brojac);

    }
    
    /// <summary>
    /// Plays Ledeni at 0.6. ZoviAnimacijULed plays the same clip at 0.2.
    /// </summary>
    public void Led1()
    {
        _audioSrc.clip = Ledeni;
        _audioSrc.volume = 0.6f;
        _audioSrc.Play();
    }

    /// <summary>
    /// Acts only while the player is awake. It plays the "duva u ekran" state and Ledeni, disables
    /// the play, head and foot colliders, and makes the four action buttons non-interactive. Input
    /// stays blocked until IskljuciLed runs and reverses each of these changes.
    /// </summary>
    public void ZoviAnimacijULed()
    {
        if (Managers.Player.isAwake)
        {
            Managers.Player.anim.Play("duva u ekran");
            _audioSrc.clip = Ledeni;
            _audioSrc.volume = 0.2f;
            _audioSrc.Play();
            Managers.Room.playCollider.SetActive(false);
            Managers.Room.headCollider.SetActive(false);
            Managers.Room.footCollider.SetActive(false);
            Managers.Room.footCollider.SetActive(false);

            Managers.Room.PlayButton.interactable = false;
            Managers.Room.EatButton.interactable = false;
            Managers.Room.WcButton.interactable = false;
            Managers.Room.SleepButton.interactable = false;
        }
    }
    /// <summary>
    /// Sets "_led" to 1 on the Led animator. IskljuciLed sets it back to 0.
    /// </summary>
    public void UkljuciLed ()
    {
    Led.SetInteger("_led", 1);
    }

    /// <summary>
    /// Resets "_led" to 0 and re-enables the colliders and buttons that ZoviAnimacijULed turned
    /// off. It does this regardless of whether ZoviAnimacijULed actually disabled them.
    /// </summary>
    public void IskljuciLed()
    {
        Led.SetInteger("_led", 0);

        Managers.Room.playCollider.SetActive(true);
        Managers.Room.headCollider.SetActive(true);
        Managers.Room.footCollider.SetActive(true);
        Managers.Room.footCollider.SetActive(true);

        Managers.Room.PlayButton.interactable = true;
        Managers.Room.EatButton.interactable = true;
        Managers.Room.WcButton.interactable = true;
        Managers.Room.SleepButton.interactable = true;

    } 
    /// <summary>
    /// Starts HranaSlika by its name as a string, under the same exact-name rule as Hrana2.
    /// </summary>
    public void Gladan2()
    {
        StartCoroutine("HranaSlika");

    }  
    public void PisanjePrvaAnim ()
    {
        _audioSrc.clip = Pisanje;
        _audioSrc.volume = 0.8f;
        _audioSrc.Play();
    }
    public void PisanjeDrugaAnim()
    {
        _audioSrc.clip = Pisanje1;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    public void PisanjeTrecaAnim()
    {
        _audioSrc.clip = Pisanje2;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }
    public void GledaGore1()
    {
        _audioSrc.clip = GledaGore;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }
    /// <summary>
    /// Waits 1.3 seconds, shows Hrana for 2.5 seconds, and hides it about 3.8 seconds after
    /// starting. It shares Hrana with Hranaaa, so running both at once lets either one hide the
    /// object early.
    /// </summary>
    IEnumerator HranaSlika()
    {
        yield return new WaitForSeconds(1.3f);
        Hrana.SetActive(true);
        yield return new WaitForSeconds(2.5f);
        Hrana.SetActive(false);
    }
    /// <summary>
    /// Writes −1 to the animator integer "glavaUdarac".
    /// </summary>
    public void VracajGlavuNaNulu()
    {
        Managers.Player.anim.SetInteger("glavaUdarac", -1);
    }
    /// <summary>
    /// activeInHierarchy is false when the level-up canvas or any of its parents is inactive, and
    /// then PljasGlava plays. While the canvas is showing, the prazan clip plays instead at the
    /// same 0.7 volume.
    /// </summary>
    public void PljasZadnje ()
    {
        if (!Managers.Level.levelUpCanvas.activeInHierarchy)
        {
            _audioSrc.clip = PljasGlava;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();
        }
        else
        {
            _audioSrc.clip = prazan;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();
        }
    }
    /// <summary>
    /// Toggles the static udaracPada between 0 and 1 and sends it to "udaracGlavaInteger". A stored
    /// value above 1 also resets to 0 on the next call.
    /// </summary>
    public void UdaracPada ()
    {
        udaracPada++;
        if (udaracPada > 1)
        {
            udaracPada = 0;
        }
        Managers.Player.anim.SetInteger("udaracGlavaInteger", udaracPada);
    }
    /// <summary>
    /// Sends a submit event to the Click toggle through the current EventSystem. A Toggle handles
    /// submit by flipping isOn when it is active and interactable, so each call switches it as if
    /// the user had confirmed it, and its onValueChanged listeners run.
    /// </summary>
    public void PaliLampu()
    {
        PointerEventData pointer = new PointerEventData(EventSystem.current);

       ExecuteEvents.Execute(Click.gameObject, pointer, ExecuteEvents.submitHandler);
    }
    #endregion

    /// <summary>
    /// Picks a sleep or wake animator state from need values on Managers.Player. A sleeping player
    /// wakes once sleep is at least 50 when the "firstLaunch" PlayerPrefs key is missing, or at
    /// least 85 when it exists. The checks are separate ifs, so one call can reach Play more than
    /// once.
    /// </summary>
    public void ProveriSpavanje ()
    {     

        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            if (Managers.Player.sleep.value >= 50f && !Managers.Player.isAwake)
            {
                    Managers.Player.anim.Play("BudiSeLampa");

            }
        }
        else
        {
            if (Managers.Player.sleep.value >= 85f && !Managers.Player.isAwake)
            {
                Managers.Player.anim.Play("BudiSeLampa");

            }
        }
        // An awake player is sent to sleep only when sleep is at most 15 and both wc and eat are
        // above 20. A value of exactly 20 blocks this check and also triggers neither wake check
        // below, since those need values under 20.
        if (Managers.Player.sleep.value <= 15f && Managers.Player.isAwake && Managers.Player.wc.value > 20f && Managers.Player.eat.value > 20f)
        {
            Managers.Player.anim.Play("sp lampa 0");
        }
        // Low wc or eat wakes a sleeping player whatever the sleep value is. For example, asleep
        // with the key present, sleep 60 and wc 10: the 85 check fails, but this check plays
        // "BudiSeLampa".
        if (!Managers.Player.isAwake && Managers.Player.wc.value <20f)
        {
            Managers.Player.anim.Play("BudiSeLampa");
        }
        if (!Managers.Player.isAwake && Managers.Player.eat.value < 20f)
        {
            Managers.Player.anim.Play("BudiSeLampa");
        }
    }

    
    /// <summary>
    /// Plays landingSnd at 0.4.
    /// </summary>
    public void landing ()
    {
            _audioSrc.clip = landingSnd;
            _audioSrc.volume = 0.4f;
            _audioSrc.Play();       
    }


    /// <summary>
    /// Coroutine that only waits 0.2 seconds and takes no action afterwards.
    /// </summary>
    IEnumerator WaithSettings()
    {
        yield return new WaitForSeconds(0.2f);
      }
    /// <summary>
    /// Rotation state for NeceJedeBrojac. It is public, so a value set in the inspector becomes the
    /// starting point of the rotation.
    /// </summary>
    public int NeceJede;
    /// <summary>
    /// The toggle that PaliLampu sends its submit event to.
    /// </summary>
    public UnityEngine.UI.Toggle Click;
    /// <summary>
    /// Animator whose "kapljice" state Kapljiceeeeee plays.
    /// </summary>
    public Animator Kapljice;
}
