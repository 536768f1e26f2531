/*
 * Controls the player bird: it picks its animator controller from the saved bird choice, flaps on
 * Space or mouse click, mirrors the sprite to face its horizontal motion, and handles the restart,
 * menu and Escape keys. The statics didFlap and pravacPticeDesno are shared state. Update sets
 * didFlap and FixedUpdate turns it into the DoFlap trigger, and the direction flag is set back to
 * true before each scene change made here. On hitting a wall trigger the bird dies and hands
 * game-over handling to DajPare1.
 */
using UnityEngine;

public class BirdMove : MonoBehaviour {
    public GameObject GameOverObject;
    public static int nivo = 11;
    public static int vidljivoSiljaka = 11;
    public static float fixSpeed;
    public RuntimeAnimatorController anim_1;
    public RuntimeAnimatorController anim_2;
    public RuntimeAnimatorController anim_3;
    public RuntimeAnimatorController anim_4;
    public RuntimeAnimatorController anim_5;
    public RuntimeAnimatorController anim_6;

    public float jumpHeight;
    public static bool didFlap;
    public static bool pravacPticeDesno = true;

    Animator animator;
    bool dead;
    float deathCooldown;
    float StartTime;
    bool int_called;

    /// <summary>
    /// Stays true until the first flap and decides whether Escape reloads the game scene or returns
    /// to the main menu.
    /// </summary>
    bool ka_mainMenu=true;
    int gameOverBrojac;
	
	void Start () {
        RuntimeAnimatorController an = anim_1;


        // The default "1" selects anim_2, and any value outside "0" to "5" leaves anim_1 from
        // above.
        string StartBird = PlayerPrefs.GetString("izabranaPtica", "1");
        Debug.Log("birdmove '" + StartBird + "'");
        switch (StartBird)
        {
            case "0":
                an = anim_1;
                break;
            case "1":
                an = anim_2;
                break;
            case "2":
                an = anim_3;
                break;
            case "3":
                an = anim_4;
                break;
            case "4":
                an = anim_5;
                break;
            case "5":
                an = anim_6;
                break;
        }
        deathCooldown = 1.0f;
        StartTime = Time.realtimeSinceStartup;
        animator = transform.GetComponentInChildren<Animator>();
        if (animator == null)
        {
            Debug.LogError("Didn't find animator!");
        }
        else
        {
            animator.runtimeAnimatorController = an;
        }

        GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 0));
        ka_mainMenu = true;

    }

	void Update () {
        // Key presses are read here, once a frame, not in FixedUpdate, which can run zero or
        // several times in a frame.
        if (Input.GetKeyDown(KeyCode.R))
        {
            Reset();

        }
        if (Input.GetKeyDown(KeyCode.M))
        {
            Application.LoadLevel(0);

        }

        
        // After the first flap, Escape restarts the game scene, first hiding an open game-over
        // panel and showing an interstitial.
        if (!ka_mainMenu && Input.GetKeyDown(KeyCode.Escape))
        {
            if (GameOverObject.activeInHierarchy) {
                adsUnity.ShowInterstitial("AdvBirds");//prikazi reklamu dok si u gameoveru pri povratku u menu
                GameOverObject.SetActive(false);
            }
            
            StartTime = Time.realtimeSinceStartup;
            rightScript.brBombonica = 0;
            pravacPticeDesno = true;
            Application.LoadLevel("Scene");
        }

        float velocityX = GetComponent<Rigidbody2D>().velocity.x;
        Vector3 localScale = gameObject.transform.localScale;
        // The sprite is flipped through its x scale so it faces the way it moves, and zero
        // velocity counts as facing right.
        if (velocityX < 0)
        {
            localScale.x = -1;
            gameObject.transform.localScale = localScale;
        }
        else {
            localScale.x = 1;
            gameObject.transform.localScale = localScale;
        }

        if (dead)
        {
            deathCooldown -= Time.deltaTime;
            if (!int_called)
            {
                int_called = true;
            }
    }
    else
    {
        // Flapping is accepted only while the gravity scale is exactly 1.
        if (GetComponent<Rigidbody2D>().gravityScale == 1)
        {
            if (Input.GetKeyDown(KeyCode.Space) || Input.GetMouseButtonDown(0))
            {
                ka_mainMenu = false;
                didFlap = true;
                GetComponent<AudioSource>().Play();
                float fixPravac = 1;
                if (!pravacPticeDesno)
                {
                    fixPravac = -1;
                }
                // Velocity is cleared first so every flap gives the same impulse, whatever the
                // current motion.
                GetComponent<Rigidbody2D>().velocity = Vector3.zero;
                // The horizontal force is 100 plus fixSpeed, signed by direction: with fixSpeed 20
                // and the bird heading left, x is -120.
                GetComponent<Rigidbody2D>().AddForce(new Vector2((100+fixSpeed) * fixPravac, jumpHeight));
                
            }
        }

        // Before any flap, Escape goes to the main menu, but only once 0.7 s of real time have
        // passed since Start.
        if (Time.realtimeSinceStartup - StartTime > 0.7f && ka_mainMenu && Input.GetKeyDown(KeyCode.Escape)) {
            rightScript.brBombonica = 0;
            pravacPticeDesno = true;
            Application.LoadLevel("MainMenu");
        }
    }
    }
    void FixedUpdate() {
        if (dead)
        {
            return;
        }
        
         
        if (didFlap)
        {
            animator.SetTrigger("DoFlap");
            didFlap = false;
        }
    }

    /// <summary>
    /// Hitting a triggerWalls collider kills the bird once, sends DajPare1 to the object named "Dupli"
    /// to pick the game-over panel, and destroys the bird after 1.5 s.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "triggerWalls" && !dead)
        {
            animator.SetTrigger("Death");
            dead = true;
            gameOverBrojac = 0;
            GameObject.Find("Dupli").SendMessage("DajPare1"); ;

            GetComponent<AudioSource>().pitch = Random.Range(0.8f, 1.2f);
            GetComponent<AudioSource>().Play();

            Destroy(gameObject, 1.5f);
        }
    }

    /// <summary>
    /// Reloads whichever scene index is currently loaded; the R key calls it.
    /// </summary>
    public static void Reset()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
}
