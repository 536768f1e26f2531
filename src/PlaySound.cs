/*
 * Plays its AudioSource at a random pitch from 0.8 to 1.2 each time a collider tagged Player
 * enters its 2D trigger.
 */
using System;
using UnityEngine;

public class PlaySound : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.tag == "Player")
		{
			GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.8f, 1.2f);
			GetComponent<AudioSource>().Play();
		}
	}
}
