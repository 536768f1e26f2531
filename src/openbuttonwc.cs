/*
 * Plays the "animacija button wc" state here, then disables the first Animator found on its parent
 * or above.
 */
using UnityEngine;
using UnityEngine.UI;

public class openbuttonwc : MonoBehaviour
{

	public void UkljuciAnimaciju()
	{
		gameObject.GetComponent<Animator>().Play("animacija button wc");

		gameObject.transform.parent.GetComponentInParent<Animator>().enabled = false;
	}
}
