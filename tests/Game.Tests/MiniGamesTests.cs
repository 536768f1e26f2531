/*
 * Launches the mini-games from the room's list and checks what each leaves behind: the loaded
 * scene index, zeroed counters, the saved play value and analytics calls among the recorded
 * Android calls. Boot gives a settled room, and Play loads a game scene directly and steps once so
 * its scripts start. The car, donut and egg games are then driven with Host.Trigger contacts,
 * mouse buttons and reward-video messages. The tests assert time scale, panels, sounds and the
 * prefs each run updates.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MiniGamesTests {
	static GameObject Find (string name) => GameObject.Find (name);

	// Boots and lets the room settle.
	static void Boot () {
		Game.Boot ();
		Host.Run (1f);
	}

	// A game's scene, as its launcher loads it.
	static void Play (int scene) {
		Boot ();
		Host.LoadScene (scene);
		Host.Step ();
	}

	[Theory]
	[InlineData ("OpenCircle", 2, "CircleGame", "CircleCoins")]
	[InlineData ("OpenJump", 3, "JumpGame", "CircleCoinsTap")]
	[InlineData ("CatFly", 4, "CatFlyGame", null)]
	[InlineData ("OpenSatici", 5, "SaticiGame", "ukupnoCoinsClocks")]
	[InlineData ("OpenStrela", 6, "ArcherGame", null)]
	[InlineData ("OpenKola", 8, "CarsGame", "dodajNovac")]
	[InlineData ("OpenX_Ox", 10, "X_OX_Game", "brojacZaReklameXOX")]
	[InlineData ("Bubbles", 11, "BubblesGame", "PareBubbles")]
	[InlineData ("Open2048", 14, "2048_Game", null)]
	[InlineData ("OpenBirds", 15, "BirdsGame", "ScoreNovi")]
	[InlineData ("Brick", 17, "BrickGame", "brojacZaReklameBrick")]
	[InlineData ("OpenDrawLines", 18, "DrawLinesGame", "DrawPare")]
	[InlineData ("OpenKrofnica", 19, "DonutGame", "LopticaSkace")]
	public void LauncherSavesAndLoadsItsScene (string launcher, int scene, string evt, string counter) {
		// Each row gives the launcher message, the scene it loads, the analytics event it logs and
		// a counter pref it zeroes, or null where none is checked.
		Boot ();
		Host.Tap (Find ("MiniGames"));
		Host.Step ();
		Assert.True (Managers.Room.MiniGamesSoba.activeSelf);
		// The counter is seeded to 7 so its reset to 0 shows, and play is set to 33 so its save as
		// playValue shows.
		if (counter != null) PlayerPrefs.SetInt (counter, 7);
		Managers.Player.play.value = 33f;
		Find ("GameMiniMAnager").SendMessage (launcher);
		// The load can take several frames, so stepping goes on for up to 15 frames until the
		// scene index matches; lastLoadedRoom is then expected to be 8.
		for (int frame = 0; frame < 15 && Application.loadedLevel != scene; frame++) Host.Step ();
		Assert.Equal (scene, Application.loadedLevel);
		if (counter != null) Assert.Equal (0, PlayerPrefs.GetInt (counter));
		Assert.Equal (33f, PlayerPrefs.GetFloat ("playValue"));
		Assert.Equal (8, PlayerPrefs.GetInt ("lastLoadedRoom"));
		Assert.True (Game.Called ("callFlurry_single", evt));
		Game.NoErrors ();
	}

	[Theory]
	[InlineData ("asleep")]
	[InlineData ("tired")]
	[InlineData ("panel")]
	[InlineData ("never played")]
	public void ListRefusesToOpen (string why) {
		Boot ();
		// Each case breaks one condition for opening: the player asleep, sleep at 5, the quit
		// panel open, or no firstLaunch key.
		if (why == "asleep") Managers.Player.isAwake = false;
		if (why == "tired") Managers.Player.sleep.value = 5f;
		if (why == "panel") Managers.Room.QuitPanel.SetActive (true);
		if (why == "never played") PlayerPrefs.DeleteKey ("firstLaunch");
		MiniGames list = Find ("MiniGames").GetComponent<MiniGames> ();
		Host.Tap (list.gameObject);
		Host.Step ();
		Assert.False (Managers.Room.MiniGamesSoba.activeSelf);
		// Too tired: the sleep potion shows for 2 s instead.
		Assert.Equal (why == "tired", list.SleepPotion.activeSelf);
		// After 2.1 s the potion hint is hidden in every case.
		Host.Run (2.1f);
		Assert.False (list.SleepPotion.activeSelf);
		// The button checks only the sleep gate, not the open panels.
		list.OpenMiniButton ();
		Assert.Equal (why == "panel", Managers.Room.MiniGamesSoba.activeSelf);
		Game.NoErrors ();
	}

	[Fact]
	public void SplashFadesInThenOpensMainOrSoonerOnTap () {
		// Runs twice, without and with a tap; the logo and SpalshScreen objects are built by hand
		// in scene 2, with the logo's alpha starting at 0.
		foreach (bool tap in new[] { false, true }) {
			Boot ();
			Host.LoadScene (2);
			GameObject logo = Scenes.Obj ("logo", null, typeof(SpriteRenderer));
			logo.GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 0f);
			Scenes.Obj ("SpalshScreen", null, typeof(SpalshScreen)).GetComponent<SpalshScreen> ().logo = logo;
			Host.Run (1.1f);
			// After 1.1 s the fade has reached full alpha while scene 2 is still loaded; a held
			// button switches to scene 1 within 0.1 s, and without it another second is needed.
			Assert.Equal (1f, logo.GetComponent<Renderer> ().material.color.a);
			Assert.Equal (2, Application.loadedLevel);
			if (tap) Host.SetMouseButton (0, true);
			Host.Run (tap ? 0.1f : 1f);
			Host.SetMouseButton (0, false);
			Assert.Equal (1, Application.loadedLevel);
			Host.Run (1f);
			Game.NoErrors ();
		}
	}

	[Fact]
	public void BackFromGameLoadsMainAndShowsInterstitial () {
		// Quit from the donut game passes through scene 9, whose LoadBar fills before scene 1
		// takes over; a second later the room shows the interstitial and hides the loading
		// overlay.
		Play (19);
		Find ("PanelGlavni").GetComponent<MainManager1> ().Quit ();
		Host.Step ();
		Assert.Equal (9, Application.loadedLevel);
		Image bar = Find ("LoadBar").GetComponent<Image> ();
		Host.Run (0.1f);
		Assert.True (bar.fillAmount > 0f);
		Assert.Equal (1, Application.loadedLevel);
		Host.Run (1f);
		Assert.True (Managers.Room.InterStitial.activeSelf);
		Assert.False (Managers.Room.ShowLoading.activeSelf);
		Game.NoErrors ();
	}

	[Fact]
	public void EasterEggsFourAndFiveJoinAfterThirteenAndSixteenCatches () {
		// Sixteen catches, each followed by 1.1 s: the fourth egg shows from catch 13 and the
		// fifth from catch 16.
		Boot ();
		Managers.Room.GoToEasterRoom ();
		Find ("easterManager").GetComponent<easterManager> ().StartEggs ();
		for (int caught = 1; caught <= 16; caught++) {
			Host.Trigger (Find ("jaje"), Find ("KorpaEnd"));
			Host.Run (1.1f);
			Assert.Equal (caught > 12, Managers.Room.CetvrtoJaje.activeSelf);
			Assert.Equal (caught > 15, Managers.Room.PetoJaje.activeSelf);
		}
		Game.NoErrors ();
	}

	static CarControl Cars => Find ("MainManager").GetComponent<CarControl> ();
	static MainManager1 Donut => Find ("PanelGlavni").GetComponent<MainManager1> ();

	// The game's coin (4) or diamond (5), spawned on the road.
	static GameObject Spawn (int pickup) => Object.Instantiate (Cars.Protivnici[pickup]);

	[Fact]
	public void CarRunBanksCoinAndDiamondOnCrash () {
		Play (8);
		int diamonds = PlayerPrefs.GetInt ("Diamant");
		GameObject car = Find ("car");
		// Coins are read with a default of 50, the balance a boot gives when no coins key is saved
		// yet.
		int coins = PlayerPrefs.GetInt ("coins", 50);
		Cars.StartPlay ();
		Assert.True (CarControl.CanPlay);
		AudioSource music = Find ("audio").GetComponent<AudioSource> ();
		Assert.True (music.isPlaying);
		Host.Trigger (car, Spawn (4));
		Host.Trigger (car, Spawn (5));
		Assert.Equal ("1", car.GetComponent<dodaj> ().Diamanti.text);
		// Hitting traffic stops the car at speed 0 and ends on the Boom clip; 3.1 s later the
		// game-over panel shows, and the diamond has gone into Diamant and the coin into
		// dodajNovac.
		Host.Trigger (car, GameObject.FindWithTag ("protivnik"));
		Assert.Equal (0f, CarControl.SpeedPr);
		Assert.False (music.isPlaying);
		Assert.Equal (music.GetComponent<ZvukKola> ().Boom, music.Played.Last ());
		Host.Run (3.1f);
		Assert.True (Cars.GameOverPanel.activeSelf);
		Assert.Equal (diamonds + 1, PlayerPrefs.GetInt ("Diamant"));
		Assert.Equal (1, PlayerPrefs.GetInt ("dodajNovac"));
		// Back in the room the pending dodajNovac coin is merged, so coins rise by exactly 1 and
		// diamonds keep the banked one.
		Cars.BackToMeni ();
		Host.Run (1f);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (coins + 1, Managers.Coin.value);
		Assert.Equal (diamonds + 1, Managers.Diamants.value);
		// Opened from the list again and left before Play, the game pays nothing more.
		Host.Tap (Find ("MiniGames"));
		Host.Step ();
		Find ("GameMiniMAnager").SendMessage ("OpenKola");
		for (int frame = 0; frame < 15 && Application.loadedLevel != 8; frame++) Host.Step ();
		Cars.Exit ();
		Host.Run (1f);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (coins + 1, Managers.Coin.value);
		Game.NoErrors ();
	}

	[Fact]
	public void CarKeepsToLanesSpawnsTrafficAndSpeedsUp () {
		Play (8);
		GameObject car = Find ("car");
		Cars.StartPlay ();
		// Three moves left from the start stop at lane 0 and four moves right stop at lane 2, so
		// the lane stays in 0..2; a second later the car sits at Pozicija[2].
		for (int i = 0; i < 3; i++) Cars.Levo ();
		Assert.Equal (0, Cars.PozMain);
		for (int i = 0; i < 4; i++) Cars.Desno ();
		Assert.Equal (2, Cars.PozMain);
		Host.Run (1f);
		Assert.Equal (Cars.Pozicija[2], (Vector2) car.transform.position);
		int traffic = Object.FindObjectsOfType (typeof(Kretnja)).Length;
		// Udarac meeting traffic spawns one more Kretnja object, and a +1 pickup raises SpeedPr by
		// 0.2, compared to three decimals.
		Host.Trigger (Find ("Udarac"), GameObject.FindWithTag ("protivnik"));
		Assert.Equal (traffic + 1, Object.FindObjectsOfType (typeof(Kretnja)).Length);
		float speed = CarControl.SpeedPr;
		Host.Trigger (car, GameObject.FindWithTag ("+1"));
		Assert.Equal (speed + 0.2f, CarControl.SpeedPr, 3);
		Game.NoErrors ();
	}

	[Fact]
	public void CarCrashWithVideoReadyOffersContinue () {
		Play (8);
		int diamonds = PlayerPrefs.GetInt ("Diamant");
		GameObject car = Find ("car");
		dodaj d = car.GetComponent<dodaj> ();
		Cars.StartPlay ();
		// With a reward video marked ready, a crash pauses time and offers the video instead of
		// banking the diamond, so Diamant stays unchanged.
		adsUnity.IMA_rewardVideo = true;
		Host.Trigger (car, Spawn (5));
		Host.Trigger (car, GameObject.FindWithTag ("protivnik"));
		Assert.Equal (0f, Time.timeScale);
		Assert.True (d.VideoReward.activeSelf);
		Assert.Equal (diamonds, PlayerPrefs.GetInt ("Diamant"));
		d.PrikaziVideo ();
		Assert.True (Game.Called ("ShowRewardVide0", "zaGameOver"));
		// The zaGameOver message finishes the video, swapping the offer for the continue panel;
		// Continue restores time scale 1 and hides the game-over panel.
		Host.UnitySendMessage ("Ads", "IzAS_OdgledaoVideo", "zaGameOver");
		Assert.True (d.ContinueVideo.activeSelf);
		Assert.False (d.VideoReward.activeSelf);
		Assert.True (Game.Called ("callFlurry_single", "ContinueReward_Cars"));
		d.Continue ();
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Cars.GameOverPanel.activeSelf);
		Game.NoErrors ();
	}

	[Theory]
	[InlineData ("Restart", 8)]
	[InlineData ("BackToMeni", 1)]
	[InlineData ("Escape", 9)]
	public void CarGameLeaves (string how, int scene) {
		Play (8);
		// A diamant count of 2 and a time scale of 0 are set before leaving: each way out restores
		// time scale 1, only Restart clears the count, and Escape loads scene 9.
		dodaj.diamant = 2;
		Time.timeScale = 0f;
		if (how == "Escape") Host.KeyDown (KeyCode.Escape);
		else Find ("MainManager").SendMessage (how);
		Host.Step ();
		Assert.Equal (scene, Application.loadedLevel);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (how == "Restart" ? 0 : 2, dodaj.diamant);
		dodaj.diamant = 0;
		Game.NoErrors ();
	}

	/// <summary>
	/// The donut scene starts paused at time scale 0; PlayGame starts it and 0.3 s lets the first
	/// frames run.
	/// </summary>
	static void DonutStart () {
		Play (19);
		Assert.Equal (0f, Time.timeScale);
		Donut.PlayGame ();
		Host.Run (0.3f);
	}

	// Waits for the next obstacle and flies the donut through its gap.
	static void PassGap () {
		Host.Run (2f);
		Host.Trigger (Find ("Prolaz"), Find ("Krofna"));
	}

	[Fact]
	public void DonutRunScoresThenEnds () {
		DonutStart ();
		GameObject donut = Find ("Krofna");
		// One press and release plays exactly one sound on the donut; passing a gap then pays one
		// coin, shown in NovacPolje and saved under LopticaSkace.
		Host.SetMouseButton (0, true);
		Host.Step ();
		Host.SetMouseButton (0, false);
		Assert.Single (donut.GetComponent<AudioSource> ().Played);
		PassGap ();
		Host.Step ();
		Assert.Equal ("1", Donut.NovacPolje.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("LopticaSkace"));
		// A gap passed since the last "PrvaHvata" lets the donut through the far boundary.
		Host.Trigger (donut, Find ("KrajnjaGranica"));
		Assert.False (Donut.GameOverPanel.activeSelf);
		Host.Trigger (donut, Find ("PrvaHvata"));
		Host.Trigger (donut, Find ("KrajnjaGranica"));
		// The second KrajnjaGranica contact, after PrvaHvata, ends the run, pauses time and leaves
		// the saved coin at 1.
		Assert.True (Donut.GameOverPanel.activeSelf);
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (1, PlayerPrefs.GetInt ("LopticaSkace"));
		Game.NoErrors ();
	}

	[Theory]
	[InlineData (0)]
	[InlineData (1)]
	public void DonutHitOffersDoubleCoinsVideoWhenCoinsWon (int gaps) {
		DonutStart ();
		adsUnity.IMA_rewardVideo = true;
		for (int i = 0; i < gaps; i++) PassGap ();
		// A collision with Gore ends the run; with no coins won the game-over panel shows at once,
		// with one gap passed the double-coins video is offered instead, and watching it makes
		// LopticaSkace 2.
		Host.Trigger (Find ("Gore"), Find ("Krofna"), "OnCollisionEnter2D");
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (gaps == 0, Donut.GameOverPanel.activeSelf);
		Assert.Equal (gaps > 0, Donut.WatchVideo.activeSelf);
		if (gaps > 0) {
			Donut.gledajVideoZaDupliCoins ();
			Assert.True (Game.Called ("ShowRewardVide0", "DupliCoinsDonut"));
			Host.UnitySendMessage ("Ads", "IzAS_OdgledaoVideo", "DupliCoinsDonut");
			Assert.Equal (2, PlayerPrefs.GetInt ("LopticaSkace"));
			Assert.True (Donut.ThanksForWatching.activeSelf);
			Assert.True (Game.Called ("callFlurry_single", "DoubleCoins_Donut"));
		}
		Game.NoErrors ();
	}

	[Theory]
	[InlineData ("Restart", 19)]
	[InlineData ("Escape after game over", 19)]
	[InlineData ("Escape", 9)]
	public void DonutGameLeaves (string how, int scene) {
		DonutStart ();
		// Restart reloads scene 19; Escape during play goes to scene 9, while Escape after
		// GameOver reloads 19 and is the only case that calls Eclipse_Reklame with AdvDonut.
		if (how == "Escape after game over") Donut.GameOver ();
		if (how == "Restart") Donut.Restart ();
		else Host.KeyDown (KeyCode.Escape);
		Host.Step ();
		Assert.Equal (scene, Application.loadedLevel);
		Assert.Equal (how == "Escape after game over", Game.Called ("Eclipse_Reklame", "AdvDonut"));
		Game.NoErrors ();
	}
}
