/*
 * Drives the item-arrangement and wardrobe shop screen: it shows the browsed item's title, price
 * and unlock level, unlocks items with coins, diamonds or a reward video, and switches the room
 * between its normal view and arrangement mode. Browsing, buying and selecting go through the last
 * used InstantiateItems container, or through the SpecialClothes list while
 * SpecialClothes.instance.ChangeSpecialBuyNow is set. The coin and diamond purchase paths write a
 * PlayerPrefs flag of 1 for the item, play ImaPare, start the Upali particle burst and call
 * SelectItem. Prices and level checks read _itemPrice and _itemUnlockLevel, so SetDisplayText has
 * to have run for the browsed item first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using System.Collections;
using System.Collections.Generic;



public class ArrangementManager : MonoBehaviour, IGameManager
{
    public GameObject GledajVideo;
    /// <summary>
    /// The name of this image's sprite picks the currency: a sprite named "coin" makes OpenBuyNow
    /// and BuyItem price and charge in coins, and any other name makes them use diamonds.
    /// </summary>
    public Image Coin;
    /// <summary>
    /// OpenBuyNow copies one of these two sprites onto BuyNowCoin so the Buy Now panel shows the
    /// same currency that Coin picked.
    /// </summary>
    public Sprite CoinSlika;
    public Sprite DijamantSlika;
    public Image BuyNowCoin;

    public AudioClip Select;
    /// <summary>
    /// Each play in this class first sets the clip and then calls Play, so starting a new sound
    /// restarts the source and cuts off whatever clip it was playing.
    /// </summary>
    public AudioSource Global;
    /// <summary>
    /// ImaPare plays after a successful unlock and NemaPare after a refused one.
    /// </summary>
    public AudioClip ImaPare;
    public AudioClip NemaPare;

    public AudioClip Next;

    /// <summary>
    /// Hidden while arrangement mode is on and shown again when it ends.
    /// </summary>
    public GameObject SpavacaCanvas;

    /// <summary>
    /// Upali turns its emission on for two seconds after an unlock.
    /// </summary>
    public ParticleSystem KupioEffekt;

    /// <summary>
    /// SetDisplayText fills these three texts for the item being browsed.
    /// </summary>
    public Text itemTitle;
    public Text itemUnlockLevelText;
    public Text itemPriceText;

    /// <summary>
    /// After an unlock the purchase methods hide buyButton and levelUnlockDisplay and show
    /// selectButton, so the same slot switches from buying to selecting.
    /// </summary>
    public GameObject buyButton;
    public GameObject selectButton;
    public GameObject watchToUnlock;
    public GameObject levelUnlockDisplay;
    public GameObject lockImage;
    public GameObject arrangementPanel;
    public GameObject enterArrangementButton;
    public GameObject kada;
    public GameObject lavabo;
    public GameObject exitArrangementButton;
    public GameObject playerUI;
    public GameObject shower;
    public GameObject foodCanvas;


    public GameObject EnterWardrobeMode;
    public GameObject character;
    public GameObject Sapun;
    public GameObject Hrana1;
    public GameObject Hrana2;
    public GameObject Hrana3;
    public GameObject NAPITCI;
    public GameObject Prekidac;



    int CEnaNova;
    /// <summary>
    /// Set to 1 after a successful unlock and to 0 after a refused one. Startup also resets it to
    /// 0.
    /// </summary>
    public int Buyed;
    bool IdeEfekt = false;
    /// <summary>
    /// IconClick plays the "klikCetka" state on this animator when arrangement mode is entered.
    /// </summary>
    public Animator ArangmentIcon;

    /// <summary>
    /// Holds the last value passed to ArrangementMode.
    /// </summary>
    public bool isActiveArrangment = false;
    public GameObject Character;

    public GameObject Guitar;
    public GameObject MiniGames;

    /// <summary>
    /// Base price saved by SetDisplayText. OpenBuyNow scales it for a coin item that is bought
    /// before its unlock level. It is kept apart from _itemPrice so that repeated Buy Now openings
    /// all start from the same base.
    /// </summary>
    int MoneyZaGore;

    /// <summary>
    /// Coin unlock panel. watchtounlock opens it when no reward video is ready, and BuyItemCoins
    /// and ZoviPanel3 close it.
    /// </summary>
    public GameObject BuyforCoins;

    /// <summary>
    /// While this panel is active, BuyItem and BuyItem1 accept a purchase even when the player's
    /// level is below the unlock level.
    /// </summary>
    public GameObject BuyNowPanel;
    public GameObject BuyNowButton;

    //General
    [HideInInspector]
    public InstantiateItems _lastInstanciateItemsUsed;
    [HideInInspector]
    public GameObject _displayCanvas;
    /// <summary>
    /// Read from Managers.Room.currentArrangementCanvas on each ArrangementMode call, so it always
    /// matches the room that is current at that moment.
    /// </summary>
    GameObject _houseArrangementCanvas;

    /// <summary>
    /// SetDisplayText sets both of these. OpenBuyNow may then overwrite _itemPrice with a Buy Now
    /// price, and every later purchase charges whatever value it holds.
    /// </summary>
    int _itemUnlockLevel;
    int _itemPrice;

    /// <summary>
    /// ZoviPanel2 shows this panel after a video unlock, and OkPanel2 hides it.
    /// </summary>
    public GameObject watchedPanel;
    /// <summary>
    /// TekstLevel shows the unlock level, PareText shows the Buy Now price and PareText2 shows the
    /// price on the coin unlock panel.
    /// </summary>
    public Text TekstLevel;
    public Text PareText;
    public Text PareText2;
    public GameObject LivingRoomIkonice;
    public GameObject CetkaSpavaca;
    public GameObject CetkaWc;
    /// <summary>
    /// Set to Started by Startup.
    /// </summary>
    public ManagerStatus status { get; private set; }

    /// <summary>
    /// Clears the purchase flag and reports the manager as started.
    /// </summary>
    public void Startup()
    {
        Buyed = 0;
        status = ManagerStatus.Started;
    }

    /// <summary>
    /// Swaps the Buy Now button for its panel, plays the Boing clip from the room manager, and
    /// fills in the unlock level and a price. A coin item gets a price that grows with the gap
    /// between the unlock level and the player's level. A diamond item gets a fixed price taken
    /// from a table keyed by the container's JSONLevel1 category and its current item index.
    /// </summary>
    public void OpenBuyNow()
    {
        BuyNowButton.SetActive(false);
        BuyNowPanel.SetActive(true);
        Managers.Room.GlobalAudioSource.clip = Managers.Room.Boing;

        Managers.Room.GlobalAudioSource.Play();

        TekstLevel.text = _itemUnlockLevel.ToString();

        if (Coin.sprite.name.Equals("coin"))
        {
            // Integer arithmetic, multiplied before it is divided. With unlock level 10, player
            // level 6 and base 100, this gives 4*100/4 + 100 = 200. When the player has already
            // reached the unlock level, the difference is zero or negative, so the price is at
            // most the base.
            _itemPrice = (_itemUnlockLevel - Managers.Level.level) * MoneyZaGore / 4 + MoneyZaGore;
            PareText.text = _itemPrice.ToString();
            BuyNowCoin.sprite = CoinSlika;
        }

        else
        {
            // Only the listed category and index pairs set a diamond price. For any other pair,
            // _itemPrice keeps the value from SetDisplayText and PareText keeps its previous text.
            BuyNowCoin.sprite = DijamantSlika;

            Debug.Log(_lastInstanciateItemsUsed.JSONLevel1 + "StaKliknuto" + _lastInstanciateItemsUsed._currentItem);

            if (_lastInstanciateItemsUsed.JSONLevel1.Equals("clothes"))
            {
                if (_lastInstanciateItemsUsed._currentItem == 7)
                {

                    _itemPrice = 200;
                    PareText.text = _itemPrice.ToString();
                }

                else if (_lastInstanciateItemsUsed._currentItem == 11)
                {

                    _itemPrice = 220;
                    PareText.text = _itemPrice.ToString();
                }
            }

            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("fur"))
            {
                if (_lastInstanciateItemsUsed._currentItem == 6)
                {

                    _itemPrice = 150;
                    PareText.text = _itemPrice.ToString();
                }

                else if (_lastInstanciateItemsUsed._currentItem == 7)
                {

                    _itemPrice = 180;
                    PareText.text = _itemPrice.ToString();
                }
                else if (_lastInstanciateItemsUsed._currentItem == 8)
                {

                    _itemPrice = 260;
                    PareText.text = _itemPrice.ToString();
                }
            }

            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("hats"))
            {
                if (_lastInstanciateItemsUsed._currentItem == 9)
                {

                    _itemPrice = 200;
                    PareText.text = _itemPrice.ToString();
                }

                else if (_lastInstanciateItemsUsed._currentItem == 5)
                {

                    _itemPrice = 400;
                    PareText.text = _itemPrice.ToString();
                }
            }

            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("glasses"))
            {
                if (_lastInstanciateItemsUsed._currentItem == 6)
                {

                    _itemPrice = 300;
                    PareText.text = _itemPrice.ToString();
                }
            }

            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("tv"))
            {
                Debug.Log("Konzolaaaaa");

                if (_lastInstanciateItemsUsed._currentItem == 4)
                {

                    _itemPrice = 700;
                    PareText.text = _itemPrice.ToString();
                }
            }

            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("picture"))
            {
                Debug.Log("Konzolaaaaa");

                if (_lastInstanciateItemsUsed._currentItem == 5)
                {

                    _itemPrice = 200;
                    PareText.text = _itemPrice.ToString();
                }
            }

            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("carpet"))
            {
                if (_lastInstanciateItemsUsed._currentItem == 4)
                {

                    _itemPrice = 100;
                    PareText.text = _itemPrice.ToString();
                }
            }

            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("fridge1"))
            {
                if (_lastInstanciateItemsUsed._currentItem == 5)
                {

                    _itemPrice = 520;
                    PareText.text = _itemPrice.ToString();
                }
            }

            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("fridge2"))
            {
                if (_lastInstanciateItemsUsed._currentItem == 5)
                {

                    _itemPrice = 500;
                    PareText.text = _itemPrice.ToString();

                }
            }

            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("table"))
            {
                if (_lastInstanciateItemsUsed._currentItem == 5)
                {

                    _itemPrice = 900;
                    PareText.text = _itemPrice.ToString();
                }
            }

            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("toilet"))
            {
                if (_lastInstanciateItemsUsed._currentItem == 3)
                {

                    _itemPrice = 70;
                    PareText.text = _itemPrice.ToString();
                }
            }

            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("tile"))
            {
                if (_lastInstanciateItemsUsed._currentItem == 5)
                {

                    _itemPrice = 800;
                    PareText.text = _itemPrice.ToString();
                }
            }

            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("curtain"))
            {
                if (_lastInstanciateItemsUsed._currentItem == 3)
                {

                    _itemPrice = 900;
                    PareText.text = _itemPrice.ToString();
                }
            }


            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("plocke"))
            {
                if (_lastInstanciateItemsUsed._currentItem == 4)
                {

                    _itemPrice = 286;
                    PareText.text = _itemPrice.ToString();
                }
            }

            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("carpetwc"))
            {
                if (_lastInstanciateItemsUsed._currentItem == 4)
                {

                    _itemPrice = 130;
                    PareText.text = _itemPrice.ToString();
                }
            }

            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("wallspavaca"))
            {
                if (_lastInstanciateItemsUsed._currentItem == 4)
                {

                    _itemPrice = 80;
                    PareText.text = _itemPrice.ToString();
                }
            }

            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("bedclothes"))
            {
                if (_lastInstanciateItemsUsed._currentItem == 4)
                {

                    _itemPrice = 550;
                    PareText.text = _itemPrice.ToString();
                }
            }

            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("posteljina"))
            {
                if (_lastInstanciateItemsUsed._currentItem == 3)
                {

                    _itemPrice = 170;
                    PareText.text = _itemPrice.ToString();
                }
            }

            else if (_lastInstanciateItemsUsed.JSONLevel1.Equals("wallpictures"))
            {
                if (_lastInstanciateItemsUsed._currentItem == 4)
                {

                    _itemPrice = 150;
                    PareText.text = _itemPrice.ToString();
                }
            }
        }
    }

    /// <summary>
    /// Shows the coin unlock panel with the unlock level and the current _itemPrice, which is still
    /// a Buy Now price if OpenBuyNow ran for this item.
    /// </summary>
    public void OpenBuyforCoins()
    {
        BuyforCoins.SetActive(true);
        TekstLevel.text = _itemUnlockLevel.ToString();
        PareText2.text = _itemPrice.ToString();
    }

    /// <summary>
    /// Plays the Boing clip and puts the Buy Now button back in place of its panel.
    /// </summary>
    public void Close()
    {
        Managers.Room.GlobalAudioSource.clip = Managers.Room.Boing;

        Managers.Room.GlobalAudioSource.Play();

        BuyNowPanel.SetActive(false);
        BuyNowButton.SetActive(true);
    }

    /// <summary>
    /// Hides the coin unlock panel without changing the price or the purchase flag.
    /// </summary>
    public void CloseCoinstoUnlock()
    {
        BuyforCoins.SetActive(false);
    }

    /// <summary>
    /// The reward tag passed to the video is "Kupljeno2" for an ordinary item and "Kupljeno3" while
    /// a special outfit is browsed. Without a reward video loaded, the coin unlock panel opens instead.
    /// </summary>
    public void watchtounlock()
    {
        if (SpecialClothes.instance.ChangeSpecialBuyNow == false)
        {

            if (adsUnity.IMA_rewardVideo)
            {
                adsUnity.ShowRewardVide0("Kupljeno2");
                Debug.Log("Otvorio video");
            }

            else
            {
                OpenBuyforCoins();
                Debug.Log("Otvorio panel za coinse");
            }
        }

        else
        {
            if (adsUnity.IMA_rewardVideo)
            {
                adsUnity.ShowRewardVide0("Kupljeno3");
                Debug.Log("SpecialOpen");
            }
            else
            {
                OpenBuyforCoins();
                Debug.Log("SpecialOpen");
            }
        }
    }

    /// <summary>
    /// Stores the price twice: _itemPrice is the value that gets charged and MoneyZaGore is the
    /// base for Buy Now scaling. The lock image appears only while the player's level is below the
    /// unlock level. For example, level 5 with unlock level 8 shows the lock, and level 8 hides it.
    /// </summary>
    public void SetDisplayText(string _title, int _price, int _unlockLevel)
    {
        _itemPrice = _price;
        MoneyZaGore = _price;
        itemPriceText.text = _price.ToString();
        _itemUnlockLevel = _unlockLevel;
        if (Managers.Level.level >= _itemUnlockLevel)
        {
            lockImage.SetActive(false);
        }

        else
        {
            lockImage.SetActive(true);
        }

        itemTitle.text = _title;
        itemUnlockLevelText.text = _unlockLevel.ToString();
    }

    public void CallNextItem()
    {

        // Ordinary items play the Next clip and then advance the container. Special outfits are
        // advanced by SpecialClothes, and no clip plays here.
        if (SpecialClothes.instance.ChangeSpecialBuyNow == false)
        {


            Debug.Log("Ordinary");
            NextItem_func();
            _lastInstanciateItemsUsed.NextItem();
        }

        else
        {
            Debug.Log("nextMoveSpecial");
            SpecialClothes.instance.NextItem();
        }
    }


    /// <summary>
    /// Steps back the same way CallNextItem steps forward. The ordinary path plays the same Next
    /// clip before moving.
    /// </summary>
    public void CallPreviousItem()
    {

        if (SpecialClothes.instance.ChangeSpecialBuyNow == false)
        {
            NextItem_func();
            _lastInstanciateItemsUsed.PreviousItem();
        }

        else
        {
            SpecialClothes.instance.PreviousItem();
        }
    }

    /// <summary>
    /// Marks the current ordinary item as bought in PlayerPrefs and on the container, selects it,
    /// and only then requests the reward video tagged "Kupljeno2".
    /// </summary>
    public void StringZaReklame2()
    {
        PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
        _lastInstanciateItemsUsed.isItemBought(true);
        SelectItem();
        adsUnity.ShowRewardVide0("Kupljeno2");
    }

    /// <summary>
    /// Forwards to ZoviPanel2, the ordinary-item video unlock.
    /// </summary>
    public void IDEEEE2()
    {
        ZoviPanel2();
    }

    /// <summary>
    /// Forwards to ZoviPanel3, the special-outfit video unlock.
    /// </summary>
    public void IDEEEE3()
    {
        ZoviPanel3();
    }

    /// <summary>
    /// Unlocks the special outfit at SpecialClothes.instance.Number. It sets that entry's Kupljeno
    /// to 1 and saves it under the index written as a string, so index 3 is stored under key "3".
    /// Then it hides the watch and coin panels, shows Select, plays the success effects and selects
    /// the outfit.
    /// </summary>
    public void ZoviPanel3()

    {
        SpecialClothes.instance.SpecialList[SpecialClothes.instance.Number].Kupljeno = 1;
        PlayerPrefs.SetInt(SpecialClothes.instance.Number.ToString(), SpecialClothes.instance.SpecialList[SpecialClothes.instance.Number].Kupljeno);
        StartCoroutine("Upali");
        watchToUnlock.SetActive(false);
        BuyforCoins.SetActive(false);
        selectButton.SetActive(true);
        Global.clip = ImaPare;
        Global.Play();
        SelectItem();
        Buyed = 1;
        Debug.Log("  !    1");


    }

    /// <summary>
    /// Unlocks the current ordinary item without charging and shows watchedPanel. Unlike
    /// ZoviPanel3, it does not select the item here; selection follows when OkPanel2 starts Cekaj.
    /// </summary>
    public void ZoviPanel2()
    {
        PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
        _lastInstanciateItemsUsed.isItemBought(true);
        watchedPanel.SetActive(true);

        watchToUnlock.SetActive(false);
        selectButton.SetActive(true);
    }

    public void OkPanel2()
    {
        // StartCoroutine with a string looks up the IEnumerator method of that name on this
        // behaviour.
        StartCoroutine("Cekaj");
        watchedPanel.SetActive(false);

    }

    /// <summary>
    /// Does the same as Cekaj, then reports a call to the current Android activity.
    /// </summary>
    IEnumerator Cekaj2()
    {

        BuyItem1();
        yield return new WaitForSeconds(.2f);
        SelectItem();
        // The Java bridge is used only outside the editor.
        if (!Application.isEditor)
        {
            // The using blocks dispose the Java class and activity references once the call
            // returns.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("callFlurry_single", "VideoZaKape etc");
                }
            }

        }

    }


    /// <summary>
    /// Turns the purchase particles on for two seconds. Each purchase starts its own copy of this
    /// coroutine.
    /// </summary>
    IEnumerator Upali()
    {

        KupioEffekt.enableEmission = true;

        yield return new WaitForSeconds(2f);
        KupioEffekt.enableEmission = false;

    }

    /// <summary>
    /// Same as StringZaReklame2, but the reward video is tagged "Kupljeno".
    /// </summary>
    public void StringZaReklame()
    {
        PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
        _lastInstanciateItemsUsed.isItemBought(true);
        SelectItem();
        adsUnity.ShowRewardVide0("Kupljeno");
    }

    /// <summary>
    /// Runs BuyItem1, then calls SelectItem again 0.2 seconds later. This second call happens even
    /// when BuyItem1 refused the unlock.
    /// </summary>
    IEnumerator Cekaj()
    {
        BuyItem1();
        yield return new WaitForSeconds(.2f);
        SelectItem();


    }

    /// <summary>
    /// Starts Cekaj by name.
    /// </summary>
    public void IDEEEE()
    {

        StartCoroutine("Cekaj");
    }

    /// <summary>
    /// For the chosen currency there are three outcomes, checked in order. First, enough currency
    /// and the unlock level reached: the item is bought. Second, the Buy Now panel is open and
    /// there is enough currency: the item is bought regardless of level and the panel closes.
    /// Otherwise the purchase is refused, NemaPare plays and the shop opens. For example, a price
    /// of 200 with 150 coins always opens the shop.
    /// </summary>
    public void BuyItem()
    {
        if (Coin.sprite.name.Equals("coin"))
        {
            if (_itemPrice <= Managers.Coin.value && Managers.Level.level >= _itemUnlockLevel)
            {
                Managers.Coin.RemoveCoins(_itemPrice);
                PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
                _lastInstanciateItemsUsed.isItemBought(true);
                StartCoroutine("Upali");
                buyButton.SetActive(false);
                levelUnlockDisplay.SetActive(false);
                selectButton.SetActive(true);
                Global.clip = ImaPare;
                Global.Play();
                SelectItem();
                Buyed = 1;
            }

            else if (BuyNowPanel.activeInHierarchy == true && _itemPrice <= Managers.Coin.value)
            {
                Managers.Coin.RemoveCoins(_itemPrice);
                StartCoroutine("Upali");
                PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
                _lastInstanciateItemsUsed.isItemBought(true);
                buyButton.SetActive(false);
                levelUnlockDisplay.SetActive(false);
                selectButton.SetActive(true);
                Global.clip = ImaPare;
                Global.Play();
                SelectItem();
                Buyed = 1;
                BuyNowPanel.SetActive(false);
            }

            else
            {
                Buyed = 0;
                Global.clip = NemaPare;
                Global.Play();
                // SendMessage calls OpenShop on the components of the object that GameObject.Find
                // locates by the name GameManagers, and the lookup happens on every refusal.
                GameObject.Find("GameManagers").SendMessage("OpenShop");
            }
        }

        else
        {
            // The diamond branch repeats the coin logic, reading and charging Managers.Diamants
            // instead of Managers.Coin.
            if (_itemPrice <= Managers.Diamants.value && Managers.Level.level >= _itemUnlockLevel)
            {
                Debug.Log(_itemPrice);
                Managers.Diamants.RemoveCoins(_itemPrice);
                PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
                _lastInstanciateItemsUsed.isItemBought(true);
                StartCoroutine("Upali");
                buyButton.SetActive(false);
                levelUnlockDisplay.SetActive(false);
                selectButton.SetActive(true);
                Global.clip = ImaPare;
                Global.Play();
                SelectItem();
                Buyed = 1;
            }

            else if (BuyNowPanel.activeInHierarchy == true && _itemPrice <= Managers.Diamants.value)
            {
                Managers.Diamants.RemoveCoins(_itemPrice);
                StartCoroutine("Upali");
                PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
                _lastInstanciateItemsUsed.isItemBought(true);
                buyButton.SetActive(false);
                levelUnlockDisplay.SetActive(false);
                selectButton.SetActive(true);
                Global.clip = ImaPare;
                Global.Play();
                SelectItem();
                Buyed = 1;
                BuyNowPanel.SetActive(false);
            }
            else
            {
                Buyed = 0;
                Global.clip = NemaPare;
                Global.Play();
                GameObject.Find("GameManagers").SendMessage("OpenShop");
            }

        }
    }
    /// <summary>
    /// Unlocks the current ordinary item without charging anything. It succeeds when the level
    /// requirement is met or the Buy Now panel is open. Otherwise only NemaPare plays, and unlike
    /// BuyItem it does not open the shop.
    /// </summary>
    public void BuyItem1()
    {

        if (Managers.Level.level >= _itemUnlockLevel)
        {

            PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
            _lastInstanciateItemsUsed.isItemBought(true);
            StartCoroutine("Upali");
            buyButton.SetActive(false);
            levelUnlockDisplay.SetActive(false);
            selectButton.SetActive(true);

            Global.clip = ImaPare;
            Global.Play();
            SelectItem();
            Buyed = 1;
        }
        else if (BuyNowPanel.activeInHierarchy == true)
        {
            StartCoroutine("Upali");
            PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
            _lastInstanciateItemsUsed.isItemBought(true);
            buyButton.SetActive(false);
            levelUnlockDisplay.SetActive(false);
            selectButton.SetActive(true);
            Global.clip = ImaPare;
            Global.Play();
            SelectItem();
            Buyed = 1;
            BuyNowPanel.SetActive(false);

        }
        else
        {
            Buyed = 0;
            Global.clip = NemaPare;
            Global.Play();
        }

    }
    /// <summary>
    /// Unlocks and selects the current ordinary item and hides the watch button. It plays no
    /// success sound and sets no Buyed flag.
    /// </summary>
    public void kupiVideo()
    {
        PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
        _lastInstanciateItemsUsed.isItemBought(true);
        watchToUnlock.SetActive(false);
        SelectItem();
    }

    /// <summary>
    /// Pays for the unlock with coins only and does not check the unlock level. Ordinary items are
    /// flagged under the container item's ID, and special outfits under
    /// SpecialClothes.instance.Number. If there are not enough coins, NemaPare plays and the shop
    /// opens.
    /// </summary>
    public void BuyItemCoins()
    {

        if (SpecialClothes.instance.ChangeSpecialBuyNow == false)
        {
            if (_itemPrice <= Managers.Coin.value)
            {
                Managers.Coin.RemoveCoins(_itemPrice);
                PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
                _lastInstanciateItemsUsed.isItemBought(true);
                StartCoroutine("Upali");
                watchToUnlock.SetActive(false);
                BuyforCoins.SetActive(false);
                selectButton.SetActive(true);
                Global.clip = ImaPare;
                Global.Play();
                SelectItem();
                Buyed = 1;
                Debug.Log("  !    1");
            }

            else if (BuyforCoins.activeInHierarchy == true && _itemPrice <= Managers.Coin.value)
            {
                Managers.Coin.RemoveCoins(_itemPrice);
                StartCoroutine("Upali");
                PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
                _lastInstanciateItemsUsed.isItemBought(true);
                buyButton.SetActive(false);
                levelUnlockDisplay.SetActive(false);
                selectButton.SetActive(true);
                Global.clip = ImaPare;
                Global.Play();
                SelectItem();
                Buyed = 1;
                BuyforCoins.SetActive(false);
                Debug.Log("  !    2");
            }

            else
            {
                Buyed = 0;
                Global.clip = NemaPare;
                Global.Play();
                Debug.Log("  !    3");
                GameObject.Find("GameManagers").SendMessage("OpenShop");
            }
        }

        else
        {
            if (_itemPrice <= Managers.Coin.value)
            {
                Managers.Coin.RemoveCoins(_itemPrice);
                // The outfit is marked bought in SpecialList first, and that same value is then
                // saved, so memory and PlayerPrefs agree.
                SpecialClothes.instance.SpecialList[SpecialClothes.instance.Number].Kupljeno = 1;
                PlayerPrefs.SetInt(SpecialClothes.instance.Number.ToString(), SpecialClothes.instance.SpecialList[SpecialClothes.instance.Number].Kupljeno);
                StartCoroutine("Upali");
                watchToUnlock.SetActive(false);
                BuyforCoins.SetActive(false);
                selectButton.SetActive(true);
                Global.clip = ImaPare;
                Global.Play();
                SelectItem();
                Buyed = 1;
                Debug.Log("  !    1");
            }

            else if (BuyforCoins.activeInHierarchy == true && _itemPrice <= Managers.Coin.value)
            {
                Managers.Coin.RemoveCoins(_itemPrice);
                StartCoroutine("Upali");
                SpecialClothes.instance.SpecialList[SpecialClothes.instance.Number].Kupljeno = 1;
                PlayerPrefs.SetInt(SpecialClothes.instance.Number.ToString(), SpecialClothes.instance.SpecialList[SpecialClothes.instance.Number].Kupljeno);
                buyButton.SetActive(false);
                levelUnlockDisplay.SetActive(false);
                selectButton.SetActive(true);
                Global.clip = ImaPare;
                Global.Play();
                SelectItem();
                Buyed = 1;
                BuyforCoins.SetActive(false);
                Debug.Log("  !    2");
            }

            else
            {
                Buyed = 0;
                Global.clip = NemaPare;
                Global.Play();
                Debug.Log("  !    3");
                GameObject.Find("GameManagers").SendMessage("OpenShop");
            }
        }
    }

    /// <summary>
    /// Records whether the last selection was a special item under "SpecialBroj".
    /// </summary>
    public void SelectItem()
    {
        Global.clip = Select;
        Global.Play();

        // An ordinary selection goes to the container and stores 0 under "SpecialBroj". A special
        // selection stores the outfit index under "SelectedSpecial" and 1 under "SpecialBroj".
        if (SpecialClothes.instance.ChangeSpecialBuyNow == false)
        {
            Debug.Log("zastpppve");

            _lastInstanciateItemsUsed.SelectItem();
            Debug.Log("OvdeNijeSpecial");
            SpecialClothes.instance.DalJeSpecial = 0;
            PlayerPrefs.SetInt("SpecialBroj", SpecialClothes.instance.DalJeSpecial);
        }

        else
        {
            Debug.Log("asdasd");
            SpecialClothes.instance.SelectSpecial = SpecialClothes.instance.Number;
            PlayerPrefs.SetInt("SelectedSpecial", SpecialClothes.instance.SelectSpecial);

            SpecialClothes.instance.DalJeSpecial = 1;
            PlayerPrefs.SetInt("SpecialBroj", SpecialClothes.instance.DalJeSpecial);
        }



        // The changing animation plays only while the Presvlacenje1 object from the room manager
        // is active in the hierarchy.
        if (Managers.Room.Presvlacenje1.activeInHierarchy == true)
        {
            Managers.Player.anim.Play("PresvlacenjeSoba");
        }
    }
    /// <summary>
    /// Plays the Next clip on the shared source.
    /// </summary>
    public void NextItem_func()
    {
        Global.clip = Next;
        Global.Play();
    }

    /// <summary>
    /// Hides the watch button. For each object tagged "item-container" that carries
    /// InstantiateItems, it rebuilds the selected item and saves the items used. This is the same
    /// loop ArrangementMode runs on exit, and objects without the component are skipped.
    /// </summary>
    public void VracajNormalno()
    {
        watchToUnlock.SetActive(false);
        GameObject[] _itemContainers = GameObject.FindGameObjectsWithTag("item-container");
        for (int i = 0; i < _itemContainers.Length; i++)
        {
            InstantiateItems _tempItem = _itemContainers[i].GetComponent<InstantiateItems>();
            if (_tempItem != null)
            {
                _tempItem.InstantiateSelectedItem();
                _tempItem.SaveItemsUsed();
            }
        }
    }
    /// <summary>
    /// Most room objects are set to the opposite of isActive, and the arrangement canvas follows
    /// isActive. Entering plays the "Arrangment" animation and hides the extra buttons. Leaving
    /// closes any room icon sets that were opened, restores the normal UI, puts the character back
    /// in the current room and rebuilds every item container.
    /// </summary>
    public void ArrangementMode(bool isActive)
    {
        CetkaWc.SetActive(!isActive);
        CetkaSpavaca.SetActive(!isActive);
        // The Stop coroutine runs both on entering and on leaving.
        StartCoroutine("Stop");
        SpavacaCanvas.SetActive(!isActive);
        isActiveArrangment = isActive;
        LivingRoomIkonice.SetActive(!isActive);
        // This canvas is fetched before it is toggled, so it is always the current room's
        // arrangement canvas.
        _houseArrangementCanvas = Managers.Room.currentArrangementCanvas;
        playerUI.SetActive(!isActive);
        Sapun.SetActive(!isActive);
        _houseArrangementCanvas.SetActive(isActive);
        // These four are hidden in both directions. The leaving branch later shows the enter
        // button, kada and lavabo again, but not arrangementPanel.
        arrangementPanel.SetActive(false);
        enterArrangementButton.SetActive(false);
        kada.SetActive(false);
        lavabo.SetActive(false);
        Managers.Room.ArrangeIcon.SetActive(!isActive);

        exitArrangementButton.SetActive(isActive);
        // Moves the character aside for both entering and leaving; the room branches below then
        // put it back in place when leaving. In the WC during number two or the exit animation it
        // stays where it is.
        if (isActive || !Managers.Room.WC.activeInHierarchy || !Managers.Player.wc.numberTwo && !Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("WcIzlazi"))
            character.transform.position = Managers.Room.PausePosition;
        shower.SetActive(!isActive);
        foodCanvas.SetActive(!isActive);
        Hrana1.SetActive(!isActive);
        Hrana2.SetActive(!isActive);
        Hrana3.SetActive(!isActive);
        NAPITCI.SetActive(!isActive);
        Prekidac.SetActive(!isActive);
        Managers.Room.IkonicaReklamaSpavaca.SetActive(!isActive);

        if (isActive == true)
        {
            Managers.Room.Gift.SetActive(false);
        }

        // Entering arrangement mode: hides the gift, the wardrobe, guitar and mini-game buttons,
        // and plays the arrangement animation.
        if (isActive == true)
        {
            Managers.Room.Gift.SetActive(false);
            Managers.Player.anim.Play("Arrangment");
            playerUI.SetActive(false);
            enterArrangementButton.SetActive(false);
            kada.SetActive(false);
            lavabo.SetActive(false);
            EnterWardrobeMode.SetActive(false);
            Guitar.SetActive(false);
            MiniGames.SetActive(false);
        }

        else
        {

            // isActiveArrangment was set to isActive earlier in this method, so this check passes
            // on every exit.
            if (isActiveArrangment == false)
            {
                InstantiateItems.prviKlik = false;

                // Each Kliknu flag marks a room whose item icons were opened. Leaving hides that
                // room's icon set and clears the flag.
                if (Managers.Room.KliknuDnevnu == true)
                {
                    Managers.Level.FoteljaDnevnaIkonica.SetActive(false);
                    Managers.Level.ZidDnevnaIkonica.SetActive(false);
                    Managers.Level.PodDnevnaIkonica.SetActive(false);
                    Managers.Level.TepihDnevnaIkonica.SetActive(false);
                    Managers.Level.OgradaDnevnaIkonica.SetActive(false);
                    Managers.Room.KliknuDnevnu = false;
                }
                if (Managers.Room.KliknuWc == true)
                {
                    Managers.Level.kadaWc.SetActive(false);
                    Managers.Level.prozoriWc.SetActive(false);
                    Managers.Level.PlockeWc.SetActive(false);
                    Managers.Level.TepihWc.SetActive(false);
                    Managers.Level.VrataWc.SetActive(false);
                    Managers.Room.KliknuWc = false;
                }
                if (Managers.Room.KliknuKujnu == true)
                {
                    Managers.Level.StoKujna.SetActive(false);
                    Managers.Level.ZidKujna.SetActive(false);
                    Managers.Level.FriziderKujna.SetActive(false);
                    Managers.Room.KliknuKujnu = false;
                }
                if (Managers.Room.KliknuSpavaca == true)
                {
                    Managers.Level.krevetBed.SetActive(false);
                    Managers.Level.LampaBed.SetActive(false);
                    Managers.Level.PosteljinaBed.SetActive(false);
                    Managers.Level.SlikeBed.SetActive(false);
                    Managers.Level.ZidBed.SetActive(false);
                    Managers.Room.KliknuSpavaca = false;
                }

                playerUI.SetActive(true);
                enterArrangementButton.SetActive(true);
                kada.SetActive(true);
                lavabo.SetActive(true);

                // Only the first active room, checked in the order living room, kitchen, WC,
                // bedroom, sets the character's position and animation.
                if (Managers.Room.livingRoom.activeInHierarchy == true)
                {
                    character.transform.position = Managers.Room.CharacterLivingRoomPostion;
                    Managers.Player.anim.Play("Idle");
                    MiniGames.SetActive(true);
                }

                else if (Managers.Room.Kitchen.activeInHierarchy == true)
                {
                    Managers.Player.anim.Play("Idle");
                    character.transform.position = Managers.Room.CharacterKitchenPostion;
                    EnterWardrobeMode.SetActive(false);
                    Guitar.SetActive(false);
                    MiniGames.SetActive(false);
                }

                else if (Managers.Room.WC.activeInHierarchy == true)

                {
                    // In the WC the character stays where it is during number two or while
                    // "WcIzlazi" plays. This matches the condition used earlier before moving it
                    // aside.
                    if (Managers.Player.wc.numberTwo == false)
                    {
                        if (Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("WcIzlazi") == false)
                        {
                            character.transform.position = Managers.Room.CharacterWCPostion;
                        }
                    }
                    Managers.Player.anim.Play("Idle");
                    MiniGames.SetActive(false);
                }

                else if (Managers.Room.BedRoom.activeInHierarchy == true)
                {

                    // isAwake chooses between the awake idle animation and the sleeping animation
                    // in the bedroom.
                    if (Managers.Player.isAwake)
                    {
                        Managers.Player.anim.Play("SpavacaIdleBudan");
                    }

                    else
                    {
                        Debug.Log("ovdeee");
                        Managers.Player.anim.Play("SpavaSoba");
                    }

                    character.transform.position = Managers.Room.CharacterBedRoomPostion;
                    MiniGames.SetActive(false);
                }




            }
        }

        // On leaving, every item container rebuilds and saves its selected item. After that the
        // bedroom animation is played again.
        if (isActive == false)
        {
            GameObject[] _itemContainers = GameObject.FindGameObjectsWithTag("item-container");
            for (int i = 0; i < _itemContainers.Length; i++)
            {
                InstantiateItems _tempItem = _itemContainers[i].GetComponent<InstantiateItems>();
                if (_tempItem != null)
                {
                    _tempItem.InstantiateSelectedItem();
                    _tempItem.SaveItemsUsed();
                }
            }

            if (Managers.Room.BedRoom.activeInHierarchy == true)
            {
                if (Managers.Player.isAwake)
                {
                    Managers.Player.anim.Play("SpavacaIdleBudan");
                }

                else
                {
                    Managers.Player.anim.Play("SpavaSoba");
                }
            }
        }
    }

    /// <summary>
    /// Passes a delay of zero, but the coroutine still yields once before ArrangementMode(true)
    /// runs, so the mode switches no earlier than the next frame.
    /// </summary>
    public void EnterArangment()
    {
        StartCoroutine(IconClick(0f));
    }

    /// <summary>
    /// Plays the icon click animation and the room-change sound, waits the given number of seconds,
    /// then enters arrangement mode.
    /// </summary>
    IEnumerator IconClick(float Time)
    {
        ArangmentIcon.Play("klikCetka");
        Managers.Room.GlobalAudioSource.clip = Managers.Room.NexTRoom;
        Managers.Room.GlobalAudioSource.Play();
        yield return new WaitForSeconds(Time);
        ArrangementMode(true);
    }

    /// <summary>
    /// Sets the static MikControl.udarac flag for three seconds. If two calls overlap, the earlier
    /// coroutine clears the flag when its own three seconds end.
    /// </summary>
    IEnumerator Stop()
    {
        MikControl.udarac = true;
        yield return new WaitForSeconds(3f);
        MikControl.udarac = false;
    }
}
