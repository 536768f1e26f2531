/*
 * Does nothing: both Start and Update are empty.
 */
using UnityEngine;

public class MainMenu_init : MonoBehaviour
{
	private void Start()
	{
    }


	private void Update()
	{
	}
}
