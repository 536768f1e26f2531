/*
 * Places 11 spike copies up the right edge of the view under spikeParent and keeps them in the
 * static spikes_right array, which rightScript and leftScript index.
 */
using UnityEngine;

public class initR : MonoBehaviour
{
	public Transform spike;

	public GameObject spikeParent;

	public GameObject spiketest;

	public static Transform[] spikes_right;

	public mainRight pScript;

	private void Start()
	{
		spikes_right = new Transform[11];
		Vector2 bottomRight = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, 0));
		for (int i = 0; i < 11; i++)
		{
			spikes_right[i] = Instantiate(spike, new Vector3(2.21f, 0.56f + i * spike.GetComponent<Renderer>().bounds.size.y, 0), Quaternion.identity);
			spikes_right[i].parent = spikeParent.transform;
			// Overrides the creation position: x is 0.2 spike widths past the right edge, with the
			// same y steps as initL, 1.3 spike heights apart from -3.4.
			spikes_right[i].position = new Vector3(bottomRight.x +spike.GetComponent<Renderer>().bounds.size.x * 0.2f, i * spike.GetComponent<Renderer>().bounds.size.y * 1.3f-3.4f, 0);
		}
	}

	private void Update()
	{
	}
}
