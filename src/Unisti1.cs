/*
 * Destroys any object tagged "protivnik", "novac" or "Diamant" that enters its trigger.
 */
using UnityEngine;

public class Unisti1 : MonoBehaviour {

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "protivnik" || (other.gameObject.tag == "novac" || (other.gameObject.tag == "Diamant")))
        {
            Destroy(other.gameObject);
        }

    }
}
