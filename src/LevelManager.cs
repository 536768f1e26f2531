/*
 * Tracks the player's level and XP, both saved in PlayerPrefs, and runs the level-up sequence.
 * Startup loads the level list from Managers.Database and reads the saved level and XP; addXp adds
 * XP and calls levelUP once the threshold is met. levelUP resets XP, pays coins and starts
 * CekajOpet, which waits for OpenCanvas to raise the level and show the canvas. CekajOpet then
 * runs Sacekaj, which adds one UI tile per unlocked item and updates the room counters and icons.
 * ExitLevelUpSplash removes the tiles and re-enters whichever room is active.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour, IGameManager {

  public ManagerStatus                     status{ get; private set; }

  public bool                              IzasoLevel;
  /// <summary>
  /// Counters that Sacekaj raises as items unlock and writes into the Text fields two lines below.
  /// </summary>
  public int                               StvariDnevna, StvariKujna, StvariWc, StvariSpavaca, Garderoba;
  public GameObject                        CetkaDnevna, WarderobeIcon, KujnaCetka, WcCetka, SpavacaCetka;
  public Text                              CdnevnaText, WarIconText, KIcon, WcIcon, SpIcon;
  public GameObject PodDnevnaIkonica, ZidDnevnaIkonica, OgradaDnevnaIkonica, FoteljaDnevnaIkonica, TepihDnevnaIkonica, ProzorDnevnaIkonica;
  public GameObject StoKujna, ZidKujna, FriziderKujna, ProzoriKujna;
  public GameObject kadaWc, prozoriWc, zidWc, VrataWc, PlockeWc, TepihWc;
  public GameObject krevetBed, ZidBed, SlikeBed, PosteljinaBed, LampaBed;
  public GameObject OdecaPres, FurPress, OciPres, naocarePres, KapePres;
  public GameObject BedRoom;
  
  public AudioSource LevelUpAudio;
  public AudioClip LevelUpSound;
  public Slider xpSlid;
  public Text percentageText;
  public Text levelText;
  public GameObject                        levelUpCanvas;
  public Text 														 levelUpLevel;
  public Text                      levelUpCoins;
  public GameObject                        ItemsGroupe;
  public GameObject                        UIItem;

  public int                               level {
    get; private set;
  }
  private float                            _xp;
  private float                            _xpToLevelUp;
  /// <summary>
  /// _levels[L] describes leaving level L: its Xp is the threshold while at L, and its Coins and
  /// Items are granted on reaching L + 1.
  /// </summary>
  private List<Level>                             _levels;
  /// <summary>
  /// One more than the entry count, so the guard level &lt; _maxLevel - 1 means level &lt;
  /// _levels.Count and keeps _levels[level] in range. With 10 entries, addXp ignores XP once level
  /// 10 is reached.
  /// </summary>
  private int                              _maxLevel;
  /// <summary>
  /// Holds the tiles made by Sacekaj until ExitLevelUpSplash destroys them; levelUP starts a fresh
  /// list each time.
  /// </summary>
  private List < GameObject >                 _destroyOnExit;
  private Text                             _UIItemText;
  private Image                            _UIItemImage;
  public Sprite eyes, clothes, fur, Wall, Carpet, Ograde, Stolovi, fotelje, krevet, Kape, Pod, Window, Lamp, Posteljina, Sporet, Glasses, Fridge2, Tiles, Krevet, Fridge1, Curtain, kada, Toilet, Lamp1;
  public Sprite Plocke;

  public Animator PreLevel, ItemChild;

  public void Startup(){
    Managers.Player.anim.Play("Arrangment");
    Play.instance.Igrac.clip = Play.instance.None1; Play.instance.Igrac.Play();
    _levels = Managers.Database.GetLevelList();
    _maxLevel = _levels.Count + 1;
    // The saved level defaults to 1 on a first run, and the saved XP to 0.
    level = PlayerPrefs.GetInt ("level", 1);
    _xp = PlayerPrefs.GetFloat ("xp", 0f);
    // At the top level no threshold is read, so _xpToLevelUp keeps its default 0 and the slider
    // maximum becomes 0.
    if (level < _maxLevel -1){
      _xpToLevelUp = _levels [level].Xp;
    }
    levelText.text = level.ToString ();

    xpSlid.maxValue = _xpToLevelUp;
    xpSlid.value = _xp;
    percentageText.text = _xp + "/" + _xpToLevelUp;
    // Managers.StartupManagers waits until every manager reports Started.
    status = ManagerStatus.Started;
  }

  public void DisplayLevels(){
    print ("Max level: " + _levels.Count);
    for (int i = 0; i < _levels.Count; i++){
      print ("Level: " + _levels [i].Id + " | XP: " + _levels [i].Xp + " | Coins: " + _levels [i].Coins);
    }
  }

  /// <summary>
  /// Adds XP only below the top level and saves it on each call. With threshold 100 and 99 XP,
  /// adding 1 reaches 100 and calls levelUP, which zeroes the XP and loads the next threshold
  /// before the text is written, so it shows 0 over the new threshold.
  /// </summary>
  public void addXp(float xp){
    if (level < (_maxLevel - 1)){
      _xp += xp;
      PlayerPrefs.SetFloat("xp", _xp);
      xpSlid.value = _xp;
       
      // While Managers.Player.wc.numberTwo is true, the level-up is held back and XP keeps piling
      // up past the threshold; the first addXp after it clears triggers it.
      if (_xp >= _xpToLevelUp && !Managers.Player.wc.numberTwo){
        levelUP();
      }
       
      percentageText.text = _xp + "/" + _xpToLevelUp;
    }
  }

  /// <summary>
  /// Everything here runs in one frame; the raised level field and the level-up screen follow about
  /// 3 seconds later through CekajOpet.
  /// </summary>
  void levelUP(){
    Managers.Player.anim.Play("Arrangment");
    Play.instance.Igrac.clip = Play.instance.None1; Play.instance.Igrac.Play();
    IzasoLevel = true;
    Managers.Player.anim.Play("Arrangment");
    // Each "Stop" run sets MikControl.udarac and clears it 5 seconds later. The runs here and at
    // the start of CekajOpet begin in the same frame and clear it together at 5 seconds. The run
    // started after OpenCanvas, at about 3 seconds, finds it already set and clears it again at
    // about 8.
    StartCoroutine ("Stop");
    adsUnity.HideBanner();
    StartCoroutine ("Stop");
    _destroyOnExit = new List<GameObject> ();
    StartCoroutine ("Stop");
    // level is raised only later in OpenCanvas, so the next threshold is read for level + 1, as
    // Startup reads it.
    if (level + 1 < _maxLevel - 1){
      _xpToLevelUp = _levels [level + 1].Xp;
    }
    PlayerPrefs.SetFloat("xpToLevelUp", _xpToLevelUp);
    xpSlid.maxValue = _xpToLevelUp;
    StartCoroutine ("Stop");
    // Extra XP is not carried over: 107 against a threshold of 100 becomes 0.
    _xp = 0;
    PlayerPrefs.SetFloat ("xp", _xp);
    // The level reached is saved now, with the XP reset; OpenCanvas raises the field later.
    PlayerPrefs.SetInt ("level", level + 1);
    xpSlid.value = 0;
    StartCoroutine ("Stop");
    // The coins therefore come from the entry of the level being left, the same entry whose Xp
    // threshold was just met.
    Managers.Coin.AddCoins(_levels [level].Coins);
    levelUpCoins.text = _levels [level].Coins.ToString ();
    adsUnity.HideBanner();
    
    StartCoroutine ("CekajOpet");
    StartCoroutine ("Stop");
    Managers.Player.anim.Play("Arrangment");
    Play.instance.Igrac.clip = Play.instance.None1; Play.instance.Igrac.Play();
  }

  /// <summary>
  /// Runs OpenCanvas, which raises the level after about 3 seconds, then starts listing the
  /// unlocked items.
  /// </summary>
  private IEnumerator CekajOpet(){
    Managers.Player.anim.Play("Arrangment");
    Play.instance.Igrac.clip = Play.instance.None1; Play.instance.Igrac.Play();
    StartCoroutine ("Stop");
    StartCoroutine ("Stop");
    // Sacekaj must run after level++ in OpenCanvas, so it waits for OpenCanvas to end.
    yield return StartCoroutine ("OpenCanvas");
    StartCoroutine ("Sacekaj");
    StartCoroutine ("Stop");
  }

  /// <summary>
  /// Runs after OpenCanvas raised level, so level - 1 indexes the entry of the level just left. The
  /// guard uses the raised level, so reaching the top level (level equal to _levels.Count) lists no
  /// tiles.
  /// </summary>
  private IEnumerator Sacekaj(){
    if (level < _maxLevel - 1){
      for (int i = 0; i < _levels [level - 1].Items.Count; i++){
        // Each tile is a copy of the UIItem prefab, which must have children named "Text" and
        // "Image".
        GameObject tile        = Instantiate (UIItem);
        _UIItemText            = tile.transform.Find ("Text").GetComponent < Text > ();
        _UIItemImage           = tile.transform.Find ("Image").GetComponent < Image > ();
        _UIItemText.text       = _levels [level - 1].Items [i].Title + "";

        // Matches on the second '-'-separated part of the item ID, so "a-carpet-b" gives "carpet".
        // The match is case-sensitive, hence both "bedclothes" and "Bedclothes"; an ID with no '-'
        // makes [1] throw.
        switch (_levels [level - 1].Items [i].ID.Split ('-') [1]){

          // A few keys only pick a sprite and touch no counter, and "window" sets nothing, leaving
          // the prefab's own image.
          case "plocke":
          _UIItemImage.sprite = Plocke;
          break;

          case "window1":
          _UIItemImage.sprite = Wall;
          break;

          // The usual case raises one group counter, activates that group's icon and the item's
          // own icon, shows the new count and picks the sprite.
          case "carpet":
          StvariDnevna++;
          CetkaDnevna.SetActive (true);
          TepihDnevnaIkonica.SetActive(true);
          CdnevnaText.text    = StvariDnevna.ToString ();
          _UIItemImage.sprite = Carpet;
          break;

          case "carpetwc":
          StvariWc++;
          WcCetka.SetActive(true);
          TepihWc.SetActive(true);
          WcIcon.text = StvariWc.ToString ();

          _UIItemImage.sprite = Carpet;
          break;

          case "room":
          _UIItemImage.sprite = Wall;
          StvariSpavaca ++;
          SpIcon.text = StvariSpavaca.ToString ();
          SpavacaCetka.SetActive (true);
          ZidBed.SetActive (true);
          SpIcon.text         = StvariSpavaca.ToString ();
          break;

          case "wall1":
          _UIItemImage.sprite = Wall;
          StvariWc++;
          WcIcon.text = StvariSpavaca.ToString ();
          WcCetka.SetActive (true);
          zidWc.SetActive (true);
          WcIcon.text         = StvariWc.ToString ();
          break;

          case "hat":
          Garderoba ++;
          WarderobeIcon.SetActive(true);
          KapePres.SetActive(true);
          WarIconText.text    = Garderoba.ToString(); 
          _UIItemImage.sprite = Kape;
          break;
          
          case "floor":
          StvariDnevna++;
          CetkaDnevna.SetActive (true);
          PodDnevnaIkonica.SetActive(true);
          CdnevnaText.text    = StvariDnevna.ToString ();
          _UIItemImage.sprite = Pod;
          break;

          case "picture":
          StvariDnevna++;
          CetkaDnevna.SetActive (true);
          FoteljaDnevnaIkonica.SetActive(true);
          CdnevnaText.text    = StvariDnevna.ToString ();
          _UIItemImage.sprite = fotelje;
          break;

          case "tv":
          _UIItemImage.sprite = Ograde;
          StvariDnevna++;
          CetkaDnevna.SetActive (true);
          OgradaDnevnaIkonica.SetActive(true);
          CdnevnaText.text    = StvariDnevna.ToString ();
          break;


          case "wall":
          _UIItemImage.sprite = Wall;
          StvariDnevna++;
          CetkaDnevna.SetActive (true);
          ZidDnevnaIkonica.SetActive(true);
          CdnevnaText.text    = StvariDnevna.ToString ();
          break;

          case "table":
          _UIItemImage.sprite = Stolovi;
          StvariKujna++;
          KujnaCetka.SetActive (true);
          StoKujna.SetActive (true);
          KIcon.text          = StvariKujna.ToString ();
          break;

          case "bedclothes":
          _UIItemImage.sprite = Krevet;
          StvariSpavaca += 1;
          SpavacaCetka.SetActive (true);
          krevetBed.SetActive (true);
          SpIcon.text         = StvariSpavaca.ToString ();
          break;

          case "Bedclothes":
          _UIItemImage.sprite = Krevet;
          StvariSpavaca += 1;
          SpavacaCetka.SetActive (true);
          krevetBed.SetActive (true);
          SpIcon.text         = StvariSpavaca.ToString ();
          break;

          case "window":
          break;

          case "posteljina":
          _UIItemImage.sprite = Posteljina;
          StvariSpavaca ++;
          SpavacaCetka.SetActive (true);
          PosteljinaBed.SetActive (true);
          SpIcon.text         = StvariSpavaca.ToString ();
          break;

          case "lamp":
          _UIItemImage.sprite = Lamp;
          StvariSpavaca += 1;
          SpavacaCetka.SetActive (true);
          LampaBed.SetActive (true);
          SpIcon.text         = StvariSpavaca.ToString ();
          break;

          case "glasses":
          Garderoba ++;
          WarderobeIcon.SetActive(true);
          naocarePres.SetActive(true);
          WarIconText.text    = Garderoba.ToString(); 
          _UIItemImage.sprite = Glasses;
          break;

          case "fur":
          Garderoba ++;
          WarderobeIcon.SetActive(true);
          FurPress.SetActive(true);
          WarIconText.text    = Garderoba.ToString(); 
          _UIItemImage.sprite = fur;
          break;

          case "clothes":
          Garderoba ++;
          WarderobeIcon.SetActive(true);
          OdecaPres.SetActive(true);
          WarIconText.text    = Garderoba.ToString(); 
          _UIItemImage.sprite = clothes;
          break;

          case "fridge2":
          _UIItemImage.sprite = Window;
          StvariKujna++;
          KujnaCetka.SetActive (true);
          ProzoriKujna.SetActive(true);
          KIcon.text          = StvariKujna.ToString ();
          break;

          case "fridge1":
          StvariKujna++;
          FriziderKujna.SetActive(true);
          KujnaCetka.SetActive (true);
          KIcon.text          = StvariKujna.ToString ();
          _UIItemImage.sprite = Fridge1;
          break;

          case "curtain":
          StvariWc++;
          WcCetka.SetActive (true);
          VrataWc.SetActive(true);
          WcIcon.text         = StvariWc.ToString ();
          _UIItemImage.sprite = Curtain;
          break;

          case "tiles":
          StvariWc++;
          WcCetka.SetActive (true);
          PlockeWc.SetActive(true);
          WcIcon.text         = StvariWc.ToString ();
          _UIItemImage.sprite = Tiles;
          break;

          case "eyes":
          Garderoba ++;
          WarderobeIcon.SetActive(true);
          OciPres.SetActive(true);
          WarIconText.text    = Garderoba.ToString(); 
          _UIItemImage.sprite = eyes;
          break;

          case "toilet":
          StvariWc++;
          WcCetka.SetActive (true);
          prozoriWc.SetActive(true);
          WcIcon.text         = StvariWc.ToString ();
          _UIItemImage.sprite = Toilet;
          break;

          case "kada":
          StvariWc++;
          WcCetka.SetActive (true);
          kadaWc.SetActive(true);
          WcIcon.text         = StvariWc.ToString ();
          _UIItemImage.sprite = kada;
          break;


          case "wallpictures":
            _UIItemImage.sprite = Lamp1;
          break;
          
          case "1":
          _UIItemImage.sprite = Lamp;
          StvariSpavaca += 1;
          SpavacaCetka.SetActive (true);
          LampaBed.SetActive (true);
          SpIcon.text         = StvariSpavaca.ToString ();
          break;


          // An unknown key is only logged; the tile is still added with the prefab's image.
          default:
          print ("Missing image for: " + _levels [level - 1].Items [i].ID.Split ('-') [1]);
          break;
        }
        // Passing false keeps the prefab's local layout under ItemsGroupe rather than its world
        // position.
        tile.transform.SetParent(ItemsGroupe.transform, false);
        _destroyOnExit.Add (tile);
        // One tile appears per half second, so four items take about two seconds.
        yield return new WaitForSeconds(0.5f);
      }
    }
  }

  /// <summary>
  /// Stopping Sacekaj by name works because it was started by name; tiles made so far are destroyed
  /// and the list is emptied. Then the first active room, checked in the order below, is entered
  /// again and an animation played; ShowerWc only gets the animation.
  /// </summary>
  public void ExitLevelUpSplash(){
    StopCoroutine ("Sacekaj");
    for (int i = 0; i < _destroyOnExit.Count; i++){
      Destroy (_destroyOnExit [i]);
    }
    _destroyOnExit.Clear();
    adsUnity.ShowBanner();
    if(Managers.Room.livingRoom.activeInHierarchy){
      Managers.Room.goToLivingRoom();
      Managers.Player.anim.Play("lvl"); 
     }else if (Managers.Room.BedRoom.activeInHierarchy){
      Managers.Room.goToBedRoom();
       // In the bedroom, the animation depends on whether the player is awake.
       if (Managers.Player.isAwake) {
           Managers.Player.anim.Play("SpavacaIdleBudan");
           Debug.Log("OVDE SE BUDI");
       } else {
           Managers.Player.anim.Play("SpavaSoba");
       }
     }else if (Managers.Room.WC.activeInHierarchy){
      Managers.Room.goToWC();
      Managers.Player.anim.Play("lvl");
    }else if (Managers.Room.Kitchen.activeInHierarchy){
      Managers.Room.goToKitchen();
      Managers.Player.anim.Play("lvl");
   }else if (Managers.Room.Presvlacenje1.activeInHierarchy){
      Managers.Room.goToPresvlacenje();
      Managers.Player.anim.Play("lvl");
   }else if (Managers.Room.ShowerWc.activeInHierarchy){
      Managers.Player.anim.Play("lvl");
   }
  }


  public void ExitFunkcija(){
  }

  public void Bla() {
      if (Managers.Room.livingRoom.activeInHierarchy){
      }             
}


    /// <summary>
    /// Waits 0.5 and then 2.5 seconds, so the level changes about 3 seconds after levelUP. It sets
    /// the coin text again from the old level before the increment, then raises, shows and saves
    /// the level and opens the canvas.
    /// </summary>
    private IEnumerator OpenCanvas(){
        adsUnity.HideBanner();
        PreLevel.Play("start");
        PreLevel.SetInteger("animkreni",1);
        yield return new WaitForSeconds(0.5f);
       
       
        LevelUpAudio.clip = LevelUpSound;
        LevelUpAudio.Play();
        yield return new WaitForSeconds(2.5f);
       
        Managers.Room.Character.transform.position = Managers.Room.PausePosition;
        Managers.Player.anim.Play("Arrangment");
         levelUpCoins.text = _levels [level].Coins.ToString ();
      
        level++;
        levelText.text = level.ToString ();
        levelUpLevel.text = level.ToString();
        // Stores the same value levelUP saved earlier, now matching the field.
        PlayerPrefs.SetInt("level", level);
        levelUpCanvas.SetActive (true);
        adsUnity.HideBanner();
        adsUnity.HideBanner();
        
    }

    private IEnumerator Stop(){
        MikControl.udarac = true;
        yield return new WaitForSeconds(5f);
        MikControl.udarac = false;
    }

      /// <summary>
      /// Turns off the five wardrobe objects that Sacekaj switches on for hat, glasses, fur,
      /// clothes and eyes items.
      /// </summary>
      public void GasiGarderobu(){
    OdecaPres.SetActive(false);
    FurPress.SetActive(false);
    OciPres.SetActive(false);
    KapePres.SetActive(false);
    naocarePres.SetActive(false);
  }
}
