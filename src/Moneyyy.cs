using UnityEngine;

/// <summary>
/// Coins won in the mini-games, waiting for CoinManager to add them to the balance.
/// </summary>
public class Moneyyy {
	public static int Money;

	/// <summary>
	/// Takes the coins that the games left in their own counters (birds and cars "ScoreNovi", donut
	/// "LopticaSkace", tap and jump "CircleCoinsTap") and clears those, so they count only once.
	/// </summary>
	public static void Collect () {
		foreach (string key in new[] { "ScoreNovi", "LopticaSkace", "CircleCoinsTap" }) {
			Money += PlayerPrefs.GetInt (key);
			PlayerPrefs.SetInt (key, 0);
		}
	}
}
