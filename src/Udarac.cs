/*
 * When an enemy, coin or diamond enters its trigger, asks the "MainManager" object to Create the
 * next spawn.
 */
using UnityEngine;

public class Udarac : MonoBehaviour {

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "protivnik" || (other.gameObject.tag == "novac" || (other.gameObject.tag == "Diamant")))
        {
            GameObject.Find("MainManager").SendMessage("Create");
        }

    }
}
