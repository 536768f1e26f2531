using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BirdAndJumpTests {
	static GameObject Find (string name) => GameObject.Find (name);
	static string Scene => SceneManager.GetActiveScene ().name;


	// Boots to the main game, lets it start, then opens a mini-game as its launcher does.
	static void Open (int scene) {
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
		// The bird turns at each wall, and the spikes of the wall it heads for come out.
		bool toLeft = walls % 2 == 1;
		Assert.Equal (!toLeft, BirdMove.pravacPticeDesno);
		int left = initL.spikes_left.Count (t => t.GetComponent<mainLeft> ().Expand);
		int right = initR.spikes_right.Count (t => t.GetComponent<mainRight> ().Expand);
		Assert.True (toLeft ? left > 0 && right == 0 : right > 0 && left == 0);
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
		Assert.True (Game.Called ("ShowRewardVide0", "DupliCoinsBirds"));
		Host.UnitySendMessage ("Ads", "IzAS_OdgledaoVideo", "DupliCoinsBirds");
		Assert.Equal (2 * candies, PlayerPrefs.GetInt ("ScoreNovi"));
		Assert.True (Game.Called ("callFlurry_single", "DoubleCoins_Birds"));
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

	[Fact]
	public void BirdsWallsKeepWorkingPastFiftySpikeLevels () {
		// Level score / 4 + 1 passes the walls' 50 slots at a score of 200.
		GameObject bird = Play ();
		Tap ();
		for (int walls = 0; walls < 204; walls++) {
			Host.Trigger (Find (walls % 2 == 0 ? "RightWall" : "LeftWall"), bird);
			Host.Step ();
		}
		Assert.Equal ("204", Find ("Score").GetComponent<TextMesh> ().text);
		Game.NoErrors ();
	}

	[Fact]
	public void BirdsGameOverWithoutOfferEscapeAndMenuButtons () {
		// No video ready: the spikes open the game-over panel, whose replay button shows the ad and restarts.
		GameObject bird = Play ();
		Tap ();
		Host.Trigger (bird, initL.spikes_left[0].gameObject);
		DajPare dupli = Find ("Dupli").GetComponent<DajPare> ();
		Assert.True (dupli.GameOverObject.activeSelf);
		Assert.False (dupli.DoubleCoins.activeSelf);
		Host.Step ();
		Host.Tap (dupli.GameOverObject.transform.Find ("Scene").gameObject);
		Host.Step ();
		Assert.Equal ("Scene", Scene);
		Assert.True (Game.Called ("Eclipse_Reklame", "AdvBirds"));
		// With a video ready but no candy taken, still the plain panel.
		Host.Step ();
		Tap ();
		Host.UnitySendMessage ("Ads", "IzAS_statusRewardVideo", "");
		Host.Trigger (GameObject.FindWithTag ("Player"), initR.spikes_right[0].gameObject);
		Assert.True (Find ("Dupli").GetComponent<DajPare> ().GameOverObject.activeSelf);
		// Escape before the first flap goes to the menu.
		Host.LoadScene ("Scene");
		Host.Run (1f);
		Host.KeyDown (KeyCode.Escape);
		Host.Step ();
		Assert.Equal ("MainMenu", Scene);

		// The menu: sound off and on (kept across loads), share, more games, and the exit dialog's No.
		Host.Step ();
		Host.Tap (Find ("Sound"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Volume", 1));
		Assert.Equal (0f, AudioListener.volume);
		Host.LoadScene ("MainMenu");
		Host.Step ();
		Assert.True (Find ("Sound").GetComponent<AudioOnOff> ().muted);
		Host.Tap (Find ("Sound"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Volume"));
		Assert.Equal (1f, AudioListener.volume);
		Host.Tap (Find ("Share"));
		Assert.True (Game.Called ("shareAPP2", ""));
		Host.Tap (Find ("MoreGames"));
		Assert.Single (Host.OpenedUrls);
		Host.KeyDown (KeyCode.Escape);
		Host.Step ();
		Host.KeyDown (KeyCode.Escape);
		Host.Step ();
		Assert.Single (Object.FindObjectsOfType (typeof(ExitScript)).Where (e => ((ExitScript)e).BoolNo));
		Host.Tap (Find ("No"));
		Host.Step ();
		Assert.Null (Find ("No"));
		Assert.False (OnClickScript.shExit);
		Game.NoErrors ();
	}

	static Transform Row (int i) => InitBuyNewBird.birds[i].transform;

	[Fact]
	public void BirdShopBuysWithEnoughCandiesRefusesTooFewAndSelectsBird () {
		Open (15);
		Host.Tap (Find ("Shop"));
		Host.Step ();
		Host.Step ();
		Assert.Equal ("100", Find ("Candies").GetComponent<TextMesh> ().text);
		Assert.NotNull (Row (0).Find ("Select"));
		Assert.Equal ("30", Row (2).Find ("Value").GetComponent<TextMesh> ().text);

		Host.Tap (Row (2).Find ("Buy").gameObject);
		Host.Step ();
		Host.Step ();
		Assert.Equal (70, PlayerPrefs.GetInt ("scoreCandy"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Unlocked2"));
		Assert.Equal ("birdGfx2", Row (2).Find ("BirdSprite").GetComponent<SpriteRenderer> ().sprite.name);

		// The last bird costs 150, more than the 70 left.
		GameObject buy = Row (5).Find ("Buy").gameObject;
		Host.Tap (buy);
		Host.Step ();
		Assert.Equal (70, PlayerPrefs.GetInt ("scoreCandy"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Unlocked5"));
		Assert.Equal (Color.red, buy.GetComponent<Renderer> ().material.color);
		Assert.Equal ("NoCandies", buy.GetComponent<AudioSource> ().Played.Single ().name);

		// Selecting the bought bird starts the game with it.
		Host.Tap (Row (2).Find ("Select").gameObject);
		Host.Run (1f);
		Assert.Equal ("Scene", Scene);
		Assert.Equal ("2", PlayerPrefs.GetString ("izabranaPtica"));
		Assert.Equal ("anim_3", GameObject.FindWithTag ("Player").transform.GetChild (0).GetComponent<Animator> ().runtimeAnimatorController.name);
		// The wallet keeps what is left; the shop's back button goes to the menu.
		Host.LoadScene ("Shop");
		Host.Step ();
		Assert.Equal ("70", Find ("Candies").GetComponent<TextMesh> ().text);
		Host.Tap (Find ("Back"));
		Host.Step ();
		Assert.Equal ("MainMenu", Scene);
		Game.NoErrors ();
	}

	static UIController Jump () {
		Open (3);
		return Find ("Canvas_ingameUI").GetComponent<UIController> ();
	}

	// Flies through the level's gate, or into its obstacle.
	static void Hit (string message = "OnTriggerEnter2D") {
		Host.Trigger (Find ("Player"), Find (message == "OnTriggerEnter2D" ? "Gate" : "Obstacle"), message);
		Host.Step ();
	}

	[Fact]
	public void TapAndJumpRunScoresTwiceThenDiesAndSavesBest () {
		UIController ui = Jump ();
		Rigidbody2D body = Find ("Player").GetComponent<Rigidbody2D> ();
		AudioSource sound = Find ("SoundController").GetComponent<AudioSource> ();
		Assert.Equal (playerController.playerStates.idle, playerController.currentState);
		Assert.True (ui.MainMenuContainer.activeSelf);
		// Loaded straight (as minigameList opens it) on a first entry, the tutorial shows.
		Assert.True (ui.Tutorial.activeSelf);
		// A jump resets the fall speed; on the menu a tap does nothing.
		body.velocity = new Vector2 (0f, -5f);
		Tap ();
		Assert.Equal (-5f, body.velocity.y);

		ui.OnButtonClicks ("Play");
		Assert.Equal (playerController.playerStates.alive, playerController.currentState);
		Assert.True (ui.hudmenu.activeSelf);
		Assert.Equal ("clickSound", sound.Played.Single ().name);
		Tap ();
		Assert.Equal (0f, body.velocity.y);
		Hit ();
		Hit ();
		Assert.Equal ("2", ui.scoreTextMesh.text);
		Assert.Equal (2, PlayerPrefs.GetInt ("CircleCoinsTap"));
		Assert.Equal (2, sound.Played.Count (c => c.name == "scoreSound"));

		Hit ("OnCollisionEnter2D");
		Assert.True (ui.ScoreBoard.activeSelf);
		Assert.False (ui.hudmenu.activeSelf);
		Assert.Equal (2, PlayerPrefs.GetInt ("BestScore"));
		Assert.Equal (0, PlayerPrefs.GetInt ("prviUlaz", 1));
		// Dead: no more score, and a second hit changes nothing.
		Hit ();
		Hit ("OnCollisionEnter2D");
		Assert.Equal ("2", ui.scoreTextMesh.text);

		// Restart reloads the scene straight into play; Escape goes back to the main game.
		ui.OnButtonClicks ("Restart");
		Host.Step ();
		Assert.Equal (playerController.playerStates.alive, playerController.currentState);
		Assert.False (Find ("Canvas_ingameUI").GetComponent<UIController> ().MainMenuContainer.activeSelf);
		Assert.False (Find ("Canvas_ingameUI").GetComponent<UIController> ().Tutorial.activeSelf);
		Hit ();
		Assert.Equal (3, PlayerPrefs.GetInt ("CircleCoinsTap"));
		Host.SetKey (KeyCode.Escape, true);
		Host.Step ();
		Host.SetKey (KeyCode.Escape, false);
		Host.Step ();
		Assert.Equal (9, Application.loadedLevel);
		Game.NoErrors ();
	}

	[Fact]
	public void TapAndJumpDoubleCoinsVideoOnlyForAScore () {
		UIController ui = Jump ();
		Host.UnitySendMessage ("Ads", "IzAS_statusRewardVideo", "");
		ui.OnButtonClicks ("Play");
		Hit ("OnCollisionEnter2D");
		Assert.True (ui.ScoreBoard.activeSelf);
		Assert.False (ui.WatchVideo.activeSelf);

		ui.OnButtonClicks ("Restart");
		Host.Step ();
		ui = Find ("Canvas_ingameUI").GetComponent<UIController> ();
		Hit ();
		Hit ();
		Hit ("OnCollisionEnter2D");
		Assert.True (ui.WatchVideo.activeSelf);
		ui.gledajVideoZaDupliCoins ();
		Assert.True (Game.Called ("ShowRewardVide0", "DupliCoinsTapNJump"));
		Host.UnitySendMessage ("Ads", "IzAS_OdgledaoVideo", "DupliCoinsTapNJump");
		Assert.Equal (4, PlayerPrefs.GetInt ("CircleCoinsTap"));
		Assert.True (Game.Called ("callFlurry_single", "DoubleCoins_TapNJump"));
		Assert.True (ui.ThanksForWatching.activeSelf);
		Game.NoErrors ();
	}
}
