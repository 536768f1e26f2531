/*
 * Places 11 spike copies up the left edge of the view under spikeParent and keeps them in the
 * static spikes_left array, which leftScript and rightScript index.
 */
using UnityEngine;

public class initL : MonoBehaviour
{
	public Transform spike;

	public GameObject spikeParent;

	public GameObject spiketest;

	public static Transform[] spikes_left;

	public mainLeft pScript;

	private void Start()
	{
		spikes_left = new Transform[11];
		Vector2 bottomLeft = Camera.main.ScreenToWorldPoint(new Vector2(0, 0));

		for (int i = 0; i < 11; i++)
		{
			spikes_left[i] = Instantiate(spike, new Vector3(-1.7f, 2f - i * spike.GetComponent<Renderer>().bounds.size.y, 0), Quaternion.identity);
			spikes_left[i].parent = spikeParent.transform;
			// Overrides the creation position: x is 0.2 spike widths past the left edge, and y
			// steps 1.3 heights up from -3.4, so a height of 0.6 gives -3.4, -2.62, and so on up
			// to 4.4.
			spikes_left[i].position = new Vector3(bottomLeft.x -spike.GetComponent<Renderer>().bounds.size.x * 0.2f , i * spike.GetComponent<Renderer>().bounds.size.y *1.3f-3.4f, 0);
		}
		
	}

	private void Update()
	{
	}
}
