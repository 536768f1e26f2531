/*
 * Lays a row of 23 spike copies along the bottom of the view under spikeParent and keeps them in
 * the static spikes_down array; each frame it speeds its Animator up with the score.
 */
using UnityEngine;

public class initD : MonoBehaviour
{
	public Transform spike;

	public GameObject spikeParent;

	public static Transform[] spikes_down;

	private void Start()
	{
		Vector2 bottomLeft = Camera.main.ScreenToWorldPoint(new Vector2(0,0));
		// Slots 0 to 23 are filled and slot 24 stays null: slot 0 is the centre spike, and for i
		// from 1 to 11, slot 2i sits i steps left and slot 2i+1 i steps right.
		spikes_down = new Transform[25];
		spikes_down[0] = Instantiate(spike, new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width/2f,0,0)).x, bottomLeft.y + 1.6f + spike.GetComponent<Renderer>().bounds.size.y * 0.52f, 0), Quaternion.identity);
		spikes_down[0].parent = spikeParent.transform;
		for (int i = 1; i < 12; i++)
		{
			// Steps are 1.2 spike widths: with width 0.5, i = 3 lands 1.8 units left of centre;
			// every spike sits 1.6 units plus 0.52 of its height above the bottom edge.
			spikes_down[i * 2] = Instantiate(spike, new Vector3(Camera.main.ScreenToWorldPoint( new Vector3(Screen.width/2f,0,0)).x - i * 1.2f*spike.GetComponent<Renderer>().bounds.size.x, bottomLeft.y + 1.6f + spike.GetComponent<Renderer>().bounds.size.y * 0.52f, 0), Quaternion.identity);
			spikes_down[i * 2].parent = spikeParent.transform;
			spikes_down[i * 2 + 1] = Instantiate(spike, new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width/2f,0,0)).x + i * 1.2f * spike.GetComponent<Renderer>().bounds.size.x, bottomLeft.y + 1.6f + spike.GetComponent<Renderer>().bounds.size.y * 0.52f, 0), Quaternion.identity);
			spikes_down[i * 2 + 1].parent = spikeParent.transform;
		}
	}

	private void Update()
	{
		// Speed grows by 0.1 per point: score 0 plays at 0.1, score 9 at 1.0.
		GetComponent<Animator>().speed = (Score.score+1) * 0.1f;
	}
}
