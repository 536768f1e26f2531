/*
 * Shows a start sprite and removes the Player's gravity the first time the scene starts in a
 * session. On Space or a left click it hides the sprite, restores gravity and sets the static
 * sawOnce flag, so later loads skip this step.
 */
using UnityEngine;

public class StartScreenScript : MonoBehaviour
{
    private static bool sawOnce = false;
    public Transform DialogObject;
	// Use this for initialization
	void Start () {

            if (!sawOnce)
            {
            GetComponent<SpriteRenderer>().enabled = true;
            GameObject player = GameObject.FindGameObjectWithTag("Player");
            player.GetComponent<Rigidbody2D>().gravityScale = 0;
            }

	}
	
	// Update is called once per frame
	void Update () {

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        bool playerStopped = false;

        // A gravity scale of zero is read as the waiting state.
        if (player && player.GetComponent<Rigidbody2D>().gravityScale == 0)
            playerStopped = true;

        if (playerStopped)
        {
            if (Input.GetKeyDown(KeyCode.Space) || Input.GetMouseButtonDown(0))
            {
                GetComponent<SpriteRenderer>().enabled = false;
                player.GetComponent<Rigidbody2D>().gravityScale = 1;
                sawOnce = true;
            }
        }

	}


}
