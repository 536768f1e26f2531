using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays a timed guitar scene behind a curtain. ZavesaDrop shows the curtain and starts one
/// coroutine that hides seven icons, lowers and raises the curtain with animator states, shows the
/// guitar, plays the song for eight seconds, and then restores everything. The static isOpen flag
/// is true for the whole sequence, so it can be read without an instance.
/// </summary>
public class PlayGuitar : MonoBehaviour
{
    public GameObject GitaraObjekat;
    public GameObject Zavesa;

     /// <summary>
     /// Static, so every PlayGuitar shares one flag; Start resets it to false.
     /// </summary>
     public static bool isOpen;
    public Animator _anim;
    public AudioSource Gitara;
    public AudioClip Song;

    public GameObject Ikonica1;
    public GameObject Ikonica2;
    public GameObject Ikonica3;
    public GameObject Ikonica4;
    public GameObject Ikonica5;
    public GameObject Ikonica6;
    public GameObject Ikonica7;

    void Start()
    {
        GitaraObjekat.SetActive(false);
        isOpen = false;
        Zavesa.SetActive(false);
    }

    /// <summary>
    /// The curtain must be active before the coroutine plays its animator states.
    /// </summary>
    public void ZavesaDrop()
    {
       Zavesa.SetActive(true);
        StartCoroutine(ZavesaNadole(0));
       
    }


    /// <summary>
    /// Waits are 2, 0, 1.5, 8, 3 and 1.7 seconds, so the whole scene lasts about 16.2 seconds. The
    /// Vreme argument is not read.
    /// </summary>
    IEnumerator ZavesaNadole(float Vreme)
    {
       
        isOpen = true;
        Ikonica1.SetActive(false);
        Ikonica2.SetActive(false);
        Ikonica3.SetActive(false);
        Ikonica4.SetActive(false);
        Ikonica5.SetActive(false);
        Ikonica6.SetActive(false);
        Ikonica7.SetActive(false);


        // The icons are already hidden during this pause, before the curtain animation starts.
        yield return new WaitForSeconds(2); 
        _anim.Play("Zavesa");
       GitaraObjekat.SetActive(true); 
       yield return new WaitForSeconds(0); 
       Managers.Player.anim.Play("Gitara");
        yield return new WaitForSeconds(1.5f); 
        _anim.Play("zavesanagore");
        Gitara.clip = Song;
        Gitara.Play();
        yield return new WaitForSeconds(8); 
        Gitara.Stop();
        // Closes the curtain again before the guitar is hidden and the player returns to idle, so
        // the swap happens behind it.
        _anim.Play("Zavesa");
        yield return new WaitForSeconds(3); 
        Managers.Player.anim.Play("1_Idle");
        GitaraObjekat.SetActive(false);
        _anim.Play("zavesanagore");
        yield return new WaitForSeconds(1.7f); 
        
            Ikonica1.SetActive(true);
        Ikonica2.SetActive(true);
        Ikonica3.SetActive(true);
        Ikonica4.SetActive(true);
        Ikonica5.SetActive(true);
        Ikonica6.SetActive(true);
        Ikonica7.SetActive(true);
         Zavesa.SetActive(false);
         // Cleared only after the icons are back and the curtain is hidden.
         isOpen = false;
    }
}
