/*
 * Opens and closes the shop overlay. OpenShop shows it only when wc.numberTwo is false, the
 * PlayerPrefs key "ImaProdaja" (default "Da") equals "Da", and the Easter room is inactive. It
 * then hides the banner, disables the touch colliders and buttons, and shows the coin or diamond
 * tab given by DiamondsSwitch. Close reverses those steps after 0.1 seconds and re-enters
 * whichever room is active, while UpaliIkonice brings the main buttons back at 0.2 seconds. The
 * tab methods switch panels and record the chosen tab in DiamondsSwitch.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

public class Ui : MonoBehaviour
{
    /// <summary>
    /// Static, so the last tab survives closing the shop: 0 shows coins and 1 shows diamonds.
    /// GoToCoins and GoToDiamonds set it to the tab they show.
    /// </summary>
    public static int DiamondsSwitch;

    public AudioMixer mixer;

    public GameObject ShopPanelMain;
    public GameObject BuyCoinsPanel;
    public GameObject SettingsButton;
    public GameObject Icons;

    public GameObject OpenBuyCoinsPanel;
    public GameObject Rooms;

    public static bool OpenPanel;
    public bool freecoinsbool;
    public bool buycoinspanelbool;

    void Start()
    {
        OpenPanel = false;
        freecoinsbool = false;
        buycoinspanelbool = false;
    }

    public void OpenShop()
    {

        // Nothing happens while wc.numberTwo is set: no sound plays and no state changes.
        if (!Managers.Player.wc.numberTwo)
        {
            // A missing key counts as "Da", so the shop is available by default.
            string ne = PlayerPrefs.GetString("ImaProdaja", "Da");
            if (ne.Equals("Da"))
            {
                if (!Managers.Room.easterRoom.activeInHierarchy)
                {
                    Managers.Player.anim.Play("Arrangment");

                    Managers.Room.GlobalAudioSource.clip = Managers.Room.Boing;
                    Managers.Room.GlobalAudioSource.Play();

                    if (DiamondsSwitch == 0)
                    {
                        Managers.Room.CoinPanle.SetActive(true);
                        Managers.Room.DiamondPanel.SetActive(false);
                    }
                    else
                    {
                        Managers.Room.CoinPanle.SetActive(false);
                        Managers.Room.DiamondPanel.SetActive(true);
                    }

                    adsUnity.HideBanner();
                    freecoinsbool = true;

                    // This static flag stays true until Close clears it.
                    OpenPanel = true;

                    Managers.Room.headCollider.SetActive(false);
                    Managers.Room.eatCollider.SetActive(false);
                    Managers.Room.playCollider.SetActive(false);
                    Managers.Room.footCollider.SetActive(false);

                    Managers.Room.ButonsMain.SetActive(false);
                    SettingsButton.SetActive(false);

                    Managers.Room.ShopPanel.SetActive(true);
                }
            }
        }
    }

    public void CloseMain()
    {
        StartCoroutine(Close(0.01f));
    }

    public void CloseBUYfree()
    {
        // Only this path shows the banner again; CloseMain on its own leaves it hidden.
        adsUnity.ShowBanner();
        CloseMain();
    }

    IEnumerator UpaliIkonice()
    {
        yield return new WaitForSeconds(0.2f);

        // The buttons stay hidden if the dressing screen or arrangement mode became active in the
        // meantime. Idle is skipped in the bedroom so the pose set by Close is kept.
        if (!Managers.Room.Presvlacenje1.activeInHierarchy && !Managers.Arrangement.isActiveArrangment)
        {
            Managers.Room.ButonsMain.SetActive(true);
            if (!Managers.Room.BedRoom.activeInHierarchy)
            {
                Managers.Player.anim.Play("Idle");
            }
        }
    }

    IEnumerator Close(float Time)
    {
        Managers.Room.GlobalAudioSource.clip = Managers.Room.Boing;
        Managers.Room.GlobalAudioSource.Play();

        // UpaliIkonice runs alongside this coroutine and fires 0.2 seconds from now, about 0.1
        // seconds after the shop panel is hidden below.
        StartCoroutine("UpaliIkonice");

        yield return new WaitForSeconds(0.1f);
        freecoinsbool = false;
        buycoinspanelbool = false;

        OpenPanel = false;

        Managers.Room.headCollider.SetActive(true);
        Managers.Room.eatCollider.SetActive(true);
        Managers.Room.playCollider.SetActive(true);
        Managers.Room.footCollider.SetActive(true);
        SettingsButton.SetActive(true);

        Managers.Room.ShopPanel.SetActive(false);

        // Rooms are checked in this order, and the first active one is re-entered. While
        // BuyNowPanel is active, no room is re-entered, except Presvlacenje1, which has no such
        // check.
        if (Managers.Room.BedRoom.activeInHierarchy)
        {
            if (Managers.Player.isAwake)
            {
                Managers.Player.anim.Play("SpavacaIdleBudan");
            }
            else
            {
                Managers.Player.anim.Play("SpavaSoba");
            }

            if (!Managers.Arrangement.BuyNowPanel.activeInHierarchy)
            {
                Managers.Room.goToBedRoom();
            }
        }
        else if (Managers.Room.livingRoom.activeInHierarchy)
        {
            if (!Managers.Arrangement.BuyNowPanel.activeInHierarchy)
            {
                Debug.Log("vUCEudNEVNU");
                Managers.Room.goToLivingRoom();
            }
        }
        else if (Managers.Room.Kitchen.activeInHierarchy)
        {
            if (!Managers.Arrangement.BuyNowPanel.activeInHierarchy)
            {
                Managers.Room.goToKitchen();
            }
        }
        else if (Managers.Room.WC.activeInHierarchy)
        {
            if (!Managers.Arrangement.BuyNowPanel.activeInHierarchy)
            {
                Managers.Room.goToWC();
            }
        }
        else if (Managers.Room.Presvlacenje1.activeInHierarchy)
        { 
                Managers.Room.goToPresvlacenje();
         }

    }
   
    public void SwitchPanels1()
    {
        // Cycles 0 to 1 and back to 0: from 1 the increment gives 2, which wraps to 0.
        DiamondsSwitch++;
        if (DiamondsSwitch > 1)
        {
            DiamondsSwitch = 0;
        }

        if (DiamondsSwitch == 0)
        {
            Managers.Room.CoinPanle.SetActive(true);
            Managers.Room.DiamondPanel.SetActive(false);
        }
        else
        {
            Managers.Room.CoinPanle.SetActive(false);
            Managers.Room.DiamondPanel.SetActive(true);
        }
    }

    public void GoToDiamonds()
    {
        // Unlike SwitchPanels1, this sets the tab directly, so repeated presses keep diamonds
        // shown.
        DiamondsSwitch = 1;
        Managers.Room.CoinPanle.SetActive(false);
        Managers.Room.DiamondPanel.SetActive(true);
    }

    public void GoToCoins()
    {
        DiamondsSwitch = 0;
        Managers.Room.CoinPanle.SetActive(true);
        Managers.Room.DiamondPanel.SetActive(false);
    }
}
