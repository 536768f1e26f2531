/*
 * Runs a three-lane car game. StartPlay puts the player car in a random lane, spawns the first
 * enemy and starts play. After that, Update eases the car each frame toward the lane chosen by
 * Levo and Desno. Create spawns each later enemy, coin or diamond at a random spawn point when
 * another object sends it a message. The static fields CanPlay, SpeedPr, plusjedan, CoinBroji and
 * dodajNovac are shared with the road, movement and pickup scripts, which read or raise them. The
 * GameOver coroutine stops the car and road, plays an explosion and shows the game-over panel. The
 * level-loading methods set Time.timeScale back to 1 first, because a paused time scale carries
 * into the next scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Xml.Serialization;
using UnityEngine.Audio;

public class CarControl : MonoBehaviour {
    public Sprite Trans;
    public GameObject Eksplodiren;
    int Ekslplozijabroj;
    public List<GameObject> Eskplozija = new List<GameObject>();
    /// <summary>
    /// Lane positions for the player car, indexed by PozMain; Levo and Desno keep that index
    /// between 0 and Count-1.
    /// </summary>
    public List<Vector2> Pozicija = new List<Vector2>();
    /// <summary>
    /// Number of "+1" pickups this run, reset by StartPlay; dodaj raises the road speed once it
    /// passes 10, 20 and 30.
    /// </summary>
    public static int plusjedan;
    public GameObject MainCar;
    public float Speed;
    /// <summary>
    /// Shared speed that Kretnja uses to move objects down the screen; StartPlay sets it to 3, each
    /// "+1" pickup adds 0.2 and GameOver sets it to 0.
    /// </summary>
    public static float SpeedPr;
    public Animator kola;
    public GameObject Crveno;
    public GameObject Plavo;
    public GameObject StartPanel;
    public GameObject GameOverPanel;
    public int PozMain;
    int PozProtivnik;
    int Protivnik;
    public List<GameObject> Protivnici = new List<GameObject>();
    /// <summary>
    /// Spawn points for enemies and pickups; StartPlay and Create only pick indices 0 to 2.
    /// </summary>
    public List<Vector2> ProtivniciPozicija = new List<Vector2>();
    public Text Coin;
    /// <summary>
    /// Coins collected this run, shown in Coin; dodajNovac below is the running total saved under
    /// "dodajNovac".
    /// </summary>
    public static int CoinBroji;
    public static int dodajNovac;
    public GameObject Dim;
    public AudioMixer mixer;
    public AudioClip skretanje;
    int BrojBiraj;
    /// <summary>
    /// Stays false until StartPlay; PutSkripta scrolls the road only while it is true.
    /// </summary>
    public static bool CanPlay;
    int gameOverBrojac;
       
   void Start () {
        CanPlay = false;
        // Loads the saved coin total so dodaj's increments continue from it.
        dodajNovac = PlayerPrefs.GetInt("dodajNovac", 0);
    }

    public void OnDestroy()
    {
        // Writes the coin total under "ScoreNovi" when this object is destroyed.
        PlayerPrefs.SetInt("ScoreNovi", dodajNovac);
    }
 
  public void StartPlay()
    {
        CanPlay = true;
        mixer.SetFloat("MasterVolume", -3.9f);
        Dim.GetComponent<ParticleSystem>().enableEmission = true;
        dodajNovac = PlayerPrefs.GetInt("dodajNovac", 0);
        CoinBroji = 0;
        Eksplodiren.SetActive(false);
        GameOverPanel.SetActive(false);
        plusjedan = 0;
        SpeedPr = 3f;
        // The integer Random.Range excludes its upper bound, so lanes are 0 to 2 and the first
        // spawn uses prefabs 0 to 3 only.
        PozMain = Random.Range(0, 3);
        PozProtivnik = Random.Range(0, 3);
        Protivnik = Random.Range(0, 4);

        Instantiate(Protivnici[Protivnik], ProtivniciPozicija[PozProtivnik], Quaternion.Euler(new Vector3(0, 0, 0)));
        MainCar.transform.position = Pozicija[PozMain];
        StartPanel.SetActive(false);
        GameObject.Find("audio").SendMessage("CallSound");
            }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape while the game-over panel is up hides it and shows an interstitial; otherwise
            // it restores time and loads scene 9.
            if (GameOverPanel.activeInHierarchy)
            {
                GameOverPanel.SetActive(false);
                ZoviReklamu();
            }
            else
            {
                Debug.Log("Ovdeee1");
                Time.timeScale = 1;
                Application.LoadLevel(9);

                Debug.Log("Ovdeee1");
            }
         }
                      
        float step = Speed * Time.deltaTime; // calculate distance to move
        // MoveTowards never overshoots, so the car stops exactly on the lane; for example, Speed
        // 10 at 60 fps moves about 0.167 units per frame.
        MainCar.transform.position = Vector3.MoveTowards(MainCar.transform.position, Pozicija[PozMain], step); 
        Coin.text = CoinBroji.ToString();
        // Keeps the smoke just behind the object named "car" at a fixed height.
        Dim.transform.position = new Vector2(GameObject.Find("car").transform.position.x+0.1f, -2.08f);
    }
     public void ZoviReklamu()
    {
        adsUnity.ShowInterstitial("AdvCars");
    }

    public void Levo()
    {
        if (PozMain>0)
        {
            PozMain--;
            // A random pitch between 0.78 and 1.35 makes repeated turn sounds differ.
            float randomizer = Random.Range(0.78f, 1.35f);
            GetComponent<AudioSource>().pitch = randomizer;
            GetComponent<AudioSource>().PlayOneShot(skretanje);
        }
        
        
    }

    public void Desno()
    {
        if (PozMain < Pozicija.Count-1)
        {
            PozMain++;
            float randomizer = Random.Range(0.78f, 1.35f);//Defines the range between which the random values will be produced
            GetComponent<AudioSource>().pitch = randomizer;
            GetComponent<AudioSource>().PlayOneShot(skretanje);
        }
        
    }

    public void Create()
    {
           
        PozProtivnik = Random.Range(0, 3);//redosled pravljenja protivnika
        // Trace of the odds: 5 is rolled 1 time in 6 and kept only when BrojBiraj is 1 (1 in 3),
        // so prefab 5 appears 1 time in 18. Each of prefabs 0 to 4 gets 1/6 + 1/6·2/3·1/5 = 17/90.
        Protivnik = Random.Range(0, 6);//random pravljenje protivnika

        if (Protivnik == 5)
        {
            BrojBiraj = Random.Range(0, 3); 
            if (BrojBiraj == 1)
            {
                Debug.Log("DajDijamantttttttt");
                Protivnik = 5; // dijamant    
            }
            else { Protivnik = Random.Range(0, 5); }
        }

        Instantiate(Protivnici[Protivnik], ProtivniciPozicija[PozProtivnik], Quaternion.Euler(new Vector3(0, 0, 0)));
    }

    IEnumerator GameOver()
    {
        Dim.GetComponent<ParticleSystem>().enableEmission = false;
        GameObject.Find("audio").SendMessage("Stop");
        GameObject.Find("audio").SendMessage("Boom1");

        kola.enabled = false;
        Crveno.SetActive(false);
        Plavo.SetActive(false);
        SpeedPr = 0;
        MainCar.GetComponent<SpriteRenderer>().sprite = Trans;
        // Stops the road texture from scrolling.
        PutSkripta.Speed = 0;
        Eksplodiren.SetActive(true);
        // These waits run on scaled time, so they only elapse while Time.timeScale is above zero.
        yield return new WaitForSeconds(1f);
        Ekslplozijabroj = Random.Range(0, 4);
        // Picks one of the first four explosion prefabs and parents it to the car so it stays on
        // the wreck.
        GameObject bum = Instantiate(Eskplozija[Ekslplozijabroj], MainCar.transform.position, Quaternion.Euler(new Vector3(0, 0, 0)));
        bum.transform.parent = MainCar.transform;
        yield return new WaitForSeconds(2f);
        GameOverPanel.SetActive(true);
        bum.SetActive(false);
       
       
    }

    public void Restart()
    {
        // Clears this run's diamond count before reloading scene 8.
        dodaj.diamant = 0;
        Time.timeScale = 1;
        Dim.GetComponent<ParticleSystem>().enableEmission = true;
        Application.LoadLevel(8);
    }
    public void BackToMeni()
    {
        Time.timeScale = 1;
        Application.LoadLevel(1);
    }

    public void Exit(){
        Time.timeScale = 1;
        Application.LoadLevel(1);
    }

}
