/*
 * PaliAnimatorFunc switches on the Animator attached to this same object.
 */
using UnityEngine;
using UnityEngine.UI;

public class PaliAnimatorsp : MonoBehaviour
{


	public void PaliAnimatorFunc()
	{
		gameObject.GetComponent<Animator>().enabled = true;
	}
}
