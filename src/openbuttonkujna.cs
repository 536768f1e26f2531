/*
 * Plays the "animacija button kujna" state here, then disables the first Animator found on its
 * parent or above.
 */
using UnityEngine;
using UnityEngine.UI;

public class openbuttonkujna : MonoBehaviour
{

	public void UkljuciAnimaciju()
	{
		gameObject.GetComponent<Animator>().Play("animacija button kujna");

		gameObject.transform.parent.GetComponentInParent<Animator>().enabled = false;
	}
}
