/*
 * Controls the jumping donut. Each frame it pins the donut at x = -5.3, and a mouse press while
 * MainManager1 allows jumping and the donut is alive pushes it by jumpForce. Entering
 * "KrajnjaGranica" ends the game unless an obstacle was just passed, and entering "PrvaHvata"
 * clears that passed flag.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class Character : MonoBehaviour {

    public Vector2 jumpForce;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        
        transform.position = new Vector3(-5.3f, transform.position.y, transform.position.z);
        if (Input.GetMouseButtonDown(0) && MainManager1.MozeSkoci && !MainManager1.deadDonut)
        {
            Click();
        }
	}

    void Click()
    {
        // Velocity is zeroed first so every jump gets the same push, however fast the donut was
        // falling.
        GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        GetComponent<Rigidbody2D>().AddForce(jumpForce);
        if(!MainManager1.deadDonut)
        {
            GetComponent<AudioSource>().Play();
        }
        
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
       
        if (other.gameObject.name == "KrajnjaGranica")
        {
            if (!MainManager1.DalJeProso)
            {
                GameObject.Find("PanelGlavni").SendMessage("GameOver");
                Time.timeScale = 0;
                Debug.Log("Ovde");
            }
        }


        else if (other.gameObject.name == "PrvaHvata")
        {
            MainManager1.DalJeProso = false;
        }
    }
}
