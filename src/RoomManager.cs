/*
 * Runs the room flow of a virtual-pet game. It switches between the living room, kitchen, WC,
 * bedroom, supermarket, settings, mini games, dressing room, an Easter egg game and a Halloween
 * scene by turning scene objects on and off, placing the Character with per-room position,
 * rotation and scale vectors, choosing animator states, enabling HUD buttons and touch colliders,
 * and showing or hiding ads. The current room is kept in lastLoadedRoom and saved to PlayerPrefs
 * as an integer by SaveLastRoom. LoadLastRoom, which Startup schedules 0.1 s later, reads it back
 * and re-enters that room. Update checks Escape every frame through ButtonFunctions, which closes
 * one overlay or opens the quit panel, and FixedUpdate hides soap bubbles outside the WC. Most
 * delayed steps are coroutines started by name strings, so renaming one of those methods silently
 * breaks its StartCoroutine call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
public class RoomManager : MonoBehaviour,IGameManager
{

	public Rigidbody2D[] EggsRigid;
	public GameObject Senka1;
	public GameObject Senka2;
	public Animator CoinText;
	public Text eggThanksWatch;
	public Text eggTextMore;
	public GameObject thanksforWatchingEgg;
	public GameObject eggIcon;
	public AudioClip Bomba;
	public GameObject WatchVideoEgg;
	public Material FurMaterial;
	public ParticleSystem blackEggParticle;
	public AudioClip ErrorZvuk;
	public Animator KorpaEaster;
	public ParticleSystem HearstCollect;
	public Sprite[] Eggs;
	/// <summary>
	/// Coin tally of the egg game; goToLivingRoom resets it to 0.
	/// </summary>
	public int sumCoins;
	public GameObject blackEgg;
	public GameObject CoinsPanelEaster;
	public GameObject CoinsEaster;
	public GameObject heartsEaster;
	public GameObject eggsFallObject;
	public GameObject StartPanelEaster;
	public GameObject WatchVideoPanelEaster;
	public GameObject Korpa;
	public GameObject DrugoJaje;
	public GameObject TreceJaje;
	public GameObject CetvrtoJaje;
	public GameObject PetoJaje;
	/// <summary>
	/// Score of the egg game, reset to 0 when returning to the living room.
	/// </summary>
	public int EasterPoints;
	/// <summary>
	/// Lives in the egg game; both GoToEasterRoom and goToLivingRoom set it back to 3.
	/// </summary>
	public int LifePoints;
	public GameObject GameOverEaster;
	/// <summary>
	/// Cleared to false by every main room transition, so nothing carries over from the egg game.
	/// </summary>
	public bool canHit;
	public GameObject Senka;
	public AudioClip Boing;
	public GameObject Tus;
	public Animator KapljiceStart;
	public Animator Vrata;
	public List<SphereCollider> SapunLista;
	public GameObject DiamondPanel;
	public GameObject CoinPanle;
	public GameObject playPercentage;
	public GameObject eatPercentage;
	public GameObject wcPercentage;
	public GameObject sleepPercentage;
	public GameObject playPercentButton;
	public GameObject eatPercentButton;
	public GameObject wcPercentButton;
	public GameObject sleepPercentButton;
	public GameObject Sundjer;
	public GameObject ShopPanel;
	public GameObject CharacterHellowen;
	public BoxCollider Lamp;
	public GameObject ZvukKolajder;
	/// <summary>
	/// Set to false when the toilet sequence starts in goToWC and to true when the character leaves
	/// the toilet.
	/// </summary>
	public bool blinkafterwc;
	public ParticleSystem blink;
	public ParticleSystem blink1;
	public GameObject Hallowenicon;
	public bool KliknuDnevnu;
	public bool KliknuKujnu;
	public bool KliknuWc;
	public bool KliknuSpavaca;
	public GameObject Kupovina;
	public GameObject Wccanvas;
	public bool KliknuoGarderoba;
	public GameObject FloatNotifBar;
	/// <summary>
	/// Holds the "imaFloatingIcon" preference string, which defaults to "false"; gotoSettings shows
	/// FloatNotifBar only when it equals "true".
	/// </summary>
	private string FloatIma;
	public GameObject KujnaBiraj;
	public ParticleSystem Partikal1;
	public Animator Wcpadajuci;
    public MalaVelikaPolozaj PolozajKujna { get; private set; }
    public GameObject SkipButton;
    public Toggle PrekidacSpavaca;
    public GameObject ShowLoading;
    public GameObject Splash;
    public GameObject IkonicaReklamaSpavaca;
    public GameObject PozicijadesnoKujna;
    public GameObject PozicijalevoKujna;
    public GameObject PozicijacentarKujna;
    public GameObject Hrana1;
    public GameObject Hrana2;
    public GameObject Hrana3;
    public AudioMixer mixer;
    public Xylophone Xili { get; private set; }
    /// <summary>
    /// Refilled with every active object tagged "sope-sphere" each time the foam is hidden.
    /// </summary>
    private GameObject[] Sapunica1;
    public GameObject InterStitial;
    public InstantiateItems Ins { get; private set; }
    public GameObject Age;
    public GameObject odgledaoNapitakSpavanje;
    public GameObject PresvlacenjeIkonica;
    public GameObject Presvlacenje1;
    public GameObject NapitakReklama;
    public GameObject NapitakPare;
    public GameObject ButonsMain;
    /// <summary>
    /// True while the quit panel is open; the room methods skip restoring the main buttons while it
    /// is set, and NoQuit clears it.
    /// </summary>
    public bool OpenPause;
    public GameObject SleepPotion;
    public GameObject SoapClones;
    public GameObject QuitPanel;
    public GameObject Gift;
    private int WcBrojac;
    public GameObject Character;
    public GameObject MicObject;
    public GameObject Volume;
    public GameObject CoinsIcon;
    /// <summary>
    /// Off-to-the-side spot where the character is parked while the quit panel, the rate menu or a
    /// coin reward panel is shown.
    /// </summary>
    public Vector3 PausePosition;
    public Vector3 CharacterLivingRoomPostion;
    /// <summary>
    /// Kitchen spot used at level 5 and below; CharacterKitchenPostion is used from level 6 up.
    /// </summary>
    public Vector3 CharacterKitchenPostionMala;
    public Vector3 CharacterKitchenPostion;
    public Vector3 CharacterWCPostion;
    public Vector3 CharacterWCPostionToilet;
    public Vector3 CharacterBedRoomPostion;
    public Vector3 CharacterSuperMarketPosition;
    public Vector3 EasterPosition;
    public Vector3 EasterRotation;
    public Vector3 EasterScale;
    public Vector3 CharacterBathPosition;
    public Vector3 SminkanjePosition;
    public Vector3 CharacterPresvlacenjeScala;
    public Vector3 CharacterPresvlacenjePos;
    public Vector3 CharacterPresvlacenjeRot;
    public Vector3 CharacterLiv2Scala;
    public Vector3 CharacterLiv2Pos;
    public Vector3 CharacterLiv2Rot;
    public Vector3 Kada2Pozicija;
    public Vector3 Kada3Pozicija;
    public Vector3 CharacterLivingRoomRotation;
    public Vector3 CharacterKitchenRotation;
    public Vector3 CharacterWCRotation;
    public Vector3 CharacterWCRotationToilet;
    public Vector3 CharacterBedRoomRotation;
    public Vector3 BathRotation;
    public Vector3 SminkanjeRotation;
    public Vector3 Kada2Rotacija;
    public Vector3 Kada3Rotacija;
    public Vector3 HallowenSkala;
    public Vector3 HallowenPozicija;
    public Vector3 HallowenRotacija;
    public Vector3 MalaLili;
    public Vector3 NormalScale;
    public Vector3 BadScale;
    public Vector3 KitchenScale;
    public Vector3 KadaScale;
    public Vector3 WcToiletScale;
    public Vector3 Kada2Scala;
    public Vector3 Kada3Scala;
    public GameObject playHighLight;
    public GameObject eatHighLight;
    public GameObject wcHighLight;
    public GameObject sleepHighLight;

    public GameObject easterRoom;
    public GameObject livingRoom;
    public GameObject Kitchen;
    public GameObject BedRoom;
    public GameObject WC;
    public GameObject AgeGeneratorSoba;
    public GameObject SettingsSoba;
    public GameObject MiniGamesSoba;
    public GameObject livingRoomArrangementCanvas;
    public GameObject KitchenArrangementCanvas;
    public GameObject BedRoomArrangementCanvas;
    public GameObject WCArrangementCanvas;
    public GameObject Supermarket;
    public GameObject HUD;
    public AudioSource GlobalAudioSource;
    public AudioClip MaleUrinating;
    public AudioClip toiletFlush;
    public AudioClip ShowerCurtainClose;
    public AudioClip NexTRoom;
    public AudioClip NextItem;

    public GameObject currentArrangementCanvas;
    public GameObject playCollider;
    public GameObject eatCollider;
    public GameObject headCollider;
    public GameObject footCollider;
    public GameObject footCollider2;
    public GameObject soapCollider;
    public GameObject Crno;
    /// <summary>
    /// The room that SaveLastRoom writes. Not every transition updates it: the egg room, shower,
    /// wash and Halloween scenes leave it unchanged, and gotoSettings stores LivingRoom.
    /// </summary>
    Rooms lastLoadedRoom;
    /// <summary>
    /// Cached from Managers.Player.anim in Startup.
    /// </summary>
    Animator _anim;
    public GameObject ArrangeIcon;
    public GameObject WarderobeIcon;
    public GameObject Play;
    public GameObject Guitar;
    public Button PlayButton;
	public Button SleepButton;
	public Button EatButton;
	public Button WcButton;
	public bool InBedRoom;
	int _canQuit;
	/// <summary>
	/// Saved to PlayerPrefs as its integer value, so reordering or inserting members changes which
	/// room an already stored number means.
	/// </summary>
	enum Rooms{
		LivingRoom,
		LivingRoom2,
		Kitchen,
		WC,
		BedRoom,
		Supermarket,
		Presvlacenje,
		Settings,
		MiniGames,
		AgeGenerator,
		WcShower,
		WcPranje,
        Halloween
	}
	public GameObject HudCanvas;
	public int Age1;
    public GameObject Baner1;
    public GameObject Baner2;
    public GameObject Baner3;
    /// <summary>
    /// True while the character sits on the toilet; goToWC reads it together with the WC value to
    /// decide whether to sit down, stand up or just show the room.
    /// </summary>
    bool uwc;
    /// <summary>
    /// Delay in seconds before the need percentages hide again. UpaliProcente resets it to 2 and
    /// each single-need call adds 3, so it keeps growing until the next full reset.
    /// </summary>
    float vremegasenja = 2f;
    public Animator Baner;
    /// <summary>
    /// Zero vector written to the mini-games list's anchored position so the list opens scrolled
    /// back to its start.
    /// </summary>
    Vector2 position = Vector2.zero;
    public AudioClip Klik1;
    public GameObject OdgledaoVideoPanel;
    /// <summary>
    /// String mirror of the "PushNotif" preference, "true" or "false"; Startup defaults it to
    /// "true".
    /// </summary>
    public string PushNotif;
    /// <summary>
    /// String mirror of the "FloatNotif" preference, handled the same way as PushNotif.
    /// </summary>
    public string FloatNotif;
    public Toggle _PushNotif;
    public Toggle _FloatNotif;
    public GameObject Pare2;
    public GameObject ShowerWc;
    public GameObject Halloween;
    public GameObject WcCamera;
    public GameObject WcShowerCamera;
    public GameObject CanvasWC;
    public GameObject rateMenu;
    public GameObject zlatniciLike;
    public GameObject zlatniciShare;
    public GameObject PareLikeShare;
    public GameObject PareLike;
    public Renderer rend;


    /// <summary>
    /// Opens the rate menu directly, without the launch counter used in Awake.
    /// </summary>
    public void TestRate()
    {
        rateMenu.SetActive(true);
    }

    /// <summary>
    /// Hides all four need percentages after the current delay. The wait length is read once, when
    /// this coroutine starts.
    /// </summary>
    IEnumerator UgasiProcente()
    {
        yield return new WaitForSeconds(vremegasenja);
        playPercentage.SetActive(false);
        eatPercentage.SetActive(false);
        wcPercentage.SetActive(false);
        sleepPercentage.SetActive(false);
    }

    /// <summary>
    /// Shows all four need percentages and schedules them to hide 2 s later. Hide coroutines
    /// started earlier are not stopped and still fire on their own timers.
    /// </summary>
    public void UpaliProcente()
    {
        playPercentage.SetActive(true);
        eatPercentage.SetActive(true);
        wcPercentage.SetActive(true);
        sleepPercentage.SetActive(true);
        // Resets the shared delay so the single-need methods start counting from 2 s again.
        vremegasenja = 2f;
        StartCoroutine(UgasiProcente());
    }
    /// <summary>
    /// Shows the play percentage and hides it later. Because the shared delay grows by 3 s on every
    /// call, after a full reset the first single-need call waits 5 s, the next 8 s, and so on.
    /// </summary>
    public void UpaliPlayProcente()
    {
        playPercentage.SetActive(true);
        // Shared with the eat, WC and sleep variants, so calling any of them lengthens the delay
        // for all the others too.
        vremegasenja += 3f;
        StartCoroutine(UgasiPlayProcente());
    }
    /// <summary>
    /// Waits the delay in effect when this coroutine started. Later increases do not change this
    /// wait.
    /// </summary>
    IEnumerator UgasiPlayProcente()
    {
        yield return new WaitForSeconds(vremegasenja);
        playPercentage.SetActive(false);
    }
    /// <summary>
    /// Same pattern as UpaliPlayProcente, for the eat percentage, and it also adds to the shared
    /// delay.
    /// </summary>
    public void UpaliEatProcente()
    {
        eatPercentage.SetActive(true);
        vremegasenja += 3f;
        StartCoroutine(UgasiEatProcente());
    }
    IEnumerator UgasiEatProcente()
    {
        yield return new WaitForSeconds(vremegasenja);
        eatPercentage.SetActive(false);
    }
    /// <summary>
    /// Same pattern for the WC percentage.
    /// </summary>
    public void UpaliWCProcente()
    {
        wcPercentage.SetActive(true);
        vremegasenja += 3f;
        StartCoroutine(UgasiWCProcente());
    }
    IEnumerator UgasiWCProcente()
    {
        yield return new WaitForSeconds(vremegasenja);
        wcPercentage.SetActive(false);
    }
    /// <summary>
    /// Same pattern for the sleep percentage.
    /// </summary>
    public void UpaliSleepProcente()
    {
        sleepPercentage.SetActive(true);
        vremegasenja += 3f;
        StartCoroutine(UgasiSleepProcente());
    }
    IEnumerator UgasiSleepProcente()
    {
        yield return new WaitForSeconds(vremegasenja);
        sleepPercentage.SetActive(false);
    }
    /// <summary>
    /// True only after goToBedRoom's main branch runs; the other room entries set it to false.
    /// </summary>
    public bool isInBedRoom { get; private set; }
    /// <summary>
    /// Set to Started at the end of Startup.
    /// </summary>
    public ManagerStatus status { get; private set; }

    public adsUnity ads { get; private set; }


    /// <summary>
    /// Counts app starts for the rating prompt, unless the player has already rated or declined.
    /// Trace: a stored 0 becomes 1, then 2, and the third start reaches 3, which shows the menu and
    /// stores 0 again. After RateLater stores -2, the counts run -1, 0, 1, 2, and the fifth start
    /// reaches 3.
    /// </summary>
    public void Awake()
    {
        if (PlayerPrefs.GetInt("rated") == 0 && PlayerPrefs.GetInt("dontRate") == 0)
        {
            int totalStarts = PlayerPrefs.GetInt("totalStarts");
            totalStarts++;

            if (totalStarts >= 3)
            {
                rateMenu.SetActive(true);
                // Moves the character to PausePosition 0.15 s later; VratiPoz puts it back when
                // the menu closes.
                StartCoroutine(PomeriCharacter());
                // Plays the next-item sound as the menu appears.
                NextItem_func();
                totalStarts = 0;
            }
            PlayerPrefs.SetInt("totalStarts", totalStarts);
            PlayerPrefs.Save();
        }
    }




    IEnumerator PomeriCharacter()
    {
        yield return new WaitForSeconds(0.15f);
        // Uses the shared Managers.Room instance, not this component's own fields.
        Managers.Room.Character.transform.position = Managers.Room.PausePosition;
    }

    /// <summary>
    /// Returns the character to the pose of whichever room is active, testing the rooms in this
    /// order and stopping at the first match. Only the shower branch also restores rotation and
    /// scale; the others set position alone.
    /// </summary>
    public void VratiPoz()
    {
            if (Managers.Room.livingRoom.activeInHierarchy)
            {
                Managers.Room.Character.transform.position = Managers.Room.CharacterLivingRoomPostion;
            }

            else if (Managers.Room.Kitchen.activeInHierarchy)
            {
                Managers.Room.Character.transform.position = Managers.Room.CharacterKitchenPostion;
            }

            else if (Managers.Room.WC.activeInHierarchy && !Managers.Room.ShowerWc.activeInHierarchy)
            {
                Debug.Log("OVde");
                Managers.Room.Character.transform.position = Managers.Room.CharacterWCPostion;
            }
            else if (Managers.Room.ShowerWc.activeInHierarchy)
            {
                Debug.Log("OVdeTreba");
                Character.transform.position = Kada2Pozicija;
                Character.transform.rotation = Quaternion.Euler(Kada2Rotacija);
                Character.transform.localScale = Kada2Scala;
            }
            else if (Managers.Room.BedRoom.activeInHierarchy)
            {
                Managers.Room.Character.transform.position = Managers.Room.CharacterBedRoomPostion;
            }
            else if (Managers.Room.Presvlacenje1.activeInHierarchy)
            {
                Managers.Room.Character.transform.position = Managers.Room.CharacterPresvlacenjePos;
            }


    }

    /// <summary>
    /// Outside the editor this asks the Android activity to start rating. In every case it then
    /// restores the character, closes the menu and stores "rated", which stops Awake from showing
    /// the prompt again.
    /// </summary>
    public void Rate()
    {

        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    activity.Call("Rate", string.Empty);
                }
            }
        }
        VratiPoz();
        rateMenu.SetActive(false);
        PlayerPrefs.SetInt("rated", 1);
        PlayerPrefs.Save();
    }

    public void RateLater()
    {
        rateMenu.SetActive(false);
        // Makes Awake count up from -2, so the prompt returns on the fifth start from now. Nothing
        // here calls Save, so the value is written to disk by a later PlayerPrefs.Save, for
        // example in OnDisable.
        PlayerPrefs.SetInt("totalStarts", -2);
        VratiPoz();
    }

    public void DontRate()
    {
        rateMenu.SetActive(false);
        // Awake checks this flag and stops prompting for good.
        PlayerPrefs.SetInt("dontRate", 1);
        VratiPoz();
    }

    /// <summary>
    /// Grants the share reward only the first time, because the "shared" flag is read before it is
    /// set. It then asks the Android activity to share and reports the "Share" event to it.
    /// </summary>
    public void share_Adroid() {
        if (PlayerPrefs.GetInt("shared") == 0)
        {
            // The reward coroutine takes the character to the living room and adds 9 coins 3 s
            // later.
            StartCoroutine(DajCoins());
            zlatniciShare.SetActive(false);
        }

        PlayerPrefs.SetInt("shared", 1);
        PlayerPrefs.Save();


        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    activity.Call("Share", string.Empty);
                }
            }
        }
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    activity.Call("callFlurry_single", "Share");
                }
            }
        }
    }

    /// <summary>
    /// Opens the page, then grants the like reward of 4 coins once, guarded by the "liked" flag the
    /// same way sharing is, and reports the "Like" event.
    /// </summary>
    public void Like()
    {
        Application.OpenURL("https://social.example/studio-page");
        if (PlayerPrefs.GetInt("liked") == 0)
        {
            StartCoroutine(DajCoinsLike());
            zlatniciLike.SetActive(false);
        }

        PlayerPrefs.SetInt("liked", 1);
        PlayerPrefs.Save();
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    activity.Call("callFlurry_single", "Like");
                }
            }
        }
    }

    /// <summary>
    /// Closes both coin reward panels and puts the character back. In the living room only the
    /// position is reset; the other rooms re-run their full entry method to restore the pose,
    /// buttons and colliders.
    /// </summary>
    public void ClosePareDaje()
    {
        PareLikeShare.SetActive(false);
        PareLike.SetActive(false);
        Managers.Player.anim.Play("Idle");
        if (Managers.Room.livingRoom.activeInHierarchy)
        {
            Character.transform.position = CharacterLivingRoomPostion;
        }
        else if (Managers.Room.Kitchen.activeInHierarchy)
        {
            goToKitchen();
        }
        else if (Managers.Room.WC.activeInHierarchy)
        {
            goToWC();
        }
        else if (Managers.Room.BedRoom.activeInHierarchy)
        {
            goToBedRoom();
        }
    }

    public void TestDajCoins()
    {
        StartCoroutine("DajCoins");
    }

    /// <summary>
    /// Reward sequence for sharing: enter the living room, wait 1.5 s, park the character in the
    /// "Arrangment" pose with the reward panel showing, wait another 1.5 s, then add 9 coins. Every
    /// Stop call sets MikControl.udarac true, but the first Stop clears it 4 s after the sequence
    /// starts, and no later call sets it true again after the 3 s mark.
    /// </summary>
    IEnumerator DajCoins()
    {
        StartCoroutine("Stop");
        goToLivingRoom();
        StartCoroutine("Stop");
        yield return new WaitForSeconds(1.5f);
        StartCoroutine("Stop");
        Managers.Player.anim.Play("Arrangment");
        Character.transform.position = PausePosition;
        Managers.Player.anim.Play("Arrangment");
        PareLikeShare.SetActive(true);
        StartCoroutine("Stop");
        yield return new WaitForSeconds(1.5f);
        Managers.Player.anim.Play("Arrangment");
        // Coins go through Managers.Diamants 3 s after the sequence starts.
        Managers.Diamants.AddCoins(9);
        StartCoroutine("Stop");
        Managers.Player.anim.Play("Arrangment");
    }

    /// <summary>
    /// Same sequence as DajCoins, with the like panel and 4 coins.
    /// </summary>
    IEnumerator DajCoinsLike()
    {
        StartCoroutine("Stop");
        goToLivingRoom();
        StartCoroutine("Stop");
        yield return new WaitForSeconds(1.5f);
        StartCoroutine("Stop");
        Managers.Player.anim.Play("Arrangment");
        Character.transform.position = PausePosition;
        Managers.Player.anim.Play("Arrangment");
        PareLike.SetActive(true);
        StartCoroutine("Stop");
        yield return new WaitForSeconds(1.5f);
        Managers.Player.anim.Play("Arrangment");
        Managers.Diamants.AddCoins(4);
        StartCoroutine("Stop");
        Managers.Player.anim.Play("Arrangment");
    }

    /// <summary>
    /// Startup entry for this manager. It resets "pareBreak", hides the splash and loading screens
    /// when their static flags are off, defers room loading by 0.1 s, reads the notification
    /// preferences, syncs their toggles after 0.2 s and shows the need percentages for 2 s.
    /// </summary>
    public void Startup()
    {
        PlayerPrefs.SetInt("pareBreak", 0);

        if (!Loading.ShowSplash)
        {
            Splash.SetActive(false);
        }

        if (!Loading1.ShowLoading)
        {
            ShowLoading.SetActive(false);
        }
        StartCoroutine(LoadLastRoom1(0.1f));
        QuitPanel.SetActive(false);
        // Starts with the living room's arrangement canvas; each room entry replaces it with its
        // own.
        currentArrangementCanvas = livingRoomArrangementCanvas;
        _anim = Managers.Player.anim;
        status = ManagerStatus.Started;
        // A missing key reads as "true", so notifications count as enabled until the player turns
        // them off.
        PushNotif = PlayerPrefs.GetString("PushNotif", "true");
        FloatNotif = PlayerPrefs.GetString("FloatNotif", "true");
        StartCoroutine("Sacekaj");
        UpaliProcente();
    }
    /// <summary>
    /// Syncs the toggles 0.2 s after Startup or gotoSettings. The toggles are inverted: isOn false
    /// stands for enabled ("true"). ToggleFloatNotif and TogglePushNotif use the same mapping.
    /// </summary>
    IEnumerator Sacekaj()
    {
        yield return new WaitForSeconds(0.2f);
        if (PushNotif.Equals("true") == true)
        {
            _PushNotif.isOn = false;
        }
        else
        {
            _PushNotif.isOn = true;
        }
        if (FloatNotif.Equals("true") == true)
        {
            _FloatNotif.isOn = false;
        }
        else
        {
            _FloatNotif.isOn = true;
        }
    }
    // Update is called once per frame

    public void Update()
    {
        // All Escape handling starts here, so any panel that should react to the back key needs a
        // branch in ButtonFunctions.
        ButtonFunctions();
    }

    /// <summary>
    /// Shows the gift button only when adsUnity reports a reward video is available. This is
    /// checked once each time the component is enabled.
    /// </summary>
    private void OnEnable()
    {
        if (adsUnity.IMA_rewardVideo == false)
        {
            Gift.SetActive(false);
        }
        else
        {
            Gift.SetActive(true);
        }
    }

    /// <summary>
    /// Stops pending Invoke calls, removes sleep "ZZZ" effects, stores the current room and flushes
    /// PlayerPrefs, so progress is written whenever this object is disabled.
    /// </summary>
    private void OnDisable()
    {
        Cancel();
        DestroyZEf();
        SaveLastRoom();
        PlayerPrefs.Save();
    }

    /// <summary>
    /// While the "firstLaunch" key is missing, this hides the splash and loading screens, writes
    /// the key and calls itself once. The second call sees the key and takes the normal path, so
    /// the recursion goes exactly one level deep.
    /// </summary>
    public void LoadLastRoom()
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            Debug.Log("GdeSiiiiiiiiiiii");
            // Both paths load the same animator controller from Resources by name.
            Managers.Player.anim.runtimeAnimatorController = Resources.Load("Character 2") as RuntimeAnimatorController;

            if (Loading.ShowSplash)
            {
                Debug.Log("GasiSplash");
                Splash.SetActive(false);
                Loading.ShowSplash = false;
            }

            if (Loading1.ShowLoading)
            {
                Debug.Log("GasiLoading");
                ShowLoading.SetActive(false);
                Loading1.ShowLoading = false;
            }

            PlayerPrefs.SetInt("firstLaunch", 1);
            LoadLastRoom();
        }
        else
        {
            Managers.Player.anim.runtimeAnimatorController = Resources.Load("Character 2") as RuntimeAnimatorController;
            SkipButton.SetActive(false);

            if (Loading.ShowSplash)
            {
                Splash.SetActive(false);
                Loading.ShowSplash = false;
            }

            if (Loading1.ShowLoading)
            {
                ShowLoading.SetActive(false);
                Loading1.ShowLoading = false;
            }

            // Refreshes the "ChildMode" preference value.
            Age1 = PlayerPrefs.GetInt("ChildMode");

            // Crno is shown while the character sleeps and hidden while it is awake.
            if (!Managers.Player.isAwake)
            {
                Crno.SetActive(true);
            }
            else if (Managers.Player.isAwake)
            {
                Crno.SetActive(false);
            }

            // A missing key reads as 0, which maps to LivingRoom.
            lastLoadedRoom = (Rooms)PlayerPrefs.GetInt("lastLoadedRoom");

            // Home rooms show the pending interstitial when Loading.Interstitial is set; settings,
            // mini games, dressing and supermarket hide it. Stored values with no case
            // (AgeGenerator, WcShower, WcPranje, Halloween, LivingRoom2 aside) fall to default and
            // open the living room.
            switch (lastLoadedRoom)
            {
                case Rooms.LivingRoom:
                    {

                        if (Loading.Interstitial)
                        {
                            InterStitial.SetActive(true);
                        }
                        goToLivingRoom();
                    }

                    break;
                case Rooms.LivingRoom2:
                    {
                        if (Loading.Interstitial)
                        {
                            InterStitial.SetActive(true);
                        }
                        GoToLivingRoom2();
                    }
                    break;
                case Rooms.Kitchen:
                    {
                        if (Loading.Interstitial)
                        {
                            InterStitial.SetActive(true);
                        }
                        goToKitchen();
                    }
                    break;
                case Rooms.WC:
                    {
                        if (Loading.Interstitial)
                        {
                            InterStitial.SetActive(true);
                        }
                        goToWC();
                    }
                    break;
                case Rooms.BedRoom:
                    {
                        if (Loading.Interstitial)
                        {
                            InterStitial.SetActive(true);
                        }
                        goToBedRoom();
                    }
                    break;
                // gotoSettings stores LivingRoom, so a saved Settings value is not produced by the
                // code shown here.
                case Rooms.Settings:
                    {
                        gotoSettings();
                        InterStitial.SetActive(false);
                    }
                    break;
                case Rooms.MiniGames:
                    {
                        InterStitial.SetActive(false);
                        gotoMiniGames();
                    }
                    break;
                case Rooms.Presvlacenje:
                    {
                        InterStitial.SetActive(false);
                        goToPresvlacenje();
                    }
                    break;
                case Rooms.Supermarket:
                    {
                        InterStitial.SetActive(false);
                        goToSupermarket();
                    }
                    break;


                default:
                    {
                        if (Loading.Interstitial)
                        {
                            InterStitial.SetActive(true);
                        }
                        goToLivingRoom();
                    }

                    break;

            }
        }
    }

    /// <summary>
    /// Writes lastLoadedRoom as an int and saves at once; the room entry methods call this right
    /// after setting the room.
    /// </summary>
    public void SaveLastRoom()
    {
        Age1 = PlayerPrefs.GetInt("ChildMode");
        PlayerPrefs.SetInt("lastLoadedRoom", (int)lastLoadedRoom);
        PlayerPrefs.Save();
    }


    /// <summary>
    /// Hides the interstitial panel and clears its flag so later room loads do not show it again.
    /// The mixer is set twice in the same frame, so -3.2 dB is the value that stays.
    /// </summary>
    public void CloseInterStitial()
    {
        mixer.SetFloat("MasterVolume", -3.9f);
        InterStitial.SetActive(false);
        Loading.Interstitial = false;
        mixer.SetFloat("MasterVolume", -3.2f);
    }



    /// <summary>
    /// Reuses the dressing-room object and pose for the age screen. AgeGenerator has no case in
    /// LoadLastRoom, so reloading from here lands in the living room, and nothing saves the room in
    /// this method.
    /// </summary>
    public void goToAge()
    {
        PresvlacenjeIkonica.SetActive(false);
        livingRoom.SetActive(false);
        Kitchen.SetActive(false);
        WC.SetActive(false);
        BedRoom.SetActive(false);
        Supermarket.SetActive(false);
        SettingsSoba.SetActive(false);
        MiniGamesSoba.SetActive(false);
        lastLoadedRoom = Rooms.AgeGenerator;
        ButonsMain.SetActive(false);
        Presvlacenje1.SetActive(true);
        Character.transform.localScale = CharacterPresvlacenjeScala;
        Character.transform.localPosition = CharacterPresvlacenjePos;
        Character.transform.localRotation = Quaternion.Euler(CharacterPresvlacenjeRot);
       Managers.Player.anim.Play("Settings");
    }


    /// <summary>
    /// Loops forever, waiting 35 s at a time and doing nothing else. goToLivingRoom starts it by
    /// name, and the kitchen, bedroom and second living room stop it by name.
    /// </summary>
    IEnumerator MopsKrece()
    {
        while (true)
        {
            yield return new WaitForSeconds(35);
        }
    }

    /// <summary>
    /// Main entry to the living room. It clears the egg game state, leaves arrangement and wardrobe
    /// modes, picks the character animation, handles ads, shows the room and hides the others, and
    /// restores the main HUD unless a pause, arrangement, wardrobe, xylophone or toilet sequence is
    /// in progress. It finishes by setting the button states and removing a special head item.
    /// </summary>
    public void goToLivingRoom()
    {
        Managers.Room.thanksforWatchingEgg.SetActive(false);
        Senka1.SetActive(true);
        Senka2.SetActive(true);
        // Resets the fur material tint to opaque white.
        Managers.Room.FurMaterial.color = new Color(1f, 1f, 1f, 1f);
        Managers.Room.sumCoins = 0;
        heartsEaster.SetActive(false);
        eggsFallObject.SetActive(false);
        EasterPoints = 0;
        Managers.Room.LifePoints = 3;
        Korpa.SetActive(false);
        // Clears the food-drag flag so no drag from the kitchen stays active.
        DragFood.vucemHranu = false;
        canHit = false;
        SpecialClothes.instance.ChangeSpecial = false;
        SpecialClothes.instance.ChangeSpecialBuyNow = false;
        Managers.Arrangement.ArrangementMode(false);
        Senka.SetActive(true);
        Managers.Room.playPercentButton.SetActive(true);
        eatPercentButton.SetActive(false);
        wcPercentButton.SetActive(false);
        sleepPercentButton.SetActive(false);
        easterRoom.SetActive(false);
        StartCoroutine("MopsKrece");
        StartCoroutine("Stop");
        ZvukKolajder.SetActive(false);
        HudCanvas.SetActive(true);
        // Turned on here and off again further down in the same call, so Halloween ends inactive.
        Halloween.SetActive(true);
        CoinsIcon.SetActive(true);
        // While "firstLaunch" is missing no animation is chosen; otherwise an open shop plays
        // "Arrangment", an awake character idles and a sleeping one keeps the sleep state.
        if(!PlayerPrefs.HasKey("firstLaunch"))
        {

        }
        else if (ShopPanel.activeInHierarchy)
        {
            Managers.Player.anim.Play("Arrangment");
        }
        else if (Managers.Player.isAwake)
        {
            Managers.Player.anim.Play("Idle");
        }
        else 
        {
            Managers.Player.anim.Play("SpavaSoba");
        }

        Presvlacenje1.SetActive(false);
        // Passes this room's placement name to adsUnity, then hides the banner if an interstitial,
        // level-up or reward panel is covering the screen, and shows it otherwise.
        adsUnity.ShowInterstitial("DnevnasobaLok");
        if (InterStitial.activeInHierarchy || Managers.Level.levelUpCanvas.activeInHierarchy || OdgledaoVideoPanel.activeInHierarchy)
        {
            adsUnity.HideBanner();
        }

        else
            adsUnity.ShowBanner();
        PresvlacenjeIkonica.SetActive(true);
        Halloween.SetActive(false);
        livingRoom.SetActive(true);
        Kitchen.SetActive(false);
        WC.SetActive(false);
        Supermarket.SetActive(false);
        AgeGeneratorSoba.SetActive(false);
        SettingsSoba.SetActive(false);
        MiniGamesSoba.SetActive(false);
        Managers.Wardrobe.WardrobeMode(false);
        Age1 = PlayerPrefs.GetInt("ChildMode");
        soapCollider.SetActive(false);
        Character.transform.localScale = NormalScale;
        DestroyZEf();
        Cancel();
        SleepPotion.SetActive(false);

        // While any of these modes is open, the room objects below change but the buttons,
        // colliders, pose and saved room are left alone.
        if (!OpenPause && !Managers.Arrangement.isActiveArrangment && !Managers.Wardrobe.isActiveWarderobe && !Xylophone.IsOpenXyl)
        {
            ButonsMain.SetActive(true);

            // numberTwo marks the toilet sequence; during it the living-room controls are not
            // restored.
            if (!Managers.Player.wc.numberTwo)
            {
                Play.SetActive(true);
                Guitar.SetActive(true);
                ArrangeIcon.SetActive(true);
                WarderobeIcon.SetActive(true);
                Hallowenicon.SetActive(true);
                playCollider.SetActive(true);
                headCollider.SetActive(true);
                footCollider.SetActive(true);
                footCollider2.SetActive(true);
                eatCollider.SetActive(false);
                HUD.SetActive(true);
                // Entering a room wakes a sleeping character: it stands in the room, isAwake
                // becomes true and the lamp is toggled. GameObject.Find finds only active objects,
                // so the "lamp" object must be active at this point.
                if(!Managers.Player.isAwake)
                {
                    Character.transform.position = CharacterLivingRoomPostion;
                    Character.transform.rotation = Quaternion.Euler(CharacterLivingRoomRotation);
                    Managers.Player.anim.Play("Idle");
                    Managers.Player.isAwake = true;
                    GameObject.Find("lamp").SendMessage("Toggle");
                }
                else
                {
                    Character.transform.position = CharacterLivingRoomPostion;
                    Character.transform.rotation = Quaternion.Euler(CharacterLivingRoomRotation);
                }

                playHighLight.SetActive(true);
                eatHighLight.SetActive(false);
                wcHighLight.SetActive(false);
                sleepHighLight.SetActive(false);
                currentArrangementCanvas = livingRoomArrangementCanvas;
                // Recorded and saved only when the full HUD restore ran.
                lastLoadedRoom = Rooms.LivingRoom;
                isInBedRoom = false;
                SaveLastRoom();
            }
        }

        BedRoom.SetActive(false);
        Loading.Interstitial = false;
        // The current room's button is disabled and the other three enabled; each room entry
        // method follows this pattern.
        PlayButton.interactable = false;
        SleepButton.interactable = true;
        WcButton.interactable = true;
        EatButton.interactable = true;

        // When no special outfit is marked as worn, the first item attached under the head is
        // destroyed.
        if (SpecialClothes.instance.DalJeSpecial == 0)
        {
            Debug.Log("ZavrsisOvde");
            if (SpecialClothes.instance.Glava.transform.childCount > 0)
            {
                Destroy(SpecialClothes.instance.Glava.transform.GetChild(0).gameObject);
            }
        }
    }

    /// <summary>
    /// After 0.2 s plays the "Arrangment" pose and hides the banner.
    /// </summary>
    IEnumerator OtvorenLevel()
    {
        yield return new WaitForSeconds(0.2f);
        Managers.Player.anim.Play("Arrangment");
        adsUnity.HideBanner();
    }

    /// <summary>
    /// Second living-room view. Every main room object is turned off here and nothing is turned on,
    /// all four room buttons become usable and no highlight shows. A sleeping character keeps its
    /// position and only gets the sleep animation.
    /// </summary>
    public void GoToLivingRoom2()
    {
        Senka.SetActive(false);
        StopCoroutine("MopsKrece");
        StartCoroutine("Stop");
        ZvukKolajder.SetActive(false);
        Halloween.SetActive(false);
        if (!InterStitial.activeInHierarchy)
        {
            adsUnity.ShowBanner();
        }
        adsUnity.ShowInterstitial("LivingRoom2");
        if(Managers.Player.isAwake)
        {
            Managers.Player.anim.Play("Idle");
            Character.transform.position = CharacterLiv2Pos;
            Character.transform.localScale = CharacterLiv2Scala;
            Character.transform.rotation = Quaternion.Euler(CharacterLiv2Rot);
        }
        else
        {
            Managers.Player.anim.Play("SpavaSoba");
        }
        livingRoom.SetActive(false);
        Kitchen.SetActive(false);
        WC.SetActive(false);
        lastLoadedRoom = Rooms.LivingRoom2;
        BedRoom.SetActive(false);
        Supermarket.SetActive(false);
        PlayButton.interactable = true;
        SleepButton.interactable = true;
        WcButton.interactable = true;
        EatButton.interactable = true;
        playHighLight.SetActive(false);
        eatHighLight.SetActive(false);
        wcHighLight.SetActive(false);
        sleepHighLight.SetActive(false);
    }


    /// <summary>
    /// Alternates 0, 1, 0, 1 on each toilet entry and is passed to the animator's "ukojwc" integer.
    /// </summary>
    int brojac;
    /// <summary>
    /// Cycles 0, 1, 2 in PogledajWC and picks both the sitting animation and the matching exit.
    /// </summary>
    int ChooseWcState;

    /// <summary>
    /// Enters the kitchen. The three food items go back to their left, right and centre spots, ads
    /// are handled as in the living room, and a sleeping character is woken. If the guitar, pause,
    /// arrangement or wardrobe is open, or the toilet sequence is running, the room switch and save
    /// below are skipped.
    /// </summary>
    public void goToKitchen()
    {
        Senka1.SetActive(false);
        Senka2.SetActive(false);
        canHit = false;
        Senka.SetActive(false);
        Managers.Arrangement.ArrangementMode(false);
        Debug.Log("KujnaGo");
        playPercentButton.SetActive(false);
        eatPercentButton.SetActive(true);
        wcPercentButton.SetActive(false);
        sleepPercentButton.SetActive(false);
        StopCoroutine("MopsKrece");
        ZvukKolajder.SetActive(false);
        Hrana1.transform.position = PozicijalevoKujna.transform.position;
        Hrana2.transform.position = PozicijadesnoKujna.transform.position;
        Hrana3.transform.position = PozicijacentarKujna.transform.position;

        adsUnity.ShowInterstitial("KujnaLok");
        if (InterStitial.activeInHierarchy || Managers.Level.levelUpCanvas.activeInHierarchy || OdgledaoVideoPanel.activeInHierarchy)
            adsUnity.HideBanner();

        else
            adsUnity.ShowBanner();
        Age1 = PlayerPrefs.GetInt("ChildMode");


        Character.transform.localScale = KitchenScale;
        if (ShopPanel.activeInHierarchy)
        {
            Managers.Player.anim.Play("Arrangment");
        }
        else if (Managers.Player.isAwake)
        {
            Managers.Player.anim.Play("Idle");
        }
        else
        {
            Character.transform.position = CharacterLivingRoomPostion;
            Character.transform.rotation = Quaternion.Euler(CharacterLivingRoomRotation);
            Managers.Player.anim.Play("Idle");
            Managers.Player.isAwake = true;
            GameObject.Find("lamp").SendMessage("Toggle");
        }
        SleepPotion.SetActive(false);
        DestroyZEf();
        Cancel();
        soapCollider.SetActive(false);

        if (!PlayGuitar.isOpen)
        {
            if (!OpenPause && !Managers.Arrangement.isActiveArrangment && !Managers.Wardrobe.isActiveWarderobe)
            {

                if (Ui.OpenPanel)
                {
                    ButonsMain.SetActive(false);
                }
                else ButonsMain.SetActive(true);

                if (!Managers.Player.isAwake)
                {
                    Character.transform.position = PausePosition;
                }
                else
                {
                    ArrangeIcon.SetActive(true);
                    // Level 6 and above uses the full kitchen spot; levels 1 to 5 use the
                    // smaller-layout spot.
                    if (Managers.Level.level > 5)
                    {
                        Character.transform.position = CharacterKitchenPostion;
                    }
                    else
                    {
                        Character.transform.position = CharacterKitchenPostionMala;
                    }

                    Character.transform.rotation = Quaternion.Euler(CharacterKitchenRotation);
                }
                if (!Managers.Player.wc.numberTwo)
                {
                    Play.SetActive(false);
                    Guitar.SetActive(false);
                    WarderobeIcon.SetActive(false);
                    playCollider.SetActive(true);
                    footCollider.SetActive(true);
                    footCollider2.SetActive(true);
                    eatCollider.SetActive(false);
                    HUD.SetActive(true);
                    livingRoom.SetActive(false);
                    Kitchen.SetActive(true);
                    WC.SetActive(false);
                    BedRoom.SetActive(false);

                    Supermarket.SetActive(false);
                    playHighLight.SetActive(false);
                    eatHighLight.SetActive(true);
                    wcHighLight.SetActive(false);
                    sleepHighLight.SetActive(false);
                    currentArrangementCanvas = KitchenArrangementCanvas;
                    // Compared before lastLoadedRoom is overwritten, so the cart is emptied only
                    // when coming straight from the supermarket.
                    if (lastLoadedRoom == Rooms.Supermarket)
                    {
                        Managers.FoodShelf.DestroyFoodFromCart();
                    }
                    // Hides the food containers, clears the displayed items and creates them again
                    // from the inventory, in that order.
                    Managers.Inventory.HideFoodContainers();
                    Managers.Inventory.DeleteItems();
                    Managers.Inventory.InstantiateItem();
                    lastLoadedRoom = Rooms.Kitchen;
                    isInBedRoom = false;
                    SaveLastRoom();

                    PlayButton.interactable = true;
                    SleepButton.interactable = true;
                    WcButton.interactable = true;
                    EatButton.interactable = false;
                }
            }
        }



        // Cleared on every kitchen entry, even when the room switch was skipped.
        Loading.Interstitial = false;
    }

    /// <summary>
    /// Plays the "ulaz" entry animation once when Loading.mase is set and the bedroom is not open,
    /// then clears the flag.
    /// </summary>
    public void MaseInterstitial()
    {
        if (Loading.mase && !BedRoom.activeInHierarchy)
        {
            Managers.Player.anim.Play("ulaz");
            Loading.mase = false;
        }
    }

    /// <summary>
    /// Sits the character on the toilet 0.1 s after goToWC starts it. The variant advances before
    /// use, so from the initial 0 the first visit plays "WcAnimSkace2" (state 1), the next
    /// "WcAnimSkace 0" (state 2), and the third "WcAnimSkace" (state 0).
    /// </summary>
    IEnumerator PogledajWC()
    {
        yield return new WaitForSeconds(0.1f);
        ChooseWcState++;
        if (ChooseWcState > 2)
        {
            ChooseWcState = 0;
        }
        Character.transform.position = CharacterWCPostionToilet;
        Character.transform.rotation = Quaternion.Euler(CharacterWCRotationToilet);
        Character.transform.localScale = WcToiletScale;
        Debug.Log("UKOJWC" + brojac);
        if (ChooseWcState == 0)
        {
            Managers.Player.anim.Play("WcAnimSkace");
        }
        else if (ChooseWcState == 1)
        {
            Managers.Player.anim.Play("WcAnimSkace2");
        }
        else if (ChooseWcState == 2)
        {
            Managers.Player.anim.Play("WcAnimSkace 0");
        }

        uwc = true;

        // Nothing follows this wait.
        yield return new WaitForSeconds(0.8f); 
    }

    /// <summary>
    /// Plays the exit that matches the sitting variant (states 1 and 2 use "WcIzlazi", state 0
    /// "WcIzlazi2"). After 1 s it moves the character back to the standing WC pose with KadaScale.
    /// </summary>
    IEnumerator izlaziIzWc()
    {
        
        if (ChooseWcState == 1 || ChooseWcState == 2)
        {
            Managers.Player.anim.Play("WcIzlazi");
        }
        else
        {
            Managers.Player.anim.Play("WcIzlazi2");
        }
     
        yield return new WaitForSeconds(1f);  
        Character.transform.position = CharacterWCPostion;
        Character.transform.rotation = Quaternion.Euler(CharacterWCRotation);
        Character.transform.localScale = KadaScale;

        yield return new WaitForSeconds(0.5f);

    }
    /// <summary>
    /// Starts the urinating sound 0.2 s after the toilet sequence begins.
    /// </summary>
    IEnumerator WaithSound()
    {
        yield return new WaitForSeconds(0.2f);
        GlobalAudioSource.clip = MaleUrinating;
        GlobalAudioSource.Play();
    }

    /// <summary>
    /// Enters the WC and runs the toilet logic, driven by the WC need value and uwc. At 30 or below
    /// with uwc false, the character sits down. At 30 or above with uwc true, it stands up. At 30
    /// or above with uwc false, it just stands in the room. Exactly 30 with uwc false sits down,
    /// because that branch is tested first.
    /// </summary>
    public void goToWC()
    {

        Senka1.SetActive(true);
        Senka2.SetActive(true);
        canHit = false;
        Senka.SetActive(true);
        Managers.Arrangement.ArrangementMode(false);
        Managers.Room.Tus.SetActive(false);
        playPercentButton.SetActive(false);
        eatPercentButton.SetActive(false);
        wcPercentButton.SetActive(true);
        sleepPercentButton.SetActive(false);
        StartCoroutine("Stop");
        ZvukKolajder.SetActive(false);
        // The normal WC camera is turned on and the shower camera off, so entering the WC leaves
        // the bath view.
        WcCamera.SetActive(true);
        ShowerWc.SetActive(false);
        Halloween.SetActive(false);
        WcShowerCamera.SetActive(false);
        if (InterStitial.activeInHierarchy || Managers.Level.levelUpCanvas.activeInHierarchy || OdgledaoVideoPanel.activeInHierarchy)
            adsUnity.HideBanner();

        else
            adsUnity.ShowBanner();
        WarderobeIcon.SetActive(false);

        Character.transform.localScale = KadaScale;
        if (Ui.OpenPanel)
        {
            ButonsMain.SetActive(false);
        }
        else ButonsMain.SetActive(true);
        SleepPotion.SetActive(false);
        DestroyZEf();
        soapCollider.SetActive(false);
        Cancel();

        // With the guitar open or the pause active, only the common steps above run, and the room
        // itself is not switched.
        if (!PlayGuitar.isOpen)
        {
            if (!OpenPause)
            {
                if (!Managers.Player.wc.numberTwo)
                {
                    Play.SetActive(false);
                    Guitar.SetActive(false);
                    WarderobeIcon.SetActive(false);
                }
                playCollider.SetActive(true);
                headCollider.SetActive(true);
                footCollider.SetActive(true);
                footCollider2.SetActive(true);
                eatCollider.SetActive(false);

                // A sleeping character is woken here, so the three branches below always see
                // isAwake as true.
                if (!Managers.Player.isAwake)
                {
                    Character.transform.position = PausePosition;
                    PlayButton.interactable = true;
                    SleepButton.interactable = true;
                    WcButton.interactable = false;
                    EatButton.interactable = true;
                    Character.transform.position = CharacterLivingRoomPostion;
                    Character.transform.rotation = Quaternion.Euler(CharacterLivingRoomRotation);
                    Managers.Player.anim.Play("Idle");
                    Managers.Player.isAwake = true;
                    GameObject.Find("lamp").SendMessage("Toggle");

                }

                HUD.SetActive(true);



                if (Managers.Player.wc.value <= 30f && Managers.Player.isAwake && !uwc)
                {
                    Debug.Log("OvdeeeeWCCCC");

                    StartCoroutine("WaithSound");
                    StartCoroutine("PogledajWC");
                    // brojac flips between 0 and 1 and goes to the animator before WcAnimSkace
                    // plays. PogledajWC replaces that animation 0.1 s later with its own variant.
                    brojac++;
                    if (brojac > 1)
                    {
                        brojac = 0;
                    }
                    
                    Managers.Player.anim.SetInteger("ukojwc", brojac);

                    Managers.Player.anim.Play("WcAnimSkace");
                    uwc = true;
                    PlayerPrefs.SetInt("WcBrojac", WcBrojac);
                    ArrangeIcon.SetActive(false);
                    // Marks the toilet sequence. While it is set, the living room, kitchen,
                    // bedroom, shower, wash and Halloween entries stop changing the scene.
                    Managers.Player.wc.numberTwo = true;
                    // The WC value rises by 50 while "firstLaunch" is missing and by 60 otherwise.
                    // Once it is back at 30 or more, the next goToWC with uwc still true takes the
                    // stand-up branch.
                    if (!PlayerPrefs.HasKey("firstLaunch"))
                    {
                        Managers.Player.wc.IncWCValue(50f);
                    }
                    else
                        Managers.Player.wc.IncWCValue(60f);

                    Character.transform.position = CharacterWCPostionToilet;
                    Character.transform.rotation = Quaternion.Euler(CharacterWCRotationToilet);
                    Character.transform.localScale = WcToiletScale;
                    // All four room buttons and the touch colliders are turned off so the player
                    // cannot leave or poke the character while it sits.
                    PlayButton.interactable = false;
                    SleepButton.interactable = false;
                    WcButton.interactable = false;
                    EatButton.interactable = false;
                    headCollider.SetActive(false);
                    playCollider.SetActive(false);
                    footCollider.SetActive(false);
                    footCollider2.SetActive(false);
                    Managers.Arrangement.CetkaWc.SetActive(false);
                    blinkafterwc = false;

                    

                }
              
                else if (Managers.Player.wc.value >= 30f && Managers.Player.isAwake && uwc)
                {
                    Debug.Log("IzlaziIZWc");
                    uwc = false;
                    Character.transform.position = CharacterWCPostionToilet;
                    Character.transform.rotation = Quaternion.Euler(CharacterWCRotationToilet);
                    Character.transform.localScale = WcToiletScale;
                    PlayButton.interactable = true;
                    SleepButton.interactable = true;
                    WcButton.interactable = false;
                    EatButton.interactable = true;
                    // Starts the exit animation, which returns the character to the standing pose
                    // 1 s later.
                    blinkafterwc = true;
                    StartCoroutine("izlaziIzWc");
                    Wcpadajuci.Play("wc padajuci vrati");

                }
                else if(Managers.Player.wc.value >= 30f && Managers.Player.isAwake && !uwc)
                {
                    Debug.Log("NormalanWC");
                    Managers.Arrangement.CetkaWc.SetActive(true);
                    Character.transform.position = CharacterWCPostion;
                    Character.transform.rotation = Quaternion.Euler(CharacterWCRotation);
                    Character.transform.localScale = KadaScale;
                    PlayButton.interactable = true;
                    SleepButton.interactable = true;
                    WcButton.interactable = false;
                    EatButton.interactable = true;
                    if (ShopPanel.activeInHierarchy)
                    {
                        Managers.Player.anim.Play("Arrangment");
                    }
                    else
                    {
                        Managers.Player.anim.Play("Idle");
                    }
                }

                livingRoom.SetActive(false);
                Kitchen.SetActive(false);
                WC.SetActive(true);
                BedRoom.SetActive(false);

                Supermarket.SetActive(false);
                playHighLight.SetActive(false);
                eatHighLight.SetActive(false);
                wcHighLight.SetActive(true);
                sleepHighLight.SetActive(false);
                currentArrangementCanvas = WCArrangementCanvas;
                lastLoadedRoom = Rooms.WC;
                isInBedRoom = false;
                SaveLastRoom();
                DestroyZEf();
                Cancel();

                Loading.Interstitial = false;
                CanvasWC.SetActive(true);
                HudCanvas.SetActive(true);
            }

        }
        // The shower object is hidden again at the end, whichever branches ran.
        Managers.Room.Tus.SetActive(false);
    }

    /// <summary>
    /// Enters the bedroom. The bed pose is set at the start, before anything else. Under the guitar
    /// and pause checks, the character is hidden during arrangement mode; a sleeping character
    /// schedules StartZ after 1 s. The closing block picks the final animation, which replaces any
    /// earlier choice.
    /// </summary>
    public void goToBedRoom()
    {
        Senka1.SetActive(false);
        Senka2.SetActive(false);
        canHit = false;
        Senka.SetActive(false);
        Managers.Arrangement.ArrangementMode(false);
        Character.transform.position = CharacterBedRoomPostion;
        Character.transform.rotation = Quaternion.Euler(CharacterBedRoomRotation);
        playPercentButton.SetActive(false);
        eatPercentButton.SetActive(false);
        wcPercentButton.SetActive(false);
        sleepPercentButton.SetActive(true);
        StopCoroutine("MopsKrece");
        StartCoroutine("Stop");
        // Runs before BedRoom is activated below, so when coming from another room only its awake
        // branch can match.
        AnimacijaSpavaca();
        ZvukKolajder.SetActive(false);
        adsUnity.ShowInterstitial("SpavacaLok");
        if (InterStitial.activeInHierarchy || Managers.Level.levelUpCanvas.activeInHierarchy || OdgledaoVideoPanel.activeInHierarchy)
            adsUnity.HideBanner();

        else
            adsUnity.ShowBanner();
        soapCollider.SetActive(false);

        Character.transform.localScale = BadScale;

        if (Ui.OpenPanel)
        {
            ButonsMain.SetActive(false);
        }
        else ButonsMain.SetActive(true);
        SleepPotion.SetActive(false);
        DestroyZEf();
        Cancel();

        if (!PlayGuitar.isOpen)
        {
            if (!OpenPause)
            {
                DestroyZEf();
                Cancel();
                WarderobeIcon.SetActive(false);

                if (!Managers.Player.wc.numberTwo)
                {
                    Play.SetActive(false);
                    Guitar.SetActive(false);
                    if (Managers.Player.isAwake)
                    {
                        if (!Managers.Arrangement.isActiveArrangment)
                        {
                            Character.SetActive(true);

                            ArrangeIcon.SetActive(true);
                        }
                        else
                        {
                            Character.SetActive(false);

                            ArrangeIcon.SetActive(false);
                        }
                        DestroyZEf();
                        Cancel();
                    }
                    else if (!Managers.Player.isAwake)
                    {
                        if (!Managers.Arrangement.isActiveArrangment)
                        {
                            Character.SetActive(true);
                            // StartZ runs 1 s later and cancels pending Invoke calls unless the
                            // character is still asleep in the bedroom.
                            StartCoroutine(Waith(1f));
                        }
                        else
                        {
                            Character.SetActive(false);
                            DestroyZEf();
                            Cancel();
                        }

                        ArrangeIcon.SetActive(false);
                    }

                    HUD.SetActive(true);
                    playCollider.SetActive(true);
                    headCollider.SetActive(true);
                    eatCollider.SetActive(false);
                    livingRoom.SetActive(false);
                    Kitchen.SetActive(false);
                    WC.SetActive(false);
                    BedRoom.SetActive(true);

                    Supermarket.SetActive(false);
                    playHighLight.SetActive(false);
                    eatHighLight.SetActive(false);
                    wcHighLight.SetActive(false);
                    sleepHighLight.SetActive(true);
                    currentArrangementCanvas = BedRoomArrangementCanvas;
                    lastLoadedRoom = Rooms.BedRoom;
                    isInBedRoom = true;
                    SaveLastRoom();
                    PlayButton.interactable = true;
                    SleepButton.interactable = false;
                    WcButton.interactable = true;
                    EatButton.interactable = true;

                }

                Loading.Interstitial = false;
            }
        }

        // While "firstLaunch" is missing the character stands awake and the ad icon is hidden.
        // Otherwise an open shop plays "Arrangment", an awake character stands and a sleeping one
        // sleeps, and the ad icon is shown.
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            Managers.Player.anim.Play("SpavacaIdleBudan");
            IkonicaReklamaSpavaca.SetActive(false);
            Managers.Player.anim.Play("SpavacaIdleBudan");
        }
        else
        {
            

            if(ShopPanel.activeInHierarchy)
            {
                Managers.Player.anim.Play("Arrangment");
            }
            else if (Managers.Player.isAwake)
            {
                Managers.Player.anim.Play("SpavacaIdleBudan");
            }
            else 
            {
                Managers.Player.anim.Play("SpavaSoba");
            }
            IkonicaReklamaSpavaca.SetActive(true);
        }
    }


    /// <summary>
    /// Starts the egg game. The first child of the egg container is shown and every other egg is
    /// hidden, each at a random x between -6.65 and 6.65 and height 2.76. With no children the loop
    /// does nothing. Lives go back to 3, the start panel opens and the touch colliders are turned
    /// off. The saved room is not changed.
    /// </summary>
    public void GoToEasterRoom()
    {
        Senka1.SetActive(false);
        Senka2.SetActive(false);
        for (int eggCount = Managers.Room.eggsFallObject.transform.childCount, j = 0; j < eggCount; j++)
        {
            if (j > 0)
            {
                Managers.Room.eggsFallObject.transform.GetChild(j).gameObject.SetActive(false);
                Managers.Room.eggsFallObject.transform.GetChild(j).gameObject.transform.localPosition = new Vector3(Random.Range(-6.65f, 6.65f), 2.76f, 0);
            }
            else
            {
                Managers.Room.eggsFallObject.transform.GetChild(j).gameObject.SetActive(true);
                Managers.Room.eggsFallObject.transform.GetChild(j).gameObject.transform.localPosition = new Vector3(Random.Range(-6.65f, 6.65f), 2.76f, 0);
            }

        }
        Managers.Room.WatchVideoEgg.SetActive(false);
        StartPanelEaster.SetActive(true);
        LifePoints = 3;
        Korpa.SetActive(true);
        playCollider.SetActive(false);
        headCollider.SetActive(false);
        footCollider.SetActive(false);
        footCollider2.SetActive(false);
        eatCollider.SetActive(false);
        Managers.Room.Character.transform.position = EasterPosition;
        Character.transform.localScale = EasterScale;
        Character.transform.rotation = Quaternion.Euler(EasterRotation);
        ButonsMain.SetActive(false);
        Managers.Player.anim.Play("jaja ulaz");
        livingRoom.SetActive(false);
        easterRoom.SetActive(true);
        Kitchen.SetActive(false);
        WC.SetActive(false);
        BedRoom.SetActive(false);
        Supermarket.SetActive(false);
        AgeGeneratorSoba.SetActive(false);
        SettingsSoba.SetActive(false);
        MiniGamesSoba.SetActive(false);
        Managers.Room.GameOverEaster.SetActive(false);
    }

    /// <summary>
    /// Picks the bedroom animation from the sleep value. A sleeping character in the bedroom uses
    /// "SpavaSoba" below 95 and "sp lampa" above 95. A value of exactly 95 matches neither branch,
    /// so the animation stays as it was. An awake character plays the standing idle.
    /// </summary>
    public void AnimacijaSpavaca()
    {
        if(!Managers.Player.isAwake && BedRoom.activeInHierarchy && Managers.Player.sleep.value < 95f)
        {
            Managers.Player.anim.Play("SpavaSoba");       
        }
        else if (!Managers.Player.isAwake && BedRoom.activeInHierarchy && Managers.Player.sleep.value > 95f)
        {
            Managers.Player.anim.Play("sp lampa");
        }
        else if (Managers.Player.isAwake)
        {
            Managers.Player.anim.Play("SpavacaIdleBudan");
            StartCoroutine("PonovoPozovi");
        }
    }

    /// <summary>
    /// Sets MikControl.udarac to true; nothing after the wait clears it.
    /// </summary>
    IEnumerator PonovoPozovi()
    {
        MikControl.udarac = true;
        yield return new WaitForSeconds(1f);
    }

    public void AnimacijaSpavacaSpava()
    {
        StartCoroutine("Spava");
    }

    public void AnimacijaSpavacaBudanDugme()
    {
        StartCoroutine("BudiSe");
    }

    /// <summary>
    /// 0.2 s later, a sleeping character in the bedroom starts falling asleep below 95 and plays
    /// "sp lampa" at 95 or more. Asleep outside the bedroom with a sleep value above 15, it plays
    /// "SpavaSoba".
    /// </summary>
    IEnumerator Spava()
    {
        yield return new WaitForSeconds(0.2f);

        if (!Managers.Player.isAwake && BedRoom.activeInHierarchy && Managers.Player.sleep.value < 95f)
        {
            Managers.Player.anim.Play("PocinjeDaSpava");
        }
        else if (!Managers.Player.isAwake && BedRoom.activeInHierarchy && Managers.Player.sleep.value >= 95f)
        {
            Managers.Player.anim.Play("sp lampa");
        }

        else if (Managers.Player.sleep.value > 15f && !Managers.Player.isAwake)
        {
            Managers.Player.anim.Play("SpavaSoba");
        }
    }
    /// <summary>
    /// 0.3 s later, an awake character in the bedroom below 94 plays the wake-up animation if layer
    /// 0 is still in "SpavaSoba", and the standing idle otherwise. Above 94, still asleep, it plays
    /// "sp lampa". A value of exactly 94 matches neither.
    /// </summary>
    IEnumerator BudiSe()
    {
        yield return new WaitForSeconds(0.3f);

        if (Managers.Player.isAwake && BedRoom.activeInHierarchy && Managers.Player.sleep.value < 94f)
        {

            if (Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("SpavaSoba"))
            {
                Managers.Player.anim.Play("BudiSe");
            }
            else
            {
                Managers.Player.anim.Play("SpavacaIdleBudan");
            }
        }

        else if (Managers.Player.sleep.value > 94f && !Managers.Player.isAwake)
        {
            Managers.Player.anim.Play("sp lampa");
        }
    }

    /// <summary>
    /// Opens the supermarket with the HUD hidden. The banner is hidden both before and after the
    /// interstitial call, so it ends hidden.
    /// </summary>
    public void goToSupermarket()
    {
        Senka.SetActive(false);
        StartCoroutine("Stop");
        ZvukKolajder.SetActive(false);
        KujnaBiraj.SetActive(true);
        Managers.Player.anim.Play("Settings");
        adsUnity.HideBanner();
        adsUnity.ShowInterstitial("SupermarketLok");
        adsUnity.HideBanner();
        soapCollider.SetActive(false);
        GlobalAudioSource.clip = NexTRoom;
        GlobalAudioSource.Play();
        SleepPotion.SetActive(false);
        Character.transform.position = CharacterSuperMarketPosition;
        HUD.SetActive(false);
        livingRoom.SetActive(false);
        Kitchen.SetActive(false);
        WC.SetActive(false);
        BedRoom.SetActive(false);

        Supermarket.SetActive(true);
        lastLoadedRoom = Rooms.Supermarket;
        isInBedRoom = false;
        SaveLastRoom();
        Loading.Interstitial = false;
    }

    /// <summary>
    /// Opens settings. The floating-notification row is shown only when "imaFloatingIcon" is
    /// "true", the notification toggles are re-synced after 0.2 s, and the coin badges for like and
    /// share are hidden once they have been paid.
    /// </summary>
    public void gotoSettings()
    {
        Senka.SetActive(false);
        FloatIma = PlayerPrefs.GetString("imaFloatingIcon", "false");
        if (FloatIma.Equals("true") == true)
        {
            FloatNotifBar.SetActive(true);
        }
        else
        {
            FloatNotifBar.SetActive(false);
        }
        StartCoroutine("Stop");
        ZvukKolajder.SetActive(false);
        StartCoroutine("Sacekaj");
        // Two animations are played in one call; "Settings", played last, is the one that takes
        // effect.
        Managers.Player.anim.Play("Arrangment");
        GlobalAudioSource.clip = NexTRoom;
        GlobalAudioSource.Play();
        Managers.Player.anim.Play("Settings");
        adsUnity.HideBanner();
        livingRoom.SetActive(false);
        Kitchen.SetActive(false);
        WC.SetActive(false);
        BedRoom.SetActive(false);

        Supermarket.SetActive(false);
        SettingsSoba.SetActive(true);
        MiniGamesSoba.SetActive(false);
        ButonsMain.SetActive(false);
        Presvlacenje1.SetActive(false);
        // Stores LivingRoom, not Settings, so a restart from here opens the living room.
        lastLoadedRoom = Rooms.LivingRoom;
        Loading.Interstitial = false;

        if(PlayerPrefs.GetInt("liked") == 1)
        {
            zlatniciLike.SetActive(false);
        }
        if(PlayerPrefs.GetInt("shared") == 1)
        {
            zlatniciShare.SetActive(false);
        }
    }

    /// <summary>
    /// Does nothing while the shop panel is open. GameObject.Find needs the "Content" object
    /// active, so MiniGamesSoba is turned on before the lookup.
    /// </summary>
    public void gotoMiniGames()
    {
        if (!ShopPanel.activeInHierarchy)
        {
          
            Senka.SetActive(false);
            StartCoroutine("Stop");
            ZvukKolajder.SetActive(false);
            GlobalAudioSource.clip = NexTRoom;
            GlobalAudioSource.Play();

            adsUnity.HideBanner();
            livingRoom.SetActive(false);
            Kitchen.SetActive(false);
            WC.SetActive(false);
            BedRoom.SetActive(false);

            Supermarket.SetActive(false);
            SettingsSoba.SetActive(false);
            MiniGamesSoba.SetActive(true);
            GameObject.Find("Content").GetComponent<RectTransform>().anchoredPosition = position;
            ButonsMain.SetActive(false);
            lastLoadedRoom = Rooms.MiniGames;
            Character.transform.localScale = CharacterPresvlacenjeScala;
            Character.transform.localPosition = CharacterPresvlacenjePos;
            Character.transform.localRotation = Quaternion.Euler(CharacterPresvlacenjeRot);
            Loading.Interstitial = false;
            Managers.Player.anim.Play("miniGame");
        }

    }

    

    /// <summary>
    /// Opens the dressing room 0.1 s after IdiUSobuZaPresvlacenje.
    /// </summary>
    IEnumerator SobaGo()
    {
     
        yield return new WaitForSeconds(0.1f);
        goToPresvlacenje();
        
    }



    public void IdiUSobuZaPresvlacenje()
    {
         StartCoroutine("SobaGo");
    }


    /// <summary>
    /// Opens the dressing room only for an awake character; a sleeping one gets just the shadow,
    /// the Stop timer and the collider sound change. Settings and mini-games objects are not turned
    /// off here.
    /// </summary>
    public void goToPresvlacenje()
    {
        Senka.SetActive(true);
        StartCoroutine("Stop");
        ZvukKolajder.SetActive(false);
        if (Managers.Player.isAwake)
        {
            GlobalAudioSource.clip = NexTRoom;
            GlobalAudioSource.Play();
            adsUnity.HideBanner();
            PresvlacenjeIkonica.SetActive(false);
            ButonsMain.SetActive(false);
            Presvlacenje1.SetActive(true);
            livingRoom.SetActive(false);
            Kitchen.SetActive(false);
            WC.SetActive(false);
            BedRoom.SetActive(false);
            Supermarket.SetActive(false);
            Character.transform.localScale = CharacterPresvlacenjeScala;
            Character.transform.localPosition = CharacterPresvlacenjePos;
            Character.transform.localRotation = Quaternion.Euler(CharacterPresvlacenjeRot);
            Loading.Interstitial = false;
            lastLoadedRoom = Rooms.Presvlacenje;

            Managers.Player.anim.Play("IdlePresvlacenje");

        }
    }
    

    /// <summary>
    /// Switches the WC to its bath view by swapping cameras and hiding the WC and HUD canvases.
    /// Blocked during the toilet sequence. VratiPoz uses the same Kada2 pose when the shower is
    /// open.
    /// </summary>
    public void gotoWcShower()
    {
        StartCoroutine("Stop");
        if (!Managers.Player.wc.numberTwo)
        {
            Senka.SetActive(false);
            Managers.Player.anim.Play("KupaSe");
            GlobalAudioSource.clip = NexTRoom;
            GlobalAudioSource.Play();
            ShowerWc.SetActive(true);
            Halloween.SetActive(false);
            WcShowerCamera.SetActive(true);
            WcCamera.SetActive(false);
            HudCanvas.SetActive(false);
            CanvasWC.SetActive(false);
            Character.transform.position = Kada2Pozicija;
            Character.transform.rotation = Quaternion.Euler(Kada2Rotacija);
            Character.transform.localScale = Kada2Scala;
        }
    }

    /// <summary>
    /// Shows the Halloween scene with the HUD hidden, unless the toilet sequence is running. Escape
    /// leaves through NazadHaloween.
    /// </summary>
    public void gotoHalloween()
    {
        StartCoroutine("Stop");
        if (!Managers.Player.wc.numberTwo)
        {
            Senka.SetActive(false);
            Managers.Player.anim.Play("Hallowen Iddle");
            GlobalAudioSource.clip = NexTRoom;
            GlobalAudioSource.Play();
            ShowerWc.SetActive(false);
            livingRoom.SetActive(false);
            Halloween.SetActive(true);
            WcShowerCamera.SetActive(false);
            WcCamera.SetActive(false);
            HudCanvas.SetActive(false);
            CanvasWC.SetActive(false);
            Character.transform.position = HallowenPozicija;
            Character.transform.rotation = Quaternion.Euler(HallowenRotacija);
            Character.transform.localScale = HallowenSkala;
        }
    }

    /// <summary>
    /// Second WC sub-view with both WC cameras off and the Kada3 pose; blocked during the toilet
    /// sequence.
    /// </summary>
    public void gotoWcPranje()
    {
        StartCoroutine("Stop");
        if (!Managers.Player.wc.numberTwo)
        {
            Senka.SetActive(false);
            Managers.Player.anim.Play("Settings");
            GlobalAudioSource.clip = NexTRoom;
            GlobalAudioSource.Play();
            ShowerWc.SetActive(false);
            Halloween.SetActive(false);
            WcShowerCamera.SetActive(false);
            WcCamera.SetActive(false);
            HudCanvas.SetActive(false);
            CanvasWC.SetActive(false);
            Character.transform.position = Kada3Pozicija;
            Character.transform.rotation = Quaternion.Euler(Kada3Rotacija);
            Character.transform.localScale = Kada3Scala;
        }
    }


    public void MainButtonSound()
    {
        GlobalAudioSource.clip = NexTRoom;
        GlobalAudioSource.Play();
    }


    /// <summary>
    /// This runs every physics step through FixedUpdate. Soap bubbles are hidden and their
    /// colliders disabled whenever neither WC camera (main or bath view) is on, and the bubble
    /// counter resets to 0.
    /// </summary>
    public void DestroyFoam()
    {
        // FindGameObjectsWithTag returns active objects, and hiding a bubble only disables its
        // renderer and collider, so the same bubbles are found and disabled again on every physics
        // step outside the WC.
        if (!WcCamera.activeInHierarchy && !WcShowerCamera.activeInHierarchy)
        {
            Soap.KOlkoBalonceta = 0;
            Sapunica1 = GameObject.FindGameObjectsWithTag("sope-sphere");
            foreach (GameObject balon in Sapunica1)
            {
                balon.GetComponent<MeshRenderer>().enabled = false;
                balon.GetComponent<SphereCollider>().enabled = false;
            }
        }

    }

    /// <summary>
    /// Same bubble hiding as DestroyFoam, without the camera check.
    /// </summary>
    public void DestroyNaUdarac()
    {
        Soap.KOlkoBalonceta = 0;
        Sapunica1 = GameObject.FindGameObjectsWithTag("sope-sphere");
        foreach (GameObject balon in Sapunica1)
        {
            balon.GetComponent<MeshRenderer>().enabled = false;
            balon.GetComponent<SphereCollider>().enabled = false;
        }
    }


    /// <summary>
    /// Waits the given time, then runs StartZ.
    /// </summary>
    public IEnumerator Waith(float time)
    {
        yield return new WaitForSeconds(time);
        StartZ();
    }

    /// <summary>
    /// Leaves pending Invoke calls running while the character sleeps in the bedroom and cancels
    /// them in every other case.
    /// </summary>
    public void StartZ()
    {
        if (!Managers.Player.isAwake && BedRoom.activeInHierarchy)
        {
        }

        else
        {
            Cancel();
        }
    }

    /// <summary>
    /// Destroys every active object tagged "ZZZ".
    /// </summary>
    public void DestroyZEf()
    {
        GameObject[] Anim = GameObject.FindGameObjectsWithTag("ZZZ");

        if (Anim != null)
        {
            foreach (GameObject ZZZEF in Anim)
            { Destroy(ZZZEF); }
        }
    }

    public void Cancel()
    {
        // CancelInvoke with no arguments stops every Invoke and InvokeRepeating on this component,
        // including the "Baners" repeat started in LoadLastRoom1, and most room entries call this.
        CancelInvoke();
    }

    /// <summary>
    /// Runs DestroyFoam at the fixed physics rate.
    /// </summary>
    private void FixedUpdate()
    {
        DestroyFoam();
    }

    /// <summary>
    /// Plays the next-item clip at full volume; the volume stays at 1 for later clips on this
    /// source.
    /// </summary>
    public void NextItem_func()
    {


        GlobalAudioSource.clip = NextItem;
        GlobalAudioSource.volume = 1.0f;
        GlobalAudioSource.Play();

    }

    public void Klik()
    {

        GlobalAudioSource.clip = Boing;
        GlobalAudioSource.volume = 1.0f;
        GlobalAudioSource.Play();
    }

    /// <summary>
    /// Returns to the living room 0.1 s later and makes sure the Halloween scene ends hidden.
    /// </summary>
    IEnumerator NazadHaloween()
    {
        yield return new WaitForSeconds(0.1f);
        goToLivingRoom();
        Halloween.SetActive(false);
    }

    /// <summary>
    /// Opens the quit panel 0.1 s later with the same steps as ButtonFunctions' first branch; used
    /// when Escape is pressed while the character sleeps.
    /// </summary>
    IEnumerator ZoviQuit()
    {
        yield return new WaitForSeconds(0.1f);
        OpenPause = true;
        Play.SetActive(false);
        ArrangeIcon.SetActive(false);
        WarderobeIcon.SetActive(false);
        Guitar.SetActive(false);
        MicObject.SetActive(false);
        Volume.SetActive(false);
        CoinsIcon.SetActive(false);
        Character.transform.position = PausePosition;
        PlayerPrefs.Save();
        Managers.Inventory.Save();
        QuitPanel.SetActive(true);
        MikControl.settingsOpen = true;
    }

    /// <summary>
    /// Leaves the egg game for the living room after 0.2 s.
    /// </summary>
    IEnumerator EasterClose()
    {
        yield return new WaitForSeconds(0.2f);
        goToLivingRoom();
    }

    /// <summary>
    /// Closes the shop 0.2 s later and restarts the egg game. "igra" replaces the entry animation
    /// set by GoToEasterRoom, and the touch colliders are turned off again.
    /// </summary>
    IEnumerator closeShop()
    {
        yield return new WaitForSeconds(0.2f);
        ShopPanel.SetActive(false);
        GoToEasterRoom();
        Managers.Player.anim.Play("igra");
        Debug.Log("Ovdeee");
        playCollider.SetActive(false);
        headCollider.SetActive(false);
        footCollider.SetActive(false);
        footCollider2.SetActive(false);
        eatCollider.SetActive(false);
    }

    /// <summary>
    /// Input.GetKey is true on every frame the key is held, so the quit coroutine below can be
    /// started several times per press; the egg game reads GetKeyDown, so a press closes its shop
    /// or leaves once. The first branch excludes every overlay, so the order of the later branches
    /// decides which overlay closes.
    /// </summary>
    public void ButtonFunctions()
    {
        // The quit panel opens only in a plain room state: awake, outside the egg game and the
        // toilet sequence, with none of the listed panels or scenes open.
        if (Input.GetKey(KeyCode.Escape) && !easterRoom.activeInHierarchy && !Managers.Player.wc.numberTwo && Managers.Player.isAwake && !Managers.Arrangement.isActiveArrangment && !Presvlacenje1.activeInHierarchy && !InterStitial.activeInHierarchy && !Supermarket.activeInHierarchy && !Ui.OpenPanel && !Xylophone.IsOpenXyl && !Managers.Arrangement.BuyNowPanel.activeInHierarchy && !OdgledaoVideoPanel.activeInHierarchy && !Managers.Level.levelUpCanvas.activeInHierarchy && !SettingsSoba.activeInHierarchy && !MiniGamesSoba.activeInHierarchy && !Managers.Room.ShowerWc.activeInHierarchy && !Managers.Room.Halloween.activeInHierarchy && !Managers.Room.rateMenu.activeInHierarchy)
        {
            Debug.Log("OVDEEEEWCCC");
            OpenPause = true;
            Play.SetActive(false);
            ArrangeIcon.SetActive(false);
            WarderobeIcon.SetActive(false);
            Guitar.SetActive(false);
            MicObject.SetActive(false);
            Volume.SetActive(false);
            CoinsIcon.SetActive(false);
            Character.transform.position = PausePosition;
            PlayerPrefs.Save();
            Managers.Inventory.Save();
            QuitPanel.SetActive(true);
            MikControl.settingsOpen = true;
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && easterRoom.activeInHierarchy)
        {
            if (ShopPanel.activeInHierarchy)
            {
                StartCoroutine("closeShop");
                Managers.Player.anim.Play("idle");
            }
            else if (!ShopPanel.activeInHierarchy)
            {
                StartCoroutine("EasterClose");
            }

        }
        else if (Input.GetKey(KeyCode.Escape) && !Managers.Player.isAwake)
        {
            StartCoroutine("ZoviQuit");
        }
        else if (Input.GetKey(KeyCode.Escape) && Halloween.activeInHierarchy)
        {
            StartCoroutine("NazadHaloween");
        }
        else if (Input.GetKey(KeyCode.Escape) && InterStitial.activeInHierarchy)
        {
            StartCoroutine("CloseInterstitial1");
        }
        else if (Input.GetKey(KeyCode.Escape) && Managers.Arrangement.isActiveArrangment)
        {
            StartCoroutine("ClosePresvlacenje");
            Debug.Log("MRSSS1");
        }
        else if (Input.GetKey(KeyCode.Escape) && Managers.Room.Presvlacenje1.activeInHierarchy)
        {
            StartCoroutine("GoToLivingRoom1");
            Debug.Log("MRSSS");
        }
        else if (Input.GetKey(KeyCode.Escape) && MiniGamesSoba.activeInHierarchy)
        {
            StartCoroutine("WaithMiniGames");
        }
        else if (Input.GetKey(KeyCode.Escape) && SettingsSoba.activeInHierarchy)
        {
            StartCoroutine("WaithSettings");
        }
        else if (Supermarket.activeInHierarchy && Input.GetKey(KeyCode.Escape))
        {
            // Escape in the supermarket goes back to the kitchen after 0.2 s.
            StartCoroutine(WaithSupermarket(0.2f));
        }
        else if (Ui.OpenPanel && Input.GetKey(KeyCode.Escape))
        {
            // Closes the free-coins panel by message and clears Ui.OpenPanel.
            StartCoroutine("WaithNovcici");
        }
        else if (Input.GetKey(KeyCode.Escape) && Managers.Arrangement.BuyNowPanel.activeInHierarchy)
        {
            StartCoroutine(CloseBuy(0.2f));
        }
        else if (Input.GetKey(KeyCode.Escape) && OdgledaoVideoPanel.activeInHierarchy)
        {
            StartCoroutine(CloseNovcici(0.2f));
        }
        else if (Input.GetKey(KeyCode.Escape) && Managers.Level.levelUpCanvas.activeInHierarchy)
        {
            StartCoroutine(CloseNovcici1(0.2f));
        }
        else if (Input.GetKey(KeyCode.Escape) && Managers.Room.rateMenu.activeInHierarchy)
        {
            StartCoroutine(CloseRateMenu());
        }
    }

    /// <summary>
    /// Escape on the rate menu counts as "rate later".
    /// </summary>
    IEnumerator CloseRateMenu()
    {
        yield return new WaitForSeconds(0.2f);
        RateLater();
    }

    /// <summary>
    /// Closes the interstitial 0.2 s after Escape, stops the coroutine named "Cekaj" and starts
    /// brm. The volume is -3.2 dB at that point and becomes -3.9 dB another 0.2 s later.
    /// </summary>
    IEnumerator CloseInterstitial1()
    {
        yield return new WaitForSeconds(0.2f);
        CloseInterStitial();
        mixer.SetFloat("MasterVolume", -3.2f);
        StopCoroutine("Cekaj");
        StartCoroutine("brm");

    }
    IEnumerator brm()
    {
        yield return new WaitForSeconds(0.2f);
        mixer.SetFloat("MasterVolume", -3.9f);
    }
    /// <summary>
    /// Leaves the dressing room for the living room 0.2 s later, closing the buy panel as well.
    /// </summary>
    IEnumerator GoToLivingRoom1()
    {
        Debug.Log("OvajzaPresvlacenje");
        yield return new WaitForSeconds(0.2f);
        Presvlacenje1.SetActive(false);
        Managers.Arrangement.BuyNowPanel.SetActive(false);
        goToLivingRoom();

    }

    /// <summary>
    /// Arrangement mode ends immediately; the buy panel closes 0.2 s later.
    /// </summary>
    IEnumerator ClosePresvlacenje()
    {
        Managers.Arrangement.ArrangementMode(false);
        Debug.Log("OvajZaStvari");
        yield return new WaitForSeconds(0.2f);
        Managers.Arrangement.BuyNowPanel.SetActive(false);
    }

    /// <summary>
    /// Closes the level-up canvas after 0.2 s and sends "ExitLevelUpSplash" to the object named
    /// "GameManagers".
    /// </summary>
    IEnumerator CloseNovcici1(float time)
    {
        yield return new WaitForSeconds(0.2f);
        Managers.Level.levelUpCanvas.SetActive(false);
        GameObject.Find("GameManagers").SendMessage("ExitLevelUpSplash");
    }

    /// <summary>
    /// After 0.02 s, if the roulette button is active, hides the reward panel and calls
    /// Rulet.Instance.Dugme. In both cases CloseVideoKraj then restores the volume and reloads the
    /// saved room.
    /// </summary>
    IEnumerator CloseNovcici(float time)
    {
        yield return new WaitForSeconds(0.02f);
        if (OdgledaoVideoPanel.activeInHierarchy == true && Rulet.Instance._Button1.activeInHierarchy == true)
        {
            OdgledaoVideoPanel.SetActive(false);
            Rulet.Instance.Dugme();
            Debug.Log("Ugasen rulet na esc posle spina i dodata nagrada");
        }
        CloseVideoKraj();
       
    }

    IEnumerator CloseBuy(float time)
    {
        yield return new WaitForSeconds(0.2f);
        Managers.Arrangement.Close();
    }

    /// <summary>
    /// Writes the preferences and the inventory before quitting.
    /// </summary>
    public void Quit()
    {
        PlayerPrefs.Save();
        Managers.Inventory.Save();
        Application.Quit();
    }

    /// <summary>
    /// Leaves settings for the living room after 0.2 s and clears MikControl.settingsOpen.
    /// </summary>
    IEnumerator WaithSettings()
    {
        yield return new WaitForSeconds(0.2f);
        Character.transform.position = CharacterLivingRoomPostion;
        goToLivingRoom();
        MikControl.settingsOpen = false;
    }

    /// <summary>
    /// Same return path as WaithSettings, used for the mini-games screen.
    /// </summary>
    IEnumerator WaithMiniGames()
    {
        yield return new WaitForSeconds(0.2f);
        Character.transform.position = CharacterLivingRoomPostion;
        goToLivingRoom();
        MikControl.settingsOpen = false;
    }

    /// <summary>
    /// Closes the quit panel and puts the current room back together. OpenPause is cleared first
    /// because the room entries skip restoring buttons while it is set. The WC is not re-entered;
    /// during the toilet sequence only the sponge is hidden. After re-entering the bedroom, the
    /// wardrobe, guitar and play buttons are hidden again.
    /// </summary>
    public void NoQuit()
    {
        Managers.Arrangement.ArrangementMode(false);


        OpenPause = false;
        MikControl.settingsOpen = false;
        Managers.Wardrobe.WardrobeMode(false);

        if (livingRoom.activeInHierarchy)
        {
            goToLivingRoom();
        }
        else if (Kitchen.activeInHierarchy)
        {
            goToKitchen();
        }
        else if (WC.activeInHierarchy)
        {
            Debug.Log(Managers.Player.wc.numberTwo + "DAlJEuWC");
            if (Managers.Player.wc.numberTwo)
            {
                Sundjer.SetActive(false);
            }
        }
        else if (BedRoom.activeInHierarchy)
        {
            goToBedRoom();
            WarderobeIcon.SetActive(false);
            Guitar.SetActive(false);
            Play.SetActive(false);
        }
        else if (Presvlacenje1.activeInHierarchy)
        {
            goToPresvlacenje();
        }


        MicObject.SetActive(true);
        Volume.SetActive(true);
        CoinsIcon.SetActive(true);
        PlayerPrefs.Save();
        Managers.Inventory.Save();
        QuitPanel.SetActive(false);
    }

    /// <summary>
    /// Returns to the kitchen after the given delay.
    /// </summary>
    IEnumerator WaithSupermarket(float time)
    {
        yield return new WaitForSeconds(time);
        goToKitchen();
    }

    /// <summary>
    /// Returns to the living room after the given delay.
    /// </summary>
    IEnumerator gotoWCS(float time)
    {
        yield return new WaitForSeconds(time);

        goToLivingRoom();
    }

    IEnumerator WaithNovcici()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("GameManagers").SendMessage("CloseBUYfree");
        Ui.OpenPanel = false;
    }
    /// <summary>
    /// Loads the saved room after the given delay. When adsUnity.TestBanner is set, it then calls
    /// "Baners" at once and every 16 s until a Cancel call stops it.
    /// </summary>
    IEnumerator LoadLastRoom1(float time)
    {
        yield return new WaitForSeconds(time);
        LoadLastRoom();

        if (adsUnity.TestBanner == true)
        {
            InvokeRepeating("Baners", 0f, 16f);

        }
    }

    /// <summary>
    /// After 0.3 s ends arrangement mode and enters the WC.
    /// </summary>
    IEnumerator SminkanjeGo(float Vremence)
    {
        yield return new WaitForSeconds(0.3f);
        Managers.Arrangement.ArrangementMode(false);
        goToWC();
    }


    /// <summary>
    /// Shows the reward panel, turns the master volume down to -80 dB and reports "Kovceg_Reward"
    /// to the Android activity outside the editor. Closer brings the volume back to -3.2 dB.
    /// </summary>
    public void OdgledaoVideo()
    {
        OdgledaoVideoPanel.SetActive(true);
        mixer.SetFloat("MasterVolume", -80f);
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    activity.Call("callFlurry_single", "Kovceg_Reward");
                }
            }
        }
    }

    public void CloseVideoKraj()
    {
        StartCoroutine("Closer");
    }

    /// <summary>
    /// Restores the volume 0.02 s later, hides the reward panel and reloads the saved room.
    /// </summary>
    IEnumerator Closer()
    {
        yield return new WaitForSeconds(0.02f);
        mixer.SetFloat("MasterVolume", -3.2f);
        OdgledaoVideoPanel.SetActive(false);
        LoadLastRoom();
    }

    /// <summary>
    /// Closes the sleep-potion reward panel, returns to the living room and plays the laughing
    /// animation with particles on. Sacekaj22 turns the particles off 2 s later.
    /// </summary>
    public void CloseSpavanje()
    {
        odgledaoNapitakSpavanje.SetActive(false);
        Managers.Room.mixer.SetFloat("MasterVolume", -3.9f);
        goToLivingRoom();
        Managers.Player.anim.Play("smehpartikal");
        Partikal1.enableEmission = true;
        StartCoroutine("Sacekaj22");
        
    }
    public void GasiPartikal()
    {
        Partikal1.enableEmission = false;
    }
    /// <summary>
    /// After 2 s stops the particles and plays the potion animation for the living room, or the
    /// other variant when a different room is active.
    /// </summary>
    IEnumerator Sacekaj22()
    {
        yield return new WaitForSeconds(2);
        GasiPartikal();

        if(Managers.Room.livingRoom.activeInHierarchy)
        {
            Managers.Player.anim.Play("max potion");
        }
        else
        {
            Managers.Player.anim.Play("sp max potion");
        }
    }
    /// <summary>
    /// Plays the click sound and stores the inverted toggle state, where isOn false means "true".
    /// The preference is not saved here; OnDisable or another PlayerPrefs.Save writes it to disk.
    /// </summary>
    public void ToggleFloatNotif()
    {
        Managers.Room.GlobalAudioSource.clip = Managers.Room.Boing;
        Managers.Room.GlobalAudioSource.Play();
        if (_FloatNotif.isOn == false)
        {
            FloatNotif = "true";
            PlayerPrefs.SetString("FloatNotif", "true");
        }
        else
        {
            FloatNotif = "false";
            PlayerPrefs.SetString("FloatNotif", "false");
        }
    }

    public void BoingPlay()
    {
        Managers.Room.GlobalAudioSource.clip = Managers.Room.Boing;
        Managers.Room.GlobalAudioSource.Play();
    }
    /// <summary>
    /// Same inverted mapping as ToggleFloatNotif. Turning notifications on also asks the Android
    /// activity for the floating permission.
    /// </summary>
    public void TogglePushNotif()
    {
        Managers.Room.GlobalAudioSource.clip = Managers.Room.Boing;
        Managers.Room.GlobalAudioSource.Play();
        if (_PushNotif.isOn == false)
        {
            PushNotif = "true";
            PlayerPrefs.SetString("PushNotif", "true");
            FloatPermisison();
        }
        else
        {
            PushNotif = "false";
            PlayerPrefs.SetString("PushNotif", "false");
        }
    }
    /// <summary>
    /// Calls the Android activity's "floatPermission" method outside the editor; in the editor
    /// nothing happens.
    /// </summary>
    public void FloatPermisison()
    {
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    activity.Call("floatPermission", string.Empty);
                }
            }
        }
    }


    /// <summary>
    /// Keeps MikControl.udarac true for 4 s. With overlapping calls the first one to finish clears
    /// it: calls at 0 s and 3 s leave it false from 4 s on.
    /// </summary>
    IEnumerator Stop()
    {
        MikControl.udarac = true;
        yield return new WaitForSeconds(4);
        MikControl.udarac = false;
    }



    /// <summary>
    /// Opens the supermarket directly at the drinks shelf.
    /// </summary>
    public void IdiNaNapitke()
    {
        StartCoroutine("SacekajNapitak");
    }

    /// <summary>
    /// Prepares the shelf, waits 0.2 s, then opens it: PrvoDirketno runs before the wait and
    /// Direktno after. KujnaBiraj is turned on and off again in the same frame, and the banner ends
    /// hidden. The supermarket room is recorded and saved.
    /// </summary>
    IEnumerator SacekajNapitak()
    {
        StartCoroutine("Stop");
        Managers.Room.KujnaBiraj.SetActive(true);
        Managers.Player.anim.Play("Settings");
        adsUnity.HideBanner();
        adsUnity.ShowInterstitial("SupermarketLok");
        adsUnity.HideBanner();
        soapCollider.SetActive(false);
        SleepPotion.SetActive(false);
        Character.transform.position = CharacterSuperMarketPosition;
        Managers.FoodShelf.PrvoDirketno();
        Managers.Room.KujnaBiraj.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        Managers.FoodShelf.Direktno();

        livingRoom.SetActive(false);
        Kitchen.SetActive(false);
        WC.SetActive(false);
        BedRoom.SetActive(false);

        Supermarket.SetActive(true);
        lastLoadedRoom = Rooms.Supermarket;
        HUD.SetActive(false);
        isInBedRoom = false;
        SaveLastRoom();
        Loading.Interstitial = false;
    }
}
