/*
 * Shows the saved scoreCandy count (0 when unset) on its TextMesh, rereading it every frame.
 */
using UnityEngine;

public class NewCandyScore : MonoBehaviour
{

	void Start()
	{

	}

	void Update()
	{
		GetComponent<TextMesh>().text = UnityEngine.PlayerPrefs.GetInt("scoreCandy")+string.Empty;
	}
}
