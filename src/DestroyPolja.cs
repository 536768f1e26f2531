/*
 * Destroys any object tagged "protivnik" that enters this trigger.
 */
using UnityEngine;

public class DestroyPolja : MonoBehaviour {

    public void OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.tag == "protivnik")
        {
            Destroy(other.gameObject);
        }

    }
}
