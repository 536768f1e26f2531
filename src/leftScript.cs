/*
 * Reacts to the Player entering this trigger: it sets the shared direction flag false, picks which
 * left spikes extend, plays a sound, adds a point and may spawn a candy or Diamant pickup near the
 * left edge. Every right spike is then told to retract, for any collider that enters.
 */
using System;
using UnityEngine;

public class leftScript : MonoBehaviour
{
	public GameObject candy;

	private GameObject pickup;
	public GameObject Diamant;

	private Vector3 pos;

	public GameObject candyP;

	private float x = 0;

	private float y = 0;

	private float z = 0;

	private int[] niz;

	private int KojBroj;
	private void Start()
	{
		niz = new int[50];
	}

	private void Update()
	{
	}

	/// <summary>
	/// Marks nivo slots among the first vidljivoSiljaka of niz, in random order; nivo is score / 4
	/// + 1 in integer math, so scores 0 to 3 give 1 and 8 to 11 give 3. Once nivo reaches
	/// vidljivoSiljaka, clearing slot 0 leaves vidljivoSiljaka - 1 marked.
	/// </summary>
	private void rndNiz()
	{
		BirdMove.nivo = Score.score / 4 + 1;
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
			// Integer Range excludes its upper bound, so the 50 swaps only move slots 0 to
			// vidljivoSiljaka - 1.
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
			BirdMove.pravacPticeDesno = false;
			rndNiz();
			// vidljivoSiljaka must not exceed 11, the length of spikes_left.
			for (int i = 0; i < BirdMove.vidljivoSiljaka; i++)
			{
				mainLeft spike = initL.spikes_left[i].gameObject.GetComponent<mainLeft>();
				if (niz[i] > 0) {
					spike.Expand = true;
				}
			}
			GetComponent<AudioSource>().Play();
			GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.8f, 1.2f);
			Score.AddPoint();
			if (rightScript.brBombonica == 0) {
				// Range(0, 6) yields 0 to 5, so a Diamant appears about one time in six and candy
				// otherwise; brBombonica becomes 1 either way, so this trigger spawns nothing more
				// until it is set back to 0.
				KojBroj = UnityEngine.Random.Range(0, 6);
				if (KojBroj == 3) {
					Debug.Log("CATCHhhhhhhhhh0");
					pos = new Vector3((x = UnityEngine.Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).x + 1.3f,  Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).x + 1.4f)), (y = UnityEngine.Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y - 1.1f,  Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).y + 2.8f)), 0f);
					pickup = Instantiate(Diamant, pos, Quaternion.identity);
					rightScript.brBombonica = 1;
					pickup.transform.parent = candyP.transform;
					// After half a second the pickup is put back at pos, undoing any move made in
					// between.
					StartCoroutine(setCandyPos());
				}
				else {
					pos = new Vector3((x = UnityEngine.Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).x + 1.3f,  Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).x + 1.4f)), (y = UnityEngine.Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y - 1.1f,  Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).y + 2.8f)), 0f);
					pickup = Instantiate(candy, pos, Quaternion.identity);
					rightScript.brBombonica = 1;
					pickup.transform.parent = candyP.transform;
					StartCoroutine(setCandyPos());
				}
			}
		}

		foreach (Transform t in initR.spikes_right)
		{
			mainRight spike = t.gameObject.GetComponent<mainRight>();
			spike.Retract = true;
		}
	}

	System.Collections.IEnumerator setCandyPos(){
		yield return new WaitForSeconds(0.5f);
		pickup.transform.position = pos;
	}
}
