/*
 * Runs two gym workouts, a weights lift and a treadmill run, each started from a public button
 * method. Both are allowed only while the player's sleep and eat meters are above 30; otherwise a
 * potion hint is shown briefly. A workout hides both icons, costs 30 sleep points, raises the play
 * meter, saves the meters and plays an animation. Experience is granted both before and after the
 * timed wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GymWorkOut : MonoBehaviour
{
    public  GameObject TegIcon;
    public  GameObject TrakaIcon;
    public  GameObject MaxPotion;
    public  GameObject Character;
    public GameObject CameraGym;
    public  Vector3 CameraGymPositionRun;
    public  Vector3 CameraGymRotatioRun;

    public  Vector3 CameraGymPositionNormal;
    public  Vector3 CameraGymRotatioNormal;
    public  Vector3 GymRun;
    public  Vector3 GymRunRotation;
    public GameObject Tegovi1;
    public GameObject Tegovi2;

    public CharacterSoundPlayer status { get; private set; }

    private void Start()
    {
        Tegovi1.SetActive(false);
        Tegovi2.SetActive(false);
    }
    /// <summary>
    /// Overload resolution picks the coroutine for Run(5), since it has a float parameter. A run
    /// grants 3 XP here, 7 at its start and 7 after five seconds, 17 in all.
    /// </summary>
    public void Run()
    {
        if (Managers.Player.sleep.value > 30 && Managers.Player.eat.value > 30)
        {
            Managers.Level.addXp(3);
            StartCoroutine(Run(5));
        }
        else
        {
            StartCoroutine(Potion(2));
        }
    }
    /// <summary>
    /// A lift grants 3 XP here, 3 at its start and 7 after nine seconds, 13 in all.
    /// </summary>
    public void PressTegici()
    {
        if (Managers.Player.sleep.value > 30 && Managers.Player.eat.value > 30)
        {
            Managers.Level.addXp(3);
            StartCoroutine(Tegici(9));
        }
        else
        {
            StartCoroutine(Potion(2));
        }
    }
    /// <summary>
    /// vremence is how many seconds the weights stay visible before XP is granted and they are
    /// hidden again.
    /// </summary>
    IEnumerator Tegici(float vremence)
    {   
        TegIcon.SetActive(false);
        TrakaIcon.SetActive(false);
        Tegovi1.SetActive(true);
        Tegovi2.SetActive(true);
        Managers.Level.addXp(3);
        Managers.Player.play.IncPlayValue();
        // The meter value and its slider are lowered separately, because the slider is not bound
        // to the value. A meter at 45 drops to 15.
        Managers.Player.sleep.value -= 30f;
        Managers.Player.sleep.slid.value -= 30f;
        // Saving now makes the lowered sleep value survive if the app is closed during the wait.
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Player.anim.Play("DizeTegove");
        yield return new WaitForSeconds(vremence);
        Managers.Level.addXp(7);
        Tegovi1.SetActive(false);
        Tegovi2.SetActive(false);
    }
    /// <summary>
    /// Shows MaxPotion for Time seconds; both workout methods use two seconds when the sleep or eat
    /// check fails.
    /// </summary>
    IEnumerator Potion(float Time)
    {
        MaxPotion.SetActive(true);
        yield return new WaitForSeconds(Time);
        MaxPotion.SetActive(false);
    }
    IEnumerator Run(float vremence)
    {
        TegIcon.SetActive(false);
        TrakaIcon.SetActive(false);
        // Moves the character onto the treadmill spot and points the gym camera at it before the
        // run animation plays.
        this.Character.transform.position = GymRun;
        this.Character.transform.rotation = Quaternion.Euler(GymRunRotation);
        CameraGym.transform.rotation = Quaternion.Euler(CameraGymRotatioRun);
        CameraGym.transform.position = CameraGymPositionRun;
        Managers.Level.addXp(7);
        Managers.Player.anim.Play("traka");
        Managers.Player.play.IncPlayValue();
        Managers.Player.sleep.value -= 30f;
        Managers.Player.sleep.slid.value -= 30f;
        Managers.Player.AutoSavePlayerPrefs();
        yield return new WaitForSeconds(vremence);
        Managers.Level.addXp(7);
        // The idle animation is restored only after the run's wait ends.
        Managers.Player.anim.Play("1_Idle");
    }
}
