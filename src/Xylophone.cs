/*
 * Opens and closes a xylophone mode. GoXyl calls adsUnity.ShowInterstitial and HideBanner, moves
 * Ksilofonce to GoOut and runs Xyli. Xyli plays the entry animations, shows the xylophone and
 * hides room controls. Quit reverses this and returns Ksilofonce to LivingPosition; Escape runs
 * Quit 0.3 s later. touchFoot reads IsOpenXyl to block kicks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Xylophone : MonoBehaviour
{
    public GameObject PlayerUI;
    public GameObject KsilofonObject;
    public GameObject KsilBack;
    /// <summary>
    /// Static, so every Xylophone shares one value and other scripts read it without a reference;
    /// Start resets it to false.
    /// </summary>
    public static bool IsOpenXyl;
    public GameObject Ksilofonce;
    public Vector3 LivingPosition;
    public Vector3 GoOut;
    // Start is called before the first frame update
    void Start()
    {
        IsOpenXyl = false;
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only on the frame of the press, so one press starts one Exit.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (IsOpenXyl)
            {
                StartCoroutine(Exit(0));
            }
        }

        // Re-hides these controls every frame while open, so anything that turns them back on is
        // undone on the next Update.
        if (IsOpenXyl)
        {
            Managers.Room.Volume.SetActive(false);
            Managers.Room.ArrangeIcon.SetActive(false);
            Managers.Room.Play.SetActive(false);
            Managers.Room.Guitar.SetActive(false);
            PlayerUI.SetActive(false);
        }

    }
   public void GoXyl()
    {
        adsUnity.ShowInterstitial("KsilofonOpenLok");
        adsUnity.HideBanner();
        Managers.Room.Klik();
        // Ksilofonce stays at GoOut for the whole session; only Quit brings it back.
        Ksilofonce.transform.position = GoOut;
        StartCoroutine(Xyli(0.1f));
        Managers.Room.Gift.SetActive(false);
    }

    IEnumerator Xyli(float Vreme)
    {
        // Set before the waits, so Update and touchFoot treat the mode as open during the 0.5 s of
        // entry animation.
        IsOpenXyl = true;
        yield return new WaitForSeconds(0.2f);
        Managers.Player.anim.Play("ksilofon");
        yield return new WaitForSeconds(0.3f);
        Managers.Player.anim.Play("ksilofon ajdl");
        KsilBack.SetActive(true);
        KsilofonObject.SetActive(true);
        PlayerUI.SetActive(false);
        Managers.Room.Volume.SetActive(false);
        Managers.Room.ArrangeIcon.SetActive(false);
        Managers.Room.WarderobeIcon.SetActive(false);
        Managers.Room.Play.SetActive(false);
        Managers.Room.Guitar.SetActive(false);
    }

    public void Quit()
    {
        adsUnity.ShowBanner();
        IsOpenXyl = false;
        Managers.Player.anim.Play("ksilofon odlazi");
        KsilofonObject.SetActive(false);
        KsilBack.SetActive(false);
        Managers.Room.Volume.SetActive(true);
        Managers.Room.ArrangeIcon.SetActive(true);
        Managers.Room.WarderobeIcon.SetActive(true);
        Managers.Room.Play.SetActive(true);
        Managers.Room.Guitar.SetActive(true);
        PlayerUI.SetActive(true);
        Ksilofonce.transform.position = LivingPosition;
    }

    IEnumerator Exit(float time)
    {
        yield return new WaitForSeconds(0.3f);
        Quit();
    }
}
