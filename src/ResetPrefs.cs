/*
 * On start, overwrites the saved scoreCandy preference with 100.
 */
using UnityEngine;

public class ResetPrefs : MonoBehaviour
{

	void Start()
	{
		Reset();
	}

	/// <summary>
	/// Unity also calls a method named Reset in the editor when the component is added or reset, so
	/// the write can happen then too.
	/// </summary>
	void Reset()
	{
        UnityEngine.PlayerPrefs.SetInt("scoreCandy", 100);
	}
}
