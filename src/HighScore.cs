/*
 * Shows the saved highScore preference (0 when unset) on this object's TextMesh, rereading it
 * every frame.
 */
using UnityEngine;



public class HighScore : MonoBehaviour
{
	private void Start()
	{
		
	}

	private void Update()
	{
		GetComponent<TextMesh>().text = "Best Score  " + UnityEngine.PlayerPrefs.GetInt("highScore") + string.Empty;
	}
}
