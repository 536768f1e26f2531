using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MiniGamesTests {
	static GameObject Find (string name) => GameObject.Find (name);
	static bool Called (string name, string arg) => AndroidJavaObject.Calls.Any (c => c.Name == name && (string) c.Args[0] == arg);

	// Boots on a device without a reward video ready and lets the room settle.
	static void Boot () {
		adsUnity.IMA_rewardVideo = false;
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
		Boot ();
		Host.Tap (Find ("MiniGames"));
		Host.Step ();
		Assert.True (Managers.Room.MiniGamesSoba.activeSelf);
		if (counter != null) PlayerPrefs.SetInt (counter, 7);
		Managers.Player.play.value = 33f;
		Find ("GameMiniMAnager").SendMessage (launcher);
		Host.Run (0.5f);
		Assert.Equal (scene, Application.loadedLevel);
		if (counter != null) Assert.Equal (0, PlayerPrefs.GetInt (counter));
		Assert.Equal (33f, PlayerPrefs.GetFloat ("playValue"));
		Assert.Equal (8, PlayerPrefs.GetInt ("lastLoadedRoom"));
		Assert.True (Called ("callFlurry_single", evt));
		Game.NoErrors ();
	}

	[Theory]
	[InlineData ("asleep")]
	[InlineData ("tired")]
	[InlineData ("panel")]
	[InlineData ("never played")]
	public void ListRefusesToOpen (string why) {
		Boot ();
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
		Host.Run (2.1f);
		Assert.False (list.SleepPotion.activeSelf);
		// The button checks only the sleep gate, not the open panels.
		list.OpenMiniButton ();
		Assert.Equal (why == "panel", Managers.Room.MiniGamesSoba.activeSelf);
		Game.NoErrors ();
	}

	[Fact]
	public void SplashFadesInThenOpensMainOrSoonerOnTap () {
		foreach (bool tap in new[] { false, true }) {
			Boot ();
			Host.LoadScene (2);
			GameObject logo = Scenes.Obj ("logo", null, typeof(SpriteRenderer));
			logo.GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 0f);
			Scenes.Obj ("SpalshScreen", null, typeof(SpalshScreen)).GetComponent<SpalshScreen> ().logo = logo;
			Host.Run (1.1f);
			Assert.Equal (1f, logo.GetComponent<Renderer> ().material.color.a);
			Assert.Equal (2, Application.loadedLevel);
			if (tap) Host.SetMouseButton (0, true);
			Host.Run (tap ? 0.1f : 1f);
			Host.SetMouseButton (0, false);
			Assert.Equal (1, Application.loadedLevel);
			Host.Run (1f);
			Assert.NotNull (Managers.Room);
			Game.NoErrors ();
		}
	}

	[Fact]
	public void BackFromGameLoadsMainAndShowsInterstitial () {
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
}
