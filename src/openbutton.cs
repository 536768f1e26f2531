/*
 * Plays this object's KLIK animation, then disables the first Animator found on its parent or
 * above.
 */
using UnityEngine;
using UnityEngine.UI;

public class openbutton : MonoBehaviour {

	public void UkljuciAnimaciju()
    {
		gameObject.GetComponent<Animator>().Play("KLIK");

		gameObject.transform.parent.GetComponentInParent<Animator>().enabled = false;
	}
}
