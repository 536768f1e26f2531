/*
 * At start, creates one CandyS instance centred horizontally, one CandyS height below the top edge
 * of the main camera's view.
 */
using UnityEngine;

public class NofCandies : MonoBehaviour
{
	public Transform CandyS;

	private void Start()
	{
		Vector2 topLeft = Camera.main.ScreenToWorldPoint(new Vector2(0, Screen.height));

		 Instantiate(CandyS, new Vector3(Camera.main.ScreenToWorldPoint( new Vector3(Screen.width/2,0,0)).x, topLeft.y - 1* CandyS.GetComponent<Renderer>().bounds.size.y, 0), Quaternion.identity);
	}
}
