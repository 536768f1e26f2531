/*
 * From Start, an endless coroutine shows the particle object for five seconds, hides it for five
 * seconds, and repeats.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Partikalkonzola : MonoBehaviour
{
	public GameObject particle;
	// Use this for initialization
	public void Start()
	{
		StartCoroutine("Cekaj");
	}
	IEnumerator Cekaj()
	{
		while (1 < 2) {
			particle.SetActive(true);
			yield return new WaitForSeconds(5);
			particle.SetActive(false);
			yield return new WaitForSeconds(5);
		}

	}

}
