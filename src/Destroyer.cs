/*
 * When a "Krofna"-tagged object collides, asks "PanelGlavni" to run GameOver, pauses the game by
 * setting Time.timeScale to 0, and plays a sound.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour {

    public void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Krofna")
        {
            GameObject.Find("PanelGlavni").SendMessage("GameOver");
            Time.timeScale = 0;
            GetComponent<AudioSource>().Play();
        }
    }
}
