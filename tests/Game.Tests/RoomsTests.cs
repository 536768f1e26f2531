/*
 * Checks the pet's four needs and the room flow: how each need drains and is saved, how time away
 * is charged at the next start, room switching, the toilet visit, the back key, quitting and the
 * rating prompt. Each test boots the game, drives it through the host clock, keyboard and focus
 * calls, and then reads the managers and PlayerPrefs. Tests that fake a previous session clear the
 * prefs and write keys by hand before `Program.Boot`. `Restart` keeps PlayerPrefs, so anything a
 * test sees after it must have been saved by the game itself.
 */
using System;
using UnityEngine;
using Xunit;

public class RoomsTests {
	/// <summary>The clock of PlayerManager.DateTimeNowInSec.</summary>
	static int Now () {
		// Whole seconds since 1 Jan 2000, cast to int; tests subtract from it to write a
		// `timeOnSave` that lies a known number of seconds in the past.
		return (int)(DateTime.Now - new DateTime (2000, 1, 1)).TotalSeconds;
	}

	/// <summary>The app closes (the scene goes) and starts again on the same PlayerPrefs.</summary>
	static void Restart () {
		// The scene is unloaded first, so anything the game writes when its scene closes is
		// already in PlayerPrefs before the new boot reads them.
		Host.LoadScene (0);
		Host.Reset ();
		Program.Boot ();
		// One second of play lets the new scene finish its start-up, including charging the time
		// away and drawing the first drain point.
		Host.Run (1f);
	}

	/// <summary>
	/// Reads a public GameObject field of RoomManager by its name, so InlineData rows can name
	/// rooms as strings.
	/// </summary>
	static GameObject RoomObject (string field) => (GameObject) typeof(RoomManager).GetField (field).GetValue (Managers.Room);

	[Fact]
	public void NeedsDrainAPointPerDecSpeedSetTheirFlagsAndAreSavedOnFocusLoss () {
		Game.Boot ();
		Host.Run (61f, 0.5f);
		PlayerManager p = Managers.Player;
		// Play and eat lose a point a minute, wc every 90 s, sleep every 120 s.
		Assert.Equal (new[] { 48f, 48f, 49f, 49f }, new[] { p.play.value, p.eat.value, p.wc.value, p.sleep.value });
		p.play.value = 20;
		Host.Step ();
		// Play at 20 is low enough to set the Play flag after one frame, while eat, still at 48 or
		// more, leaves Hungry at 0.
		Assert.Equal (1, p.anim.GetInteger ("Play"));
		Assert.Equal (0, p.anim.GetInteger ("Hungry"));
		p.eat.IncEatValue (5);
		Host.Run (1f);
		// 48 + 5 = 53, and no further eat point falls due within this extra second.
		Assert.Equal (53f, p.eat.value);
		// Losing focus is the save point, and every need is written with the value it had at that
		// moment.
		Host.Focus (false);
		Assert.Equal (20f, PlayerPrefs.GetFloat ("playValue"));
		Assert.Equal (53f, PlayerPrefs.GetFloat ("eatValue"));
		Assert.Equal (49f, PlayerPrefs.GetFloat ("wcValue"));
		Assert.Equal (49f, PlayerPrefs.GetFloat ("sleepValue"));
		// The save time is written on the same clock as `Now`, so it lands within two seconds of
		// the test's reading.
		Assert.InRange (Now () - PlayerPrefs.GetInt ("timeOnSave"), 0, 2);
		Assert.Equal (1, PlayerPrefs.GetInt ("isAwake"));
		Assert.Equal (1, PlayerPrefs.GetInt ("firstLaunch"));
		Game.NoErrors ();
	}

	[Theory]
	[InlineData (true, 50f, 34f)]   // awake: sleep drains 1800 / 120 = 15, then the first point
	[InlineData (false, 90f, 100f)] // asleep: sleep refills 1800 / 60 = 30, clamped to 100
	public void NextStartTakesOffTheTimeAwayClampedTo0And100 (bool awake, float sleep, float sleepAfter) {
		Game.Clear ();
		PlayerPrefs.SetInt ("firstLaunch", 1);
		PlayerPrefs.SetInt ("lastLoadedRoom", 4); // the bedroom, where the pet sleeps
		// 1800 s away: the play drain gives 30 points, wc gives 20, and sleep gives 15 while awake
		// or 30 refilled while asleep.
		PlayerPrefs.SetInt ("timeOnSave", Now () - 1800);
		PlayerPrefs.SetFloat ("playValue", 80);
		PlayerPrefs.SetFloat ("eatValue", 10);
		PlayerPrefs.SetFloat ("wcValue", 80);
		PlayerPrefs.SetFloat ("sleepValue", sleep);
		PrefsManager.SetBool ("isAwake", awake);
		Program.Boot ();
		Host.Run (1f);
		PlayerManager p = Managers.Player;
		Assert.Equal (awake, p.isAwake);
		Assert.Equal (50f, p.play.value, 0); // 80 - 30 (its drain took its first point before the load)
		// 10 - 30 would be negative, so eat is clamped at 0.
		Assert.Equal (0f, p.eat.value);
		Assert.Equal (59f, p.wc.value, 0);   // 80 - 20, then the first point
		Assert.Equal (sleepAfter, p.sleep.value, 0);
		Game.NoErrors ();
	}

	[Fact]
	public void AMonthAwayDrainsEveryNeed () {
		Game.Clear ();
		PlayerPrefs.SetInt ("firstLaunch", 1);
		// 31 days is 2,678,400 s; even the slowest rate, a point every 120 s, takes off 80 points
		// in 9,600 s, so every need reaches 0.
		PlayerPrefs.SetInt ("timeOnSave", Now () - 31 * 24 * 3600);
		PlayerPrefs.SetFloat ("playValue", 80);
		PlayerPrefs.SetFloat ("eatValue", 80);
		PlayerPrefs.SetFloat ("wcValue", 80);
		PlayerPrefs.SetFloat ("sleepValue", 80);
		PrefsManager.SetBool ("isAwake", true);
		Program.Boot ();
		Host.Run (1f);
		PlayerManager p = Managers.Player;
		Assert.Equal (new[] { 0f, 0f, 0f, 0f }, new[] { p.play.value, p.eat.value, p.wc.value, p.sleep.value });
		Game.NoErrors ();
	}

	[Fact]
	public void APlayBonusStoredByAnotherSceneReachesTheFunMeterOnce () {
		Game.Clear ();
		PlayerPrefs.SetInt ("firstLaunch", 1);
		// Saved just now, so no time away is charged and only the bonus changes play.
		PlayerPrefs.SetInt ("timeOnSave", Now ());
		PlayerPrefs.SetFloat ("playValue", 40);
		// `valuePlay` is a separate key from `playValue`; the test then checks that it is zeroed
		// after being added, which is what stops a second use.
		PlayerPrefs.SetFloat ("valuePlay", 10);
		PrefsManager.SetBool ("isAwake", true);
		Program.Boot ();
		Host.Run (1f);
		Assert.Equal (50f, Managers.Player.play.value); // the saved 40, loaded again after the first drain point, + 10
		Assert.Equal (0f, PlayerPrefs.GetFloat ("valuePlay"));
		Game.NoErrors ();
	}

	[Theory]
	[InlineData ("goToKitchen", "goToLivingRoom", "livingRoom", 0, -2)]
	[InlineData (null, "goToKitchen", "Kitchen", 1, -3)]
	[InlineData (null, "goToWC", "WC", 2, -2)]
	[InlineData (null, "goToBedRoom", "BedRoom", 3, -2)]
	[InlineData (null, "goToSupermarket", "Supermarket", 4, -2)]
	[InlineData (null, "gotoSettings", "SettingsSoba", 0, -2)]
	[InlineData (null, "gotoMiniGames", "MiniGamesSoba", 5, -2)]
	[InlineData (null, "goToPresvlacenje", "Presvlacenje1", 5, -2)]
	[InlineData ("goToWC", "gotoWcShower", "WC", 2, -3)]
	[InlineData ("goToWC", "gotoWcPranje", "WC", 2, -4)]
	[InlineData (null, "gotoHalloween", "Halloween", 6, -2)]
	[InlineData (null, "GoToEasterRoom", "easterRoom", 7, -2)]
	public void EachRoomShowsItselfAloneAndMovesThePetThere (string from, string go, string shown, float x, float y) {
		Game.Boot ();
		Host.Run (1f);
		// The WC views and the living room case start from another room, so that room's state is
		// in place before the target call.
		if (from != null) typeof(RoomManager).GetMethod (from).Invoke (Managers.Room, null);
		typeof(RoomManager).GetMethod (go).Invoke (Managers.Room, null);
		Host.Run (0.5f);
		// Exactly one of the ten room objects may be active; the room name is passed as the
		// assertion message so a failure shows which one was wrong.
		foreach (string room in new[] { "livingRoom", "Kitchen", "WC", "BedRoom", "Supermarket", "SettingsSoba", "MiniGamesSoba", "Presvlacenje1", "Halloween", "easterRoom" })
			Assert.True (RoomObject (room).activeSelf == (room == shown), room);
		// The pet's position is compared exactly, so each room's placement has to match the row's
		// x and y.
		Assert.Equal (new Vector3 (x, y, 0), Managers.Room.Character.transform.position);
		Game.NoErrors ();
	}

	[Theory]
	[InlineData ("goToBedRoom", "BedRoom")]
	[InlineData ("gotoMiniGames", "MiniGamesSoba")] // saved when the scene closes
	[InlineData ("gotoSettings", "livingRoom")]     // settings records the living room
	public void TheLastRoomIsShownAgainAtTheNextStart (string go, string shown) {
		Game.Boot ();
		Host.Run (1f);
		Managers.Room.goToKitchen ();
		// The Kitchen is entered first, so the assertion at the end proves the later room replaced
		// it in the save.
		typeof(RoomManager).GetMethod (go).Invoke (Managers.Room, null);
		Restart ();
		Assert.True (RoomObject (shown).activeSelf);
		Assert.False (Managers.Room.Kitchen.activeSelf);
		Game.NoErrors ();
	}

	[Fact]
	public void TheToiletVisitFillsSixtyLocksTheButtonsThenFlushesAndLeaves () {
		Game.Boot ();
		Host.Run (1f);
		RoomManager r = Managers.Room;
		WCManager wc = Managers.Player.wc;
		// 30 is the highest wc value that starts the visit; the next test shows that 31 does not.
		wc.value = 30;
		r.goToWC ();
		Assert.True (wc.numberTwo);
		Assert.Equal (r.CharacterWCPostionToilet, r.Character.transform.position);
		// While the visit is on, every need button and the head collider are off, so the pet can't
		// be sent elsewhere mid-fill.
		Assert.False (r.PlayButton.interactable || r.EatButton.interactable || r.WcButton.interactable || r.SleepButton.interactable);
		Assert.False (r.headCollider.activeSelf);
		Host.Run (6f);
		// Six seconds fill 60 points (30 to 90), and the same 60 is added to the XP slider.
		Assert.Equal (90f, wc.value);
		Assert.Equal (60f, Managers.Level.xpSlid.value);
		Assert.False (wc.numberTwo);
		Assert.Equal ("toiletFlush", r.GlobalAudioSource.clip.name);
		// After the flush the play, eat and sleep buttons are on again and the pet moves from the
		// toilet spot back to its WC spot.
		Assert.True (r.PlayButton.interactable && r.EatButton.interactable && r.SleepButton.interactable);
		Assert.Equal (r.CharacterWCPostion, r.Character.transform.position);
		Game.NoErrors ();
	}

	[Fact]
	public void TheToiletVisitNeedsTheWcAt30OrLessAndStopirajStopsTheFill () {
		Game.Boot ();
		Host.Run (1f);
		WCManager wc = Managers.Player.wc;
		wc.value = 31;
		Managers.Room.goToWC ();
		Assert.False (wc.numberTwo);
		Managers.Room.goToLivingRoom ();
		wc.value = 30;
		Managers.Room.goToWC ();
		Host.Run (0.5f);
		// `Stopiraj` stops the fill partway; the next two seconds must leave the value where it
		// stopped.
		wc.Stopiraj ();
		float stopped = wc.value;
		Host.Run (2f);
		Assert.Equal (stopped, wc.value);
		Game.NoErrors ();
	}

	[Theory]
	[InlineData (null, "QuitPanel")]               // nothing open: the pause panel
	[InlineData ("gotoSettings", "livingRoom")]
	[InlineData ("goToPresvlacenje", "livingRoom")]
	[InlineData ("TestRate", "rateMenu")]          // the rate menu closes as RateLater
	public void TheBackKeyClosesTheFirstOpenOverlayOrPauses (string open, string shown) {
		Game.Boot ();
		Host.Run (1f);
		RoomManager r = Managers.Room;
		if (open != null) typeof(RoomManager).GetMethod (open).Invoke (r, null);
		Host.KeyDown (KeyCode.Escape);
		Host.Run (0.5f);
		// The rate menu has no room object to check, so its case reads the saved start count that
		// `RateLater` writes instead.
		if (open == "TestRate") {
			Assert.False (r.rateMenu.activeSelf);
			Assert.Equal (-2, PlayerPrefs.GetInt ("totalStarts"));
		} else Assert.True (RoomObject (shown).activeSelf);
		// The pause flag is set only when Escape found no overlay to close.
		Assert.Equal (open == null, r.OpenPause);
		Game.NoErrors ();
	}

	[Fact]
	public void QuitSavesAndAsksTheAppToQuit () {
		Game.Boot ();
		Host.Run (1f);
		Managers.Inventory.AddItem ("food-fruits-1-Apple");
		Managers.Room.Quit ();
		Assert.True (Host.QuitCalled);
		// The saved item list holds an entry in the form name*count*, which shows `Quit` saved the
		// inventory before asking the app to quit.
		Assert.Contains ("food-fruits-1-Apple*1*", PlayerPrefs.GetString ("_items"));
		Game.NoErrors ();
	}

	[Fact]
	public void TheThirdStartAsksForARating () {
		Game.Boot ();
		Host.Run (1f);
		Assert.False (Managers.Room.rateMenu.activeSelf);
		// `Game.Boot` is the first start; each `Restart` adds one, and the menu first shows on the
		// third.
		Restart ();
		Assert.False (Managers.Room.rateMenu.activeSelf);
		Restart ();
		Assert.True (Managers.Room.rateMenu.activeSelf);
		// The count is zeroed once the menu is shown.
		Assert.Equal (0, PlayerPrefs.GetInt ("totalStarts"));
		Managers.Room.RateLater ();
		Assert.False (Managers.Room.rateMenu.activeSelf);
		// `RateLater` sets the count to -2, pushing the next prompt further away than a fresh
		// count would.
		Assert.Equal (-2, PlayerPrefs.GetInt ("totalStarts"));
		Managers.Room.Rate ();
		// The rating request goes out as an Android Java call named Rate, and the `rated` flag is
		// saved.
		Assert.Contains (AndroidJavaObject.Calls, c => c.Name == "Rate");
		Assert.Equal (1, PlayerPrefs.GetInt ("rated"));
		Game.NoErrors ();
	}

	[Theory]
	[InlineData ("rated")]
	[InlineData ("dontRate")]
	public void RatedOrDontRateStopsTheCount (string key) {
		Game.Boot ();
		Host.Run (1f);
		Managers.Room.TestRate ();
		typeof(RoomManager).GetMethod (key == "rated" ? "Rate" : "DontRate").Invoke (Managers.Room, null);
		Assert.Equal (1, PlayerPrefs.GetInt (key));
		// With either flag set, three more starts show no menu and the count stays at 1.
		for (int i = 0; i < 3; i++) Restart ();
		Assert.False (Managers.Room.rateMenu.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("totalStarts"));
		Game.NoErrors ();
	}
}
