/*
 * A sprite menu button: a press plays a sound and swaps to the pressed sprite, a release restores
 * it, and a completed click either creates ExitObject (when isQuit) or loads Level. Escape also
 * creates ExitObject, but only while shExit is still false.
 */
using UnityEngine;

public class OnClickScript : MonoBehaviour
{
	/// <summary>
	/// Static, so one Escape press blocks the exit object for every instance of this button;
	/// nothing in this class clears it.
	/// </summary>
	public static bool shExit = false;

	private GUISkin skin;

	public Transform ExitObject;

	public string Level;

	private SpriteRenderer render;

	public Sprite normal;

	public Sprite pressed;

	public bool isQuit;

	private void Start()
	{
		render = GetComponent<SpriteRenderer>();
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) {
			if (!shExit) {
				shExit = true;
				Instantiate(ExitObject,  new Vector3(0f, 0f, -2f), Quaternion.identity);
			}
		}
	}

	private void OnMouseUpAsButton()
	{
		if (isQuit) {
			Instantiate(ExitObject,  new Vector3(0f, 0f, -2f), Quaternion.identity);
		}
		else {
			
			if (Level=="Scene") {
				// gameCount counts from 1 when unset, so the first load of Scene stores 2.
				UnityEngine.PlayerPrefs.SetInt("gameCount", UnityEngine.PlayerPrefs.GetInt("gameCount", 1) +1);
			}
			UnityEngine.Application.LoadLevel(Level);
		}
	}

	private void OnMouseDown()
	{
		
		GetComponent<AudioSource>().Play();
		render.sprite = pressed;
	}

	private void OnMouseUp()
	{
		render.sprite = normal;
	}
}
