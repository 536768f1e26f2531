/*
 * Switches wardrobe mode and cycles eye textures, as a manager started through Startup. Startup
 * takes the eye item list from Managers.Database. Both directions of WardrobeMode swap the
 * wardrobe canvas and exit button against the normal UI. Leaving also asks each
 * "wardrobe-container" InstantiateItems to instantiate and save its selected item. JebiSe plays
 * "klikGarderoba" and enters the mode 1 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WardrobeMenager : MonoBehaviour, IGameManager
{
    public GameObject WardrobeCanvas;
    public GameObject ExitWardrobeMode;
    public GameObject PlayerUI;
    public GameObject EnterArrangementMode;
    public GameObject EnterWardrobeMode;
    public GameObject MiniGames;
    public GameObject Guitar;
    public GameObject ArrangementPanel;
    public GameObject Napitci;
    public Animator WarderobeAnim;
    public Material leftEye;
    public Material rightEye;

    public bool isActiveWarderobe;

    public ManagerStatus status { get; private set; }
    private List<Item> _eyesList;
    /// <summary>
    /// Index into _eyesList of the eyes shown. It is -1 until the first CicleEyes call, so that
    /// call shows item 0.
    /// </summary>
    private int _eyesCNT;
    /// <summary>
    /// Refreshed from _eyesList.Count only in WardrobeMode. Before any WardrobeMode call it is 0,
    /// so CicleEyes resets the index to 0, and an empty list throws when indexed.
    /// </summary>
    private int _eyesCNTMax;

    public void Startup()
    {
        _eyesList = Managers.Database.eyesList;
        _eyesCNT = -1;
        status = ManagerStatus.Started;
    }
    /// <summary>
    /// On regaining focus during wardrobe mode, re-hides four of the normal UI elements that
    /// WardrobeMode(true) hides.
    /// </summary>
    public void OnApplicationFocus(bool focus)
    {
        if (focus)
        {
            if (isActiveWarderobe)
            {
                EnterWardrobeMode.SetActive(false);
                Guitar.SetActive(false);
                MiniGames.SetActive(false);
                PlayerUI.SetActive(false);
            }

        }
    }

    /// <summary>
    /// Hides Managers.Arrangement.watchToUnlock and runs the same apply-and-save pass over the
    /// containers as leaving wardrobe mode, without changing which UI is shown.
    /// </summary>
    public void VracajNormalno()
    {
        Managers.Arrangement.watchToUnlock.SetActive(false);
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("wardrobe-container");
        for (int i = 0; i < gos.Length; i++)
        {
            InstantiateItems itemTemp = gos[i].GetComponent<InstantiateItems>();
            if (itemTemp != null)
            {
                itemTemp.InstantiateSelectedItem();
                itemTemp.SaveItemsUsed();
            }
        }
    }

    public void WardrobeMode(bool isActive)
    {
        isActiveWarderobe = isActive;
        Managers.Room.Guitar.SetActive(false);
        _eyesCNTMax = _eyesList.Count;
        if (isActive)
        {
            // In the bedroom this returns after only setting isActiveWarderobe and hiding
            // Managers.Room.Guitar, so none of the canvas switching below happens.
            if (Managers.Room.BedRoom.activeInHierarchy) return;
            else
            {
                GameObject[] gos;
                gos = GameObject.FindGameObjectsWithTag("wardrobe-container");
            }

        }
        else
        {
            ArrangementPanel.SetActive(false);
            GameObject[] gos;
            gos = GameObject.FindGameObjectsWithTag("wardrobe-container");
            for (int i = 0; i < gos.Length; i++)
            {
                InstantiateItems itemTemp = gos[i].GetComponent<InstantiateItems>();
                if (itemTemp != null)
                {
                    itemTemp.InstantiateSelectedItem();
                    itemTemp.SaveItemsUsed();
                }
            }
            // A Buyed value of 1 makes leaving play "19_Odeca_prom" once; clearing it keeps the
            // next exit from replaying it.
            if (Managers.Arrangement.Buyed == 1)
            {
                Managers.Player.anim.Play("19_Odeca_prom");
                Managers.Arrangement.Buyed = 0;
            }
        }
        // Wardrobe elements take isActive and the normal UI takes its opposite, so one call swaps
        // the two sets.
        WardrobeCanvas.SetActive(isActive);
        ExitWardrobeMode.SetActive(isActive);
        PlayerUI.SetActive(!isActive);
        EnterArrangementMode.SetActive(!isActive);
        Napitci.SetActive(!isActive);
        EnterWardrobeMode.SetActive(!isActive);
        MiniGames.SetActive(!isActive);
        Guitar.SetActive(!isActive);
        if (isActive)
            Managers.Room.Gift.SetActive(false);
    }

    public void CicleEyes()
    {
        // With three eyes the index runs -1, 0, 1, 2, 0, and so on; the wrap happens before the
        // index could pass the last item.
        if (_eyesCNT < _eyesCNTMax - 1)
        {
            _eyesCNT++;
        }
        else
        {
            _eyesCNT = 0;
        }
        // The item's "right" texture goes on leftEye and "left" on rightEye. Resources.Load
        // returns null for a missing path, leaving the material without a texture.
        leftEye.mainTexture = Resources.Load("Textures/wardrobe/eyes/" + _eyesList[_eyesCNT].ID + "/right", typeof(Texture)) as Texture;
        rightEye.mainTexture = Resources.Load("Textures/wardrobe/eyes/" + _eyesList[_eyesCNT].ID + "/left", typeof(Texture)) as Texture;
    }

    public void JebiSe()
    {
        StartCoroutine(Waith1(1f));
    }

    public IEnumerator Waith1(float Time)
    {
        WarderobeAnim.Play("klikGarderoba");
        // The 1 s wait lets "klikGarderoba" play before the wardrobe UI replaces the normal one.
        yield return new WaitForSeconds(1f);
        WardrobeMode(true);
    }

}
