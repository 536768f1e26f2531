/*
 * Mirrors the bottom spike row at the top of the view: 23 copies in spikes_up, slot 0 at the
 * centre, slots 2i and 2i+1 i steps left and right, slot 24 left null, and an Animator sped up by
 * the score.
 */
using UnityEngine;

public class initU : MonoBehaviour
{
	public Transform spike;

	public GameObject spikeParent;

	public static Transform[] spikes_up;

	private void Start()
	{
		Vector2 topLeft = Camera.main.ScreenToWorldPoint(new Vector2(0, Screen.height));
		spikes_up = new Transform[25];

		// Each spike sits 0.85 of its height below the top edge; steps are 1.2 spike widths apart.
		spikes_up[0] = Instantiate(spike, new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width/2f,0,0)).x, topLeft.y - spike.GetComponent<Renderer>().bounds.size.y * 0.85f, 0), Quaternion.identity);
		spikes_up[0].parent = spikeParent.transform;
		for (int i = 1; i < 12; i++)
		{
			spikes_up[i * 2] = Instantiate(spike, new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width/2f,0,0)).x - i * 1.2f*spike.GetComponent<Renderer>().bounds.size.x, topLeft.y - spike.GetComponent<Renderer>().bounds.size.y * 0.85f, 0), Quaternion.identity);
			spikes_up[i * 2].parent = spikeParent.transform;
			spikes_up[i * 2 + 1] = Instantiate(spike, new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width/2f,0,0)).x + i * 1.2f * spike.GetComponent<Renderer>().bounds.size.x, topLeft.y - spike.GetComponent<Renderer>().bounds.size.y * 0.85f, 0), Quaternion.identity);
			spikes_up[i * 2 + 1].parent = spikeParent.transform;
		}
	}

	private void Update()
	{
		// Same score-driven speed as initD: score 4 gives 0.5.
		GetComponent<Animator>().speed = (Score.score+1) * 0.1f;
	}
}
