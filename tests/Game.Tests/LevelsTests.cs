/*
 * Checks level, currency and settings code through the managers. Xp given to addXp pays coins at
 * once and raises the level a few seconds later, with a splash of tiles. Balances merge the
 * mini-games' saved coins and diamonds at start, and like, share, language lookup and the
 * screenshot key each leave their marks in PlayerPrefs or the host's records. Tests use Game.Boot
 * for an empty device, or Game.Clear with seeded prefs and then Program.Boot for a start with
 * saved data.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelsTests {
	/// <summary>
	/// Reads the label of a level-up tile from its child named Text.
	/// </summary>
	static Text Tile (Transform t) => t.Find ("Text").GetComponent<Text> ();

	[Fact]
	public void XpReachesTheThresholdPaysCoinsRaisesTheLevelListsUnlocksAndIsReadBackAtTheNextStart () {
		Game.Boot ();
		LevelManager level = Managers.Level;
		// From zero xp, 49 points pay nothing; the fiftieth reaches the threshold, adds 20 coins
		// to the 50 from boot and plays None1 at once.
		level.addXp (49);
		Assert.Equal (50, Managers.Coin.value);
		level.addXp (1);
		Assert.Equal (70, Managers.Coin.value);
		Assert.Contains (Play.instance.None1, Play.instance.Igrac.Played);
		// The level number itself only changes between 2.9 s and 3.1 s later, and no tiles exist
		// before then.
		Host.Run (2.9f);
		Assert.Equal (1, level.level);
		Assert.Equal (0, level.ItemsGroupe.transform.childCount);
		Host.Run (0.2f);
		Assert.Equal (2, level.level);
		Assert.True (level.levelUpCanvas.activeSelf);
		Assert.Equal ("2", level.levelUpLevel.text);
		Host.Run (10f);
		// One tile a item unlocked at level 2, with the room badges counted.
		Assert.Equal (Managers.Database.GetLevelList ()[1].Items.Select (i => i.Title),
			level.ItemsGroupe.transform.Cast<Transform> ().Select (t => Tile (t).text));
		Assert.Equal ("3", level.CdnevnaText.text);
		Assert.Equal ("4", level.WarIconText.text);
		// The next threshold after level 2 is 100, shown as the slider's max value and read back
		// by the restart below, together with the 30 xp added after the splash closed.
		Assert.Equal (100f, level.xpSlid.maxValue);
		Assert.Equal (2, PlayerPrefs.GetInt ("level"));
		// Escape closes the splash and its tiles.
		Host.KeyDown (KeyCode.Escape);
		Host.Run (0.5f);
		Assert.False (level.levelUpCanvas.activeSelf);
		Assert.Equal (0, level.ItemsGroupe.transform.childCount);
		level.addXp (30);
		Game.NoErrors ();

		// Host.Reset then Program.Boot without Clear keeps PlayerPrefs, so level 2 and 30 xp come
		// back.
		Host.Reset ();
		Program.Boot ();
		Assert.Equal (2, Managers.Level.level);
		Assert.Equal (30f, Managers.Level.xpSlid.value);
		Assert.Equal (100f, Managers.Level.xpSlid.maxValue);
		Game.NoErrors ();
	}

	[Fact]
	public void ClosingTheSplashEndsTheListOfUnlocks () {
		Game.Boot ();
		LevelManager level = Managers.Level;
		level.addXp (50);
		Host.Run (4f);
		// Four seconds after the level-up the splash has started adding tiles; Escape stops them,
		// and ten more seconds add none.
		Assert.NotEqual (0, level.ItemsGroupe.transform.childCount);
		Host.KeyDown (KeyCode.Escape);
		Host.Run (10f);
		Assert.Equal (0, level.ItemsGroupe.transform.childCount);
		// A later level-up to 3 fills the group with exactly the level-3 list's item count, so the
		// cut-off first list leaves no tiles behind.
		level.addXp (100);
		Host.Run (10f);
		Assert.Equal (3, level.level);
		Assert.Equal (Managers.Database.GetLevelList ()[2].Items.Count, level.ItemsGroupe.transform.childCount);
		Game.NoErrors ();
	}

	[Fact]
	public void LevelUpWaitsWhileOnTheToiletAndXpStopsAtTheCap () {
		Game.Boot ();
		LevelManager level = Managers.Level;
		// While numberTwo is set, 60 xp pay no coins; after clearing it, one more point pays the
		// 20 coins and the slider restarts at 0.
		Managers.Player.wc.numberTwo = true;
		level.addXp (60);
		Assert.Equal (50, Managers.Coin.value);
		Managers.Player.wc.numberTwo = false;
		level.addXp (1);
		Assert.Equal (70, Managers.Coin.value);
		Assert.Equal (0f, level.xpSlid.value);
		Host.Run (4f);

		// At level 10 with xp seeded to 0, even 1000 xp leave both the slider and the saved xp at
		// 0.
		PlayerPrefs.SetInt ("level", 10);
		PlayerPrefs.SetFloat ("xp", 0f);
		level.Startup ();
		level.addXp (1000);
		Assert.Equal (0f, level.xpSlid.value);
		Assert.Equal (0f, PlayerPrefs.GetFloat ("xp"));
		Host.Run (4f);
		Game.NoErrors ();
	}

	[Fact]
	public void BalancesMergePendingMiniGameCoinsAndDiamondsAtStart () {
		// Game.Clear without Program.Boot gives an empty device that can be seeded before the
		// first start.
		Game.Clear ();
		PlayerPrefs.SetInt ("coins", 100);
		PlayerPrefs.SetInt ("Diamant", 5);
		PlayerPrefs.SetInt ("DiamantMiniPticica", 7);
		// Coins the games left: birds or cars, donut, tap and jump.
		PlayerPrefs.SetInt ("ScoreNovi", 10);
		PlayerPrefs.SetInt ("LopticaSkace", 15);
		PlayerPrefs.SetInt ("CircleCoinsTap", 5);
		Program.Boot ();
		// Coins: 100 + 10 + 15 + 5 = 130; diamonds: 5 + 7 = 12, and the DiamantMiniPticica key is
		// zeroed once merged.
		Assert.Equal (130, Managers.Coin.value);
		Assert.Equal (130, PlayerPrefs.GetInt ("coins"));
		Assert.Equal (12, Managers.Diamants.value);
		Assert.Equal (12, PlayerPrefs.GetInt ("Diamant"));
		Assert.Equal (0, PlayerPrefs.GetInt ("DiamantMiniPticica"));
		Host.Run (1.1f);
		// A new start of the main scene without playing adds nothing.
		Host.LoadScene (1);
		Host.Run (1.1f);
		Assert.Equal (130, Managers.Coin.value);
		Managers.Coin.RemoveCoins (40);
		Managers.Diamants.AddCoins (3);
		Assert.Equal ("90", Managers.Coin.coinDisplay.text);
		Assert.Equal (90, PlayerPrefs.GetInt ("coins"));
		Assert.Equal ("15", Managers.Diamants.DiamondDisplay.text);
		Assert.Equal (15, PlayerPrefs.GetInt ("Diamant"));
		Game.NoErrors ();
	}

	[Fact]
	public void LikeAndSharePayDiamondsOnlyTheFirstTime () {
		Game.Boot ();
		Host.Run (1f);
		RoomManager room = Managers.Room;
		// Like pays 4 diamonds on top of the boot 20 only about 3 s later, and share pays 9 more,
		// 24 + 9 = 33; the second like and share still open the link and call Share, but pay
		// nothing once the liked and shared flags are set.
		room.Like ();
		Host.Run (2.9f);
		Assert.Equal (20, Managers.Diamants.value);
		Host.Run (0.2f);
		Assert.Equal (24, Managers.Diamants.value);
		Assert.Equal (1, PlayerPrefs.GetInt ("liked"));
		room.share_Adroid ();
		Host.Run (3.1f);
		Assert.Equal (33, Managers.Diamants.value);
		Assert.Equal (1, PlayerPrefs.GetInt ("shared"));
		room.Like ();
		room.share_Adroid ();
		Host.Run (3.1f);
		Assert.Equal (33, Managers.Diamants.value);
		Assert.Equal (2, Host.OpenedUrls.Count);
		Assert.Equal (2, AndroidJavaObject.Calls.Count (c => c.Name == "Share"));
		Game.NoErrors ();
	}

	[Fact]
	public void LanguageTableTranslatesKeysAndLabels () {
		Game.Boot ();
		// Known keys map through the language table, an unknown key comes back unchanged, and the
		// label object named COINS is translated at boot.
		Assert.Equal ("Best score", TextManager.GetText ("BEST SCORE"));
		Assert.Equal ("NO SUCH KEY", TextManager.GetText ("NO SUCH KEY"));
		Assert.Equal ("Coins", GameObject.Find ("COINS").GetComponent<Text> ().text);
		Game.NoErrors ();
	}

	[Fact]
	public void KeyGTakesNumberedScreenshots () {
		Game.Boot ();
		// Each G press followed by a Step saves ScreenShot-640X1136-N.png with N taken from the
		// number pref, which ends at 2 after two shots.
		Host.KeyDown (KeyCode.G);
		Host.Step ();
		Host.KeyDown (KeyCode.G);
		Host.Step ();
		Assert.Equal (new[] { "ScreenShot-640X1136-0.png", "ScreenShot-640X1136-1.png" }, ScreenCapture.Captured);
		Assert.Equal (2, PlayerPrefs.GetInt ("number"));
		Game.NoErrors ();
	}
}
