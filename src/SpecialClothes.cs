/*
 * Lets the player preview and wear special outfits, each a ClothesSwap entry with a hat prefab, a
 * body texture and an optional second model. Awake reads from PlayerPrefs whether a special outfit
 * is worn and which entries are bought, then rebuilds the saved selection. NextItem and
 * PreviousItem cycle the index Number with wraparound, swap the preview on the shared materials
 * and under Glava and Vrat, and choose which Arrangement buttons show. Entry 0 acts as the default
 * outfit whose texture the reset methods restore, and every preview clears one child under
 * GlavaKape and GlavaNaocare.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ClothesSwap 
{
    public string Name;
    public int CoinNumber;
    public GameObject Hats;
    public Texture Clothes;
    public GameObject SecondModel;
    /// <summary>
    /// When true, SecondModel is spawned under Vrat alongside the hat.
    /// </summary>
    public bool treciModel;

    /// <summary>
    /// Filled by CheckBuyed; zero makes the cycling methods show the watch-to-unlock button instead
    /// of Select.
    /// </summary>
    public int Kupljeno;
}

public class SpecialClothes : MonoBehaviour 
{

    /// <summary>
    /// Set in Awake, so the last instance to wake is the one stored.
    /// </summary>
    public static SpecialClothes instance;
    public Material _material;
    public Material _fur;
    public Material _kapci;
    public Material _Odela;
    public Material _maske;
    public Texture furTexture;

    /// <summary>
    /// Hat and second-model instances spawned by this script, destroyed before each new preview.
    /// </summary>
    private GameObject _item;
    private GameObject _item2;

    public int selected;

    public GameObject GlavaKape;
    public GameObject GlavaNaocare;

    public List<ClothesSwap> SpecialList;

    public bool ChangeSpecial;
    /// <summary>
    /// Index of the entry being previewed; it wraps at both ends of SpecialList.
    /// </summary>
    public int Number = 0;

    public GameObject Glava;
    public GameObject Vrat;

    public bool ChangeSpecialBuyNow;

    public int SelectSpecial;
    public int DalJeSpecial;

    public void Awake()
    {
        // A key never saved reads as 0, so Awake then takes the default path and applies entry 0's
        // clothes.
        DalJeSpecial = PlayerPrefs.GetInt("SpecialBroj");
        instance = this;
        // CheckBuyed runs before InstantiateItem so Kupljeno is filled in; InstantiateItem does
        // nothing unless DalJeSpecial is 1.
        CheckBuyed();
        InstantiateItem();
        if(DalJeSpecial == 0)
        {
            _material.mainTexture = SpecialList[0].Clothes;
        }
        
    }

    public void InstantiateItem()
    {
        if (DalJeSpecial == 1)
        {
            // SelectedSpecial is used as an index with no range check, so the saved value must lie
            // within SpecialList.
            SelectSpecial = PlayerPrefs.GetInt("SelectedSpecial");

            if (SpecialList[SelectSpecial].treciModel == false)
            {
                _item = Instantiate(SpecialList[SelectSpecial].Hats, Glava.transform);
                // Fur and eyelid materials get furTexture and the suit and mask materials get
                // entry 0's clothes, replacing any textures left on them.
                _kapci.mainTexture = furTexture;
                _fur.mainTexture = furTexture;
                _Odela.mainTexture = SpecialList[0].Clothes;
                _maske.mainTexture = SpecialList[0].Clothes;
                _material.mainTexture = SpecialList[SelectSpecial].Clothes;

                // Only the first child of each slot is removed, so one object under each is
                // cleared.
                if (GlavaKape.transform.childCount > 0)
                {
                    Destroy(GlavaKape.transform.GetChild(0).gameObject);
                }
                if (GlavaNaocare.transform.childCount > 0)
                {
                    Destroy(GlavaNaocare.transform.GetChild(0).gameObject);
                }
            }
            else if (SpecialList[SelectSpecial].treciModel == true)
            {
                _item = Instantiate(SpecialList[SelectSpecial].Hats, Glava.transform);
                _material.mainTexture = SpecialList[SelectSpecial].Clothes;
                _item2 = Instantiate(SpecialList[SelectSpecial].SecondModel, Vrat.transform);

                _kapci.mainTexture = furTexture;
                _fur.mainTexture = furTexture;
                _Odela.mainTexture = SpecialList[0].Clothes;
                _maske.mainTexture = SpecialList[0].Clothes;
                if (GlavaKape.transform.childCount > 0)
                {
                    Destroy(GlavaKape.transform.GetChild(0).gameObject);
                }
                if (GlavaNaocare.transform.childCount > 0)
                {
                    Destroy(GlavaNaocare.transform.GetChild(0).gameObject);
                }
            }

        }
    }

    public void CheckBuyed()
    {
        // Reads the bought flag for every entry, keyed by the entry index as a string.
        for (int i = 0; i <= SpecialList.Count - 1; i++)
        {
            // A key never saved reads as 0, so that entry counts as not bought.
            SpecialList[i].Kupljeno = PlayerPrefs.GetInt(i.ToString());   
        }
    }

    /// <summary>
    /// Removes the first child under Glava and Vrat by hierarchy rather than through _item and
    /// _item2, then restores entry 0's texture and clears both change flags.
    /// </summary>
    public void VratiNaNulu()
    {
        if (Glava.transform.childCount > 0)
        {
            Destroy(Glava.transform.GetChild(0).gameObject);
        }
        if (Vrat.transform.childCount > 0)
        {
            Destroy(Vrat.transform.GetChild(0).gameObject);
        }
        _material.mainTexture = SpecialList[0].Clothes;
        ChangeSpecial = false;
        ChangeSpecialBuyNow = false;
    }

    public void VratiNaNuluSoba()
    {
        // With no special outfit worn, the preview is cleared and the Arrangement and Wardrobe
        // managers' VracajNormalno runs; otherwise the tracked preview is destroyed and the saved
        // selection rebuilt.
        if (DalJeSpecial == 0) 
        {
            Debug.Log("OVDEeeeePRODJESS");
            if (Glava.transform.childCount > 0)
            {
                Destroy(Glava.transform.GetChild(0).gameObject);
            }
            if (Vrat.transform.childCount > 0)
            {
                Destroy(Vrat.transform.GetChild(0).gameObject);
            }
            _material.mainTexture = SpecialList[0].Clothes;
            Managers.Arrangement.VracajNormalno();
            Managers.Wardrobe.VracajNormalno();
        }
        else
        {
            Debug.Log("IliOVDEeeeee");
            Destroy(_item);
            Destroy(_item2);
            InstantiateItem();
        }
    }



    public void NextItem()
    {
        Destroy(_item);
        Destroy(_item2);
        // Example: with four entries, Number 3 becomes 4, which is past Count - 1 and wraps to 0.
        Number += 1;
        _kapci.mainTexture = furTexture;
        _fur.mainTexture = furTexture;
        _Odela.mainTexture = SpecialList[0].Clothes;
        _maske.mainTexture = SpecialList[0].Clothes;
        if (Number > SpecialList.Count - 1)
        {
            Number = 0;
        }
        if (SpecialList[Number].treciModel == false)
        {
            _item = Instantiate(SpecialList[Number].Hats, Glava.transform);
            _material.mainTexture = SpecialList[Number].Clothes;
        }
        else if (SpecialList[Number].treciModel == true)
        {
            _item = Instantiate(SpecialList[Number].Hats, Glava.transform);
            _material.mainTexture = SpecialList[Number].Clothes;
            _item2 = Instantiate(SpecialList[Number].SecondModel, Vrat.transform);
        }

        Managers.Arrangement.arrangementPanel.SetActive(true);

        // Entry 0 always offers Select; other entries offer Select when bought and the
        // watch-to-unlock button when not, while Buy, Buy Now and the level display stay hidden in
        // every case.
        if (Number != 0)
        {
            if (SpecialList[Number].Kupljeno == 0)
            {
                Managers.Arrangement.buyButton.SetActive(false);
                Managers.Arrangement.levelUnlockDisplay.SetActive(false);
                Managers.Arrangement.BuyNowButton.SetActive(false);
                Managers.Arrangement.watchToUnlock.SetActive(true);
                Managers.Arrangement.SetDisplayText(SpecialList[Number].Name, SpecialList[Number].CoinNumber, 1);
                Managers.Arrangement.selectButton.SetActive(false);
            }
            else
            {
                Managers.Arrangement.buyButton.SetActive(false);
                Managers.Arrangement.levelUnlockDisplay.SetActive(false);
                Managers.Arrangement.BuyNowButton.SetActive(false);
                Managers.Arrangement.watchToUnlock.SetActive(false);
                Managers.Arrangement.SetDisplayText(SpecialList[Number].Name, SpecialList[Number].CoinNumber, 1);
                Managers.Arrangement.selectButton.SetActive(true);
            }

        }
        else if (Number == 0)
        {
            Debug.Log("Ovde111");
            Managers.Arrangement.buyButton.SetActive(false);
            Managers.Arrangement.levelUnlockDisplay.SetActive(false);
            Managers.Arrangement.BuyNowButton.SetActive(false);
            Managers.Arrangement.watchToUnlock.SetActive(false);
            Managers.Arrangement.selectButton.SetActive(true);
            Managers.Arrangement.SetDisplayText(SpecialList[Number].Name, SpecialList[Number].CoinNumber, 1);
        }

        // The arrow animation restarts only when the alternate state is not already current on
        // layer 0.
        if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica2"))
        {
            Managers.Player.anim.Play("PresvlacenjeStrelica");
        }

        // Marks a preview as active; VratiNaNulu and ChangeSpecialIconFalse clear it again.
        ChangeSpecialBuyNow = true;
        UnistiKape();
        UnistiNaocare();
    }

    public void PreviousItem()
    {
        _kapci.mainTexture = furTexture;
        _fur.mainTexture = furTexture;
        _Odela.mainTexture = SpecialList[0].Clothes;
        _maske.mainTexture = SpecialList[0].Clothes;

        Destroy(_item);
        Destroy(_item2);
        // Example: Number 0 becomes -1 and wraps to Count - 1, the last entry.
        Number -= 1;
        if (Number < 0)
        {
            Number = SpecialList.Count - 1;
        }
        if (SpecialList[Number].treciModel == false)
        {
            _item = Instantiate(SpecialList[Number].Hats, Glava.transform);
            _material.mainTexture = SpecialList[Number].Clothes;
            UnistiKape();
            UnistiNaocare();
        }
        else if (SpecialList[Number].treciModel == true)
        {
            _item = Instantiate(SpecialList[Number].Hats, Glava.transform);
            _material.mainTexture = SpecialList[Number].Clothes;
            _item2 = Instantiate(SpecialList[Number].SecondModel, Vrat.transform);
            UnistiKape();
            UnistiNaocare();
        }

        Managers.Arrangement.arrangementPanel.SetActive(true);

        if (Number != 0)
        {
            if (SpecialList[Number].Kupljeno == 0)
            {
                Managers.Arrangement.buyButton.SetActive(false);
                Managers.Arrangement.levelUnlockDisplay.SetActive(false);
                Managers.Arrangement.BuyNowButton.SetActive(false);
                Managers.Arrangement.watchToUnlock.SetActive(true);
                Managers.Arrangement.SetDisplayText(SpecialList[Number].Name, SpecialList[Number].CoinNumber, 1);
                Managers.Arrangement.selectButton.SetActive(false);
            }
            else
            {
                Managers.Arrangement.buyButton.SetActive(false);
                Managers.Arrangement.levelUnlockDisplay.SetActive(false);
                Managers.Arrangement.BuyNowButton.SetActive(false);
                Managers.Arrangement.watchToUnlock.SetActive(false);
                Managers.Arrangement.SetDisplayText(SpecialList[Number].Name, SpecialList[Number].CoinNumber, 1);
                Managers.Arrangement.selectButton.SetActive(true);
            }

        }
        else if (Number == 0)
        {
            Debug.Log("Ovde111");
            Managers.Arrangement.buyButton.SetActive(false);
            Managers.Arrangement.levelUnlockDisplay.SetActive(false);
            Managers.Arrangement.BuyNowButton.SetActive(false);
            Managers.Arrangement.watchToUnlock.SetActive(false);
            Managers.Arrangement.selectButton.SetActive(true);
            Managers.Arrangement.SetDisplayText(SpecialList[Number].Name, SpecialList[Number].CoinNumber, 1);
        }

        if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica2"))
        {
            Managers.Player.anim.Play("PresvlacenjeStrelica");
        }

        ChangeSpecialBuyNow = true;
        UnistiKape();
        UnistiNaocare();
    }

    public void ChangeSpecialIcon()
    {

        // Both flags are set before CallNextItem runs, so they are already true during that call.
        ChangeSpecial = true;
        ChangeSpecialBuyNow = true;

        UnistiKape();
        UnistiNaocare();

        Managers.Arrangement.CallNextItem();

        if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica2"))
        {
            Managers.Player.anim.Play("PresvlacenjeStrelica");
        }
    }

    public void ChangeSpecialIconFalse()
    {

        ChangeSpecial = false;
        ChangeSpecialBuyNow = false;
    }

    /// <summary>
    /// Unity defers Destroy to the end of the frame, so repeat calls in one frame target the same
    /// first child, not a second one.
    /// </summary>
    public void UnistiKape()
    {
        if (GlavaKape.transform.childCount > 0)
        {
            Destroy(GlavaKape.transform.GetChild(0).gameObject);
        }
    }
    /// <summary>
    /// Same rule as UnistiKape, applied to the glasses slot.
    /// </summary>
    public void UnistiNaocare()
    {
        if (GlavaNaocare.transform.childCount > 0)
        {
            Destroy(GlavaNaocare.transform.GetChild(0).gameObject);
        }
    }


}
