/*
 * Mirrors leftScript for the right side: on the Player it sets the direction flag true, extends a
 * random set of right spikes, plays a sound, adds a point and spawns candy near the right edge
 * when no candy1-tagged object exists. Every left spike is then told to retract, for any collider
 * that enters.
 */
using System;
using UnityEngine;

public class rightScript : MonoBehaviour
{
	public GameObject candy;

	private GameObject pickup;

	private Vector3 pos;

	public GameObject candyP;

	/// <summary>
	/// Static and shared: leftScript spawns only while it is 0, both scripts set it to 1 when they
	/// spawn, and GameOverScript resets it.
	/// </summary>
	public static int brBombonica = 0;

	private float x = 0;

	private float y = 0;

	private float z = 0;

	private int[] niz;
	public static int NoviScore;

	private void Start()
	{
		niz = new int[50];
	}

	/// <summary>
	/// Same marking as leftScript's rndNiz: nivo = score / 4 + 1 slots among the first
	/// vidljivoSiljaka, at most vidljivoSiljaka - 1, shuffled.
	/// </summary>
	private void rndNiz()
	{
		BirdMove.nivo = Score.score / 4 + 1;
		Debug.Log(BirdMove.nivo+"-nivo"+Score.score);
		for (int i = 0; i < 50; i++)
		{
			niz[i] = 0;
		}

		for (int j = 0; j < Math.Min(BirdMove.nivo, 50); j++)
		{
			niz[j] = 1;
		}
		if (BirdMove.nivo >= BirdMove.vidljivoSiljaka)
		{ //ogr. muke za pticu
			niz[0] = 0;
		}
		for (int k = 0; k < 50; k++)
		{
			int a = UnityEngine.Random.Range(0, BirdMove.vidljivoSiljaka);
			int b = UnityEngine.Random.Range(0, BirdMove.vidljivoSiljaka);
			int tempN = niz[a];
			niz[a] = niz[b];
			niz[b] = tempN;
		}
	}

	private void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.tag == "Player")
		{
			BirdMove.pravacPticeDesno = true;
			rndNiz();
			for (int i = 0; i < BirdMove.vidljivoSiljaka; i++)
			{
				mainRight expSpike = initR.spikes_right[i].gameObject.GetComponent<mainRight>();
				if (niz[i] > 0) {
					expSpike.Expand = true;
				}
			}
			GetComponent<AudioSource>().Play();
			GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.8f, 1.2f);
			Score.AddPoint();
			// Unlike leftScript, which checks brBombonica, this side checks for an existing
			// candy1-tagged object; x lands 1.3 to 1.4 units in from the right edge.
			if (GameObject.FindGameObjectWithTag("candy1")==null)
			{
                        pos = new Vector3((x = UnityEngine.Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x - 1.3f, Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x - 1.4f)), (y = UnityEngine.Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y - 1.7f, Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).y + 2.8f)), 0f);
                        pickup = Instantiate(candy, pos, Quaternion.identity);
						brBombonica = 1;
                        pickup.transform.parent = candyP.transform;
                        StartCoroutine(setCandyPos());

            }
		}

		foreach (Transform t in initL.spikes_left)
		{
			mainLeft spike = t.gameObject.GetComponent<mainLeft>();
			spike.Retract = true;
		}
	}

	System.Collections.IEnumerator setCandyPos(){
		yield return new WaitForSeconds(0.5f);
		pickup.transform.position = pos;
	}
}
