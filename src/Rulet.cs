using UnityEngine;
using System.Collections;

/// <summary>
/// The gift prize wheel shown after a rewarded video. A spin turns the wheel to a random segment
/// and shows the collect button _Button1; Dugme pays that segment and closes the reward panel.
/// </summary>
public class Rulet : MonoBehaviour {
	public static Rulet Instance;

	public GameObject _Button1;

	// The segment the wheel stopped on, named as triggerArrow knows it.
	public string nagrada;

	// The segments in order around the wheel, 30 degrees each.
	string[] polja = { "5d", "500c", "15d", "300c", "2d", "100c", "Max", "1000c", "50c", "30c", "20d", "5c" };

	bool okrece;

	void Awake () {
		Instance = this;
	}

	void OnEnable () {
		okrece = false;
		_Button1.SetActive (false);
	}

	/// <summary>
	/// The Gift button: asks the activity for the chest's video; its answer opens the reward panel
	/// with this wheel.
	/// </summary>
	public void Kovceg () {
		adsUnity.ShowRewardVide0 ("Kovceg");
	}

	public void Zavrti () {
		if (!okrece && !_Button1.activeInHierarchy) {
			StartCoroutine (Okreci ());
		}
	}

	/// <summary>
	/// The wheel starts at a random speed and slows down; the arrow may click on the segments it
	/// passes while the wheel turns.
	/// </summary>
	IEnumerator Okreci () {
		okrece = true;
		triggerArrow.noZvuk = false;
		float ugao = 0f;
		float brzina = Random.Range (720f, 1440f);
		while (brzina > 0f) {
			ugao += brzina * Time.deltaTime;
			transform.localRotation = Quaternion.Euler (0f, 0f, -ugao);
			brzina -= 360f * Time.deltaTime;
			yield return null;
		}
		nagrada = polja[(int)(ugao % 360f / 30f)];
		okrece = false;
		_Button1.SetActive (true);
	}

	/// <summary>
	/// "nc" pays n coins, "nd" n diamonds and "Max" one Max Potion into the inventory.
	/// </summary>
	public void Dugme () {
		if (nagrada == "Max") {
			Managers.Inventory.AddItem ("food-potions-3-Max-Potion");
			Managers.Inventory.Save ();
		} else if (nagrada.EndsWith ("c")) {
			Managers.Coin.AddCoins (int.Parse (nagrada.TrimEnd ('c')));
		} else {
			Managers.Diamants.AddCoins (int.Parse (nagrada.TrimEnd ('d')));
		}
		PlayerPrefs.Save ();
		_Button1.SetActive (false);

		// On Escape the reward panel is already hidden and RoomManager closes it itself.
		if (Managers.Room.OdgledaoVideoPanel.activeInHierarchy) {
			Managers.Room.CloseVideoKraj ();
		}
	}
}
