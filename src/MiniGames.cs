/*
 * Opens the mini-games view from a tap on this object or from a button, once firstLaunch exists
 * and the pet is awake and rested. A tired pet instead shows the sleep potion briefly, and Close
 * plays a sound and returns to the living room.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MiniGames : MonoBehaviour {
	public GameObject MiniGamesPanel;
	public Vector3 MaliPoklon;
	public GameObject SleepPotion;

	// Use this for initialization
	void Start () {
		SleepPotion.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void OnMouseDown()
	{
		// Until the firstLaunch key exists, both the tap and the button do nothing.
		if (!PlayerPrefs.HasKey("firstLaunch"))
		{
			return;
		}

		
		else if (Managers.Player.sleep.value > 10 && Managers.Player.isAwake == true && !Managers.Arrangement.isActiveArrangment &&
			!Managers.Level.levelUpCanvas.activeInHierarchy && !Managers.Level.levelUpCanvas.activeInHierarchy &&
			!Managers.Room.QuitPanel.activeInHierarchy && !Managers.Room.SettingsSoba.activeInHierarchy && !Managers.Room.Age.activeInHierarchy
			&& !Managers.Room.InterStitial.activeInHierarchy && !Managers.Room.OdgledaoVideoPanel.activeInHierarchy) {
			// A tap opens the view only if sleep is above 10, the pet is awake, arrangement mode
			// is off and none of the listed panels is active; the character is then moved to
			// PausePosition.
			Managers.Room.gotoMiniGames ();
			Managers.Room.Character.transform.position = Managers.Room.PausePosition;
		}
		else if (Managers.Player.sleep.value < 10 && Managers.Player.isAwake == true && !Managers.Arrangement.isActiveArrangment) {
			StartCoroutine (DestroySleep (2.0f));
		}
	}

	public void OpenMiniButton()
	{
		if (!PlayerPrefs.HasKey("firstLaunch"))
		{
			return;
		}
		else if (Managers.Player.sleep.value > 10 && Managers.Player.isAwake == true && !Managers.Arrangement.isActiveArrangment) {
			Managers.Room.gotoMiniGames ();
			Managers.Room.Character.transform.position = Managers.Room.PausePosition;
		}
		else if(Managers.Player.sleep.value < 10 && Managers.Player.isAwake == true && !Managers.Arrangement.isActiveArrangment) {
			StartCoroutine(DestroySleep(2.0f));
		}
	}

	public void Close()
	{
		// The Boing clip is assigned to the shared source before Play, so the close sound replaces
		// whatever that source was playing.
		Managers.Room.GlobalAudioSource.clip = Managers.Room.Boing;
		Managers.Room.GlobalAudioSource.Play ();
		Managers.Room.goToLivingRoom ();
	}

	IEnumerator DestroySleep(float Time)
	{
		// A second call while the potion is showing starts another coroutine, and the earlier one
		// hides the potion at its own deadline.
		SleepPotion.SetActive (true);
		yield return new WaitForSeconds (Time);
		SleepPotion.SetActive (false);
	}
}
