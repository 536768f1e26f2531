using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Easter egg-catching game in the main scene. Each Easter coin is worth five coins; the
/// rewarded video pays the same again.
/// </summary>
public class easterManager : MonoBehaviour {
	public static easterManager instance;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// The start panel's button: hides the panel and lets the eggs fall, with all three hearts.
	/// </summary>
	public void StartEggs () {
		Managers.Room.StartPanelEaster.SetActive (false);
		Managers.Room.eggsFallObject.SetActive (true);
		Managers.Room.heartsEaster.SetActive (true);
		for (int i = 0; i < Managers.Room.heartsEaster.transform.childCount; i++) {
			Managers.Room.heartsEaster.transform.GetChild (i).gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// The video offer's button: asks the activity for the video that pays the Easter coins again.
	/// </summary>
	public void WatchVideo () {
		adsUnity.ShowRewardVide0 ("easterVideo");
	}

	/// <summary>
	/// Shows the Easter coins won so far and pays the five coins of the one just won.
	/// </summary>
	public void StartCoins () {
		Managers.Room.CoinsPanelEaster.SetActive (true);
		Managers.Room.CoinsEaster.GetComponent<Text> ().text = Managers.Room.sumCoins.ToString ();
		Managers.Coin.AddCoins (5);
	}

	/// <summary>
	/// The video's share: five coins again for each Easter coin, as the thanks text says.
	/// </summary>
	public void VideoCoins () {
		Managers.Coin.AddCoins (Managers.Room.sumCoins * 5);
	}
}
