using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BirdAndJumpTests {
	static GameObject Find (string name) => GameObject.Find (name);
	static string Scene => SceneManager.GetActiveScene ().name;

	static bool Called (string name, string arg) => AndroidJavaObject.Calls.Any (c => c.Name == name && (string)c.Args[0] == arg);

	// Boots to the main game, then opens a mini-game as its launcher does.
	static void Open (int scene) {
		rightScript.brBombonica = 0;
		BirdMove.pravacPticeDesno = true;
		OnClickScript.shExit = false;
		UIController.isRestartPressed = false;
		AudioListener.volume = 1f;
		typeof(playerController).GetField ("IncreaseScore", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue (null, null);
		typeof(playerController).GetField ("PlayerDead", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue (null, null);
		Game.Boot ();
		Host.Run (1f);
		Host.LoadScene (scene);
		Host.Step ();
		Host.Step ();
	}

	// The birds game: splash, then the menu's play button.
	static GameObject Play () {
		Open (15);
		Host.Tap (Find ("Scene"));
		Host.Step ();
		Host.Step ();
		return GameObject.FindWithTag ("Player");
	}

	static void Tap () {
		Host.SetMouseButton (0, true);
		Host.Step ();
		Host.SetMouseButton (0, false);
		Host.Step ();
	}

	[Fact]
	public void BirdsRunScoresCountsPickupsEndsOnSpikesAndBanksDiamonds () {
		GameObject bird = Play ();
		int diamondsBefore = PlayerPrefs.GetInt ("Diamant");
		Assert.Equal (5, PlayerPrefs.GetInt ("intCount"));
		Assert.Equal (2, PlayerPrefs.GetInt ("gameCount"));
		Assert.Equal (0f, bird.GetComponent<Rigidbody2D> ().gravityScale);
		Tap ();
		Assert.Equal (1f, bird.GetComponent<Rigidbody2D> ().gravityScale);
		Assert.Contains ("DoFlap", bird.transform.GetChild (0).GetComponent<Animator> ().Triggers);

		// Bounce between the walls, taking each candy or diamond they lay, until two diamonds are in.
		int walls = 0, candies = 0, diamonds = 0;
		while (diamonds < 2 && walls < 300) {
			Host.Trigger (Find (walls++ % 2 == 0 ? "RightWall" : "LeftWall"), bird);
			Host.Run (0.6f);
			Transform pickups = Find ("Pickups").transform;
			if (pickups.childCount == 0) continue;
			GameObject pickup = pickups.GetChild (0).gameObject;
			if (pickup.GetComponent<DiamantScript> ()) diamonds++; else candies++;
			Host.Trigger (pickup, bird);
			Host.Run (0.6f);
		}
		Assert.Equal (2, diamonds);
		Assert.Equal (walls.ToString (), Find ("Score").GetComponent<TextMesh> ().text);
		Assert.Equal (candies, PlayerPrefs.GetInt ("ScoreNovi"));
		Assert.Equal (candies.ToString (), Find ("CandyScore").GetComponent<TextMesh> ().text);
		Assert.Equal (2, PlayerPrefs.GetInt ("DiamantMiniPticica"));
		Assert.Equal ("2", Find ("DijamantText").GetComponent<UnityEngine.UI.Text> ().text);

		// The spikes end the run; with a video ready (the activity's answer to the ads' query) and
		// candies taken, the double-coins offer shows.
		Host.UnitySendMessage ("Ads", "IzAS_statusRewardVideo", "");
		Host.Trigger (bird, initL.spikes_left[0].gameObject);
		Assert.True (Find ("Dupli").GetComponent<DajPare> ().DoubleCoins.activeSelf);
		Find ("Dupli").GetComponent<DajPare> ().gledajVideoZaDupliCoins ();
		Assert.True (Called ("ShowRewardVide0", "DupliCoinsBirds"));
		Host.UnitySendMessage ("Ads", "IzAS_OdgledaoVideo", "DupliCoinsBirds");
		Assert.Equal (2 * candies, PlayerPrefs.GetInt ("ScoreNovi"));
		Assert.True (Called ("callFlurry_single", "DoubleCoins_Birds"));
		Host.Run (2f);
		Assert.True (bird == null);

		// Back to the menu, which shows the best score, then out to the main game.
		Host.Tap (Find ("Thanks").transform.Find ("MainMenu").gameObject);
		Host.Step ();
		Host.Step ();
		Assert.Equal ("Best Score  " + walls, Find ("HighScore").GetComponent<TextMesh> ().text);
		Host.Tap (Find ("Quit"));
		Host.Step ();
		Host.Tap (Find ("Yes"));
		Host.Step ();
		Assert.Equal (9, Application.loadedLevel);
		Host.LoadScene (1);
		Host.Run (1f);
		Assert.Equal (diamondsBefore + 2, Managers.Diamants.value);
		Game.NoErrors ();
	}
}
