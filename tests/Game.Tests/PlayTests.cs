/*
 * Exercises the living-room props and the egg game through taps, drags, triggers and timed host
 * runs, checking the needs sliders, xp, animator states, played sounds and panels. Most tests
 * start from BootInTheLivingRoom. The egg tests start from StartEasterGame, which opens the egg
 * room and starts the eggs. Catch and Miss then trigger an egg against the basket end or the
 * GameOver object. Sounds are checked through each AudioSource's Played list, and delays by
 * running the host just past them and seeing the state revert.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests {
	static Animator Anim { get { return Managers.Player.anim; } }

	static void BootInTheLivingRoom () {
		Game.Boot ();
		Host.Run (1f);
	}

	[Fact]
	public void AKickRaisesPlayWithItsXpAndBlocksTheMicrophoneForFiveSeconds () {
		BootInTheLivingRoom ();
		float play = Managers.Player.play.value;
		float xp = Managers.Level.xpSlid.value;
		// A tap on the foot collider adds one play point and one xp, enters UdaracNogaLeva with
		// Udarci back at 0, and sets MikControl.udarac, which clears after just over 5 s.
		Host.Tap (Managers.Room.footCollider);
		Assert.Equal (play + 1, Managers.Player.play.value);
		Assert.Equal (xp + 1, Managers.Level.xpSlid.value);
		Assert.True (Anim.GetCurrentAnimatorStateInfo (0).IsName ("UdaracNogaLeva"));
		Assert.Equal (0, Anim.GetInteger ("Udarci"));
		Assert.True (MikControl.udarac);
		Host.Run (5.1f);
		Assert.False (MikControl.udarac);
		Game.NoErrors ();
	}

	[Fact]
	public void PropTapsPlayTheirSoundAndAnimation () {
		BootInTheLivingRoom ();
		Tv tv = GameObject.Find ("Tv").GetComponent<Tv> ();
		Host.Tap (tv.gameObject);
		// The TV and the chair each play only their Anim_1 clip on a tap; the panda enters
		// pandamala and its first clip is Anim_1.
		Assert.Equal (new[] { tv.Anim_1 }, tv.MusicLive.Played);
		Stolica chair = GameObject.Find ("Stolica").GetComponent<Stolica> ();
		Host.Tap (chair.gameObject);
		Assert.Equal (new[] { chair.Anim_1 }, chair.MusicLive.Played);
		PandaSmrdi panda = GameObject.Find ("PandaSmrdi").GetComponent<PandaSmrdi> ();
		Host.Tap (panda.gameObject);
		Assert.True (panda._anim.GetCurrentAnimatorStateInfo (0).IsName ("pandamala"));
		Assert.Equal (panda.Anim_1, panda.MusicLive.Played[0]);
		Game.NoErrors ();
	}

	[Fact]
	public void DraggedDoorAndObjectMoveAndGoBack () {
		BootInTheLivingRoom ();
		// Both props get the same checks: mouse down shows ZvukKolajder, a drag to x 100 moves
		// them along x only, and 5 s after release they are back at their start.
		foreach (string name in new[] { "Vrata", "ToPomeranje" }) {
			GameObject prop = GameObject.Find (name);
			Vector3 start = prop.transform.position;
			Host.MouseDown (prop);
			Assert.True (Managers.Room.ZvukKolajder.activeSelf);
			Host.MousePosition = new Vector3 (100f, 0f, 0f);
			Host.MouseDrag (prop);
			Assert.NotEqual (start.x, prop.transform.position.x);
			Assert.Equal (start.y, prop.transform.position.y, 3);
			Host.MouseUp (prop);
			Host.Run (5f);
			Assert.Equal (start, prop.transform.position);
		}
		Game.NoErrors ();
	}

	[Fact]
	public void GymWorkoutsGiveXpAndPlayForThirtySleepAndSave () {
		BootInTheLivingRoom ();
		GymWorkOut gym = GameObject.Find ("Gym").GetComponent<GymWorkOut> ();
		float xp = Managers.Level.xpSlid.value, play = Managers.Player.play.value, sleep = Managers.Player.sleep.value;
		// The treadmill adds one play point at once and takes 30 sleep, saved to sleepValue right
		// away; its xp arrives during the run, 18 in all after 5.1 s.
		gym.Run ();
		Assert.True (Anim.GetCurrentAnimatorStateInfo (0).IsName ("traka"));
		Assert.Equal (play + 1, Managers.Player.play.value);
		Assert.Equal (sleep - 30, Managers.Player.sleep.value);
		Assert.Equal (sleep - 30, PlayerPrefs.GetFloat ("sleepValue"));
		Host.Run (5.1f);
		// 3 + 7 + 7 for the treadmill, 1 for the play point.
		Assert.Equal (xp + 17 + 1, Managers.Level.xpSlid.value);
		Assert.False (gym.MaxPotion.activeSelf);

		// Sleep is put back to 50 because 30 already fails the gym check, as the next test shows;
		// the weights object hides again after 9.1 s.
		Managers.Player.sleep.value = 50f;
		xp = Managers.Level.xpSlid.value;
		gym.PressTegici ();
		Assert.True (gym.Tegovi1.activeSelf);
		Host.Run (9.1f);
		Assert.False (gym.Tegovi1.activeSelf);
		// 3 + 3 + 7 for the weights, 1 for the play point.
		Assert.Equal (xp + 13 + 1, Managers.Level.xpSlid.value);
		Game.NoErrors ();
	}

	[Theory]
	[InlineData (30f, 50f)]
	[InlineData (50f, 30f)]
	public void GymWithoutSleepOrFoodAboveThirtyShowsThePotionHintForTwoSeconds (float sleep, float eat) {
		BootInTheLivingRoom ();
		GymWorkOut gym = GameObject.Find ("Gym").GetComponent<GymWorkOut> ();
		// Either need at exactly 30 blocks the workout: the potion hint shows, sleep and xp stay
		// unchanged, and the hint hides after 2.1 s.
		Managers.Player.sleep.value = sleep;
		Managers.Player.eat.value = eat;
		float xp = Managers.Level.xpSlid.value;
		gym.Run ();
		Assert.True (gym.MaxPotion.activeSelf);
		Assert.Equal (sleep, Managers.Player.sleep.value);
		Host.Run (2.1f);
		Assert.False (gym.MaxPotion.activeSelf);
		Assert.Equal (xp, Managers.Level.xpSlid.value);
		Game.NoErrors ();
	}

	[Fact]
	public void TheGuitarShowHidesTheIconsWhileOpenAndRestoresThem () {
		BootInTheLivingRoom ();
		PlayGuitar guitar = GameObject.Find ("PlayGuitar").GetComponent<PlayGuitar> ();
		// Ikonica1 is switched on first so its hiding shows; at 4 s the Gitara state and Song have
		// started, and by 17 s the show has closed and all seven icons are on.
		guitar.Ikonica1.SetActive (true);
		guitar.ZavesaDrop ();
		Assert.True (PlayGuitar.isOpen);
		Assert.False (guitar.Ikonica1.activeSelf);
		Host.Run (4f);
		Assert.True (Anim.GetCurrentAnimatorStateInfo (0).IsName ("Gitara"));
		Assert.Equal (new[] { guitar.Song }, guitar.Gitara.Played);
		Host.Run (13f);
		Assert.False (PlayGuitar.isOpen);
		Assert.False (guitar.Zavesa.activeSelf);
		foreach (GameObject icon in new[] { guitar.Ikonica1, guitar.Ikonica2, guitar.Ikonica3, guitar.Ikonica4, guitar.Ikonica5, guitar.Ikonica6, guitar.Ikonica7 })
			Assert.True (icon.activeSelf);
		Game.NoErrors ();
	}

	[Fact]
	public void TheXylophoneOpensPlaysItsNotesAndClosesOnEscape () {
		BootInTheLivingRoom ();
		Xylophone xylophone = GameObject.Find ("Xylophone").GetComponent<Xylophone> ();
		// After a second the xylophone is open, Play and PlayerUI are hidden and the
		// KsilofonOpenLok ad call is made; three key presses play C5, D5, C6 in that order, and
		// Escape undoes it all within half a second.
		xylophone.GoXyl ();
		Host.Run (1f);
		Assert.True (Xylophone.IsOpenXyl);
		Assert.True (xylophone.KsilofonObject.activeSelf);
		Assert.False (Managers.Room.Play.activeSelf);
		Assert.False (xylophone.PlayerUI.activeSelf);
		Assert.True (Game.Called ("Eclipse_Reklame", "KsilofonOpenLok"));
		ksilofon keys = GameObject.Find ("ksilofon").GetComponent<ksilofon> ();
		keys.C5_func ();
		keys.D5_func ();
		keys.C6_func ();
		Assert.Equal (new[] { keys.C5, keys.D5, keys.C6 }, keys.Ksilofon.Played);
		Assert.True (Anim.GetCurrentAnimatorStateInfo (0).IsName ("ksilofon udarac1"));
		Host.KeyDown (KeyCode.Escape);
		Host.Run (0.5f);
		Assert.False (Xylophone.IsOpenXyl);
		Assert.False (xylophone.KsilofonObject.activeSelf);
		Assert.True (Managers.Room.Play.activeSelf);
		Assert.True (xylophone.PlayerUI.activeSelf);
		Game.NoErrors ();
	}

	[Fact]
	public void HalloweenShowsTheCostumeItsPropsPlayAndEscapeGoesBack () {
		BootInTheLivingRoom ();
		Managers.Room.gotoHalloween ();
		Assert.True (Managers.Room.Halloween.activeSelf);
		Assert.False (Managers.Room.livingRoom.activeSelf);
		Assert.True (Anim.GetCurrentAnimatorStateInfo (0).IsName ("Hallowen Iddle"));
		// The character is moved to HallowenPozicija; the skull plays Anim_1 once, and two pumpkin
		// taps play Anim_1 then Anim_2, ending in the jelka state.
		Assert.Equal (Managers.Room.HallowenPozicija, Managers.Room.Character.transform.position);

		lobanja skull = GameObject.Find ("lobanja").GetComponent<lobanja> ();
		Host.Tap (skull.gameObject);
		Assert.Equal (new[] { skull.Anim_1 }, skull._audioSrc.Played);
		Assert.True (skull.lobanjaa.GetCurrentAnimatorStateInfo (0).IsName ("klik"));
		tikva pumpkin = GameObject.Find ("tikva").GetComponent<tikva> ();
		Host.Tap (pumpkin.gameObject);
		Host.Tap (pumpkin.gameObject);
		Assert.Equal (new[] { pumpkin.Anim_1, pumpkin.Anim_2 }, pumpkin._audioSrc.Played);
		Assert.True (pumpkin.Kar.GetCurrentAnimatorStateInfo (0).IsName ("jelka"));

		Host.KeyDown (KeyCode.Escape);
		Host.Run (0.5f);
		Assert.False (Managers.Room.Halloween.activeSelf);
		Assert.True (Managers.Room.livingRoom.activeSelf);
		Game.NoErrors ();
	}

	/// <summary>Enters the egg room and presses its start: the eggs fall and the hearts show.</summary>
	static void StartEasterGame () {
		BootInTheLivingRoom ();
		Managers.Room.GoToEasterRoom ();
		Assert.True (Managers.Room.StartPanelEaster.activeSelf);
		Easter.StartEggs ();
		Assert.False (Managers.Room.StartPanelEaster.activeSelf);
	}

	static easterManager Easter => GameObject.Find ("easterManager").GetComponent<easterManager> ();

	/// <summary>
	/// Each pass looks the egg up again by name and triggers it against KorpaEnd.
	/// </summary>
	static void Catch (string egg, int times = 1) {
		for (int i = 0; i < times; i++) Host.Trigger (GameObject.Find (egg), GameObject.Find ("KorpaEnd"));
	}

	static void Miss (int times) {
		for (int i = 0; i < times; i++) Host.Trigger (GameObject.Find ("jaje"), GameObject.Find ("GameOver"));
	}

	[Fact]
	public void TenCaughtEggsPayAnEasterCoinOfFiveCoins () {
		StartEasterGame ();
		Assert.True (Managers.Room.easterRoom.activeSelf);
		int coins = Managers.Coin.value;
		// Nine catches leave 9 points and no easter coin; the tenth turns the points into one
		// easter coin and pays 5 coins, both shown and saved, and 1.1 s later the second and third
		// eggs are active with three lives.
		Catch ("jaje", 9);
		Assert.Equal (0, Managers.Room.sumCoins);
		Assert.Equal (9, Managers.Room.EasterPoints);
		Catch ("jaje");
		Assert.Equal (1, Managers.Room.sumCoins);
		Assert.Equal (0, Managers.Room.EasterPoints);
		Assert.True (Managers.Room.CoinsPanelEaster.activeSelf);
		Assert.Equal ("1", Managers.Room.CoinsEaster.GetComponent<Text> ().text);
		Assert.Equal (coins + 5, Managers.Coin.value);
		Assert.Equal (coins + 5, PlayerPrefs.GetInt ("coins"));
		Host.Run (1.1f);
		Assert.True (Managers.Room.DrugoJaje.activeSelf);
		Assert.True (Managers.Room.TreceJaje.activeSelf);
		Assert.Equal (3, Managers.Room.LifePoints);
		Game.NoErrors ();
	}

	[Fact]
	public void ABlackEggFreezesTheEggsGreysTheFurAndCostsALifeForASecond () {
		StartEasterGame ();
		// A catch shows the black egg on a roll of 2 or 4.
		Managers.Room.blackEgg.SetActive (true);
		// Catching the black egg freezes EggsRigid[0], greys the fur to 0.3, drops lives to 2 and
		// hides the third heart; the freeze and the grey both undo after 1.1 s.
		Catch ("jajeCrno");
		Assert.Equal (RigidbodyConstraints2D.FreezeAll, Managers.Room.EggsRigid[0].constraints);
		Assert.Equal (new Color (0.3f, 0.3f, 0.3f, 1), Managers.Room.FurMaterial.color);
		Assert.Equal (2, Managers.Room.LifePoints);
		Assert.False (Managers.Room.heartsEaster.transform.GetChild (2).gameObject.activeSelf);
		Host.Run (1.1f);
		Assert.Equal (RigidbodyConstraints2D.None, Managers.Room.EggsRigid[0].constraints);
		Assert.Equal (new Color (1, 1, 1, 1), Managers.Room.FurMaterial.color);
		Game.NoErrors ();
	}

	[Fact]
	public void AMissedEggCostsALifeAndTheLastEndsTheGameWithoutCoins () {
		StartEasterGame ();
		Miss (1);
		Assert.Equal (2, Managers.Room.LifePoints);
		Assert.False (Managers.Room.heartsEaster.transform.GetChild (2).gameObject.activeSelf);
		Assert.True (Managers.Room.heartsEaster.transform.GetChild (1).gameObject.activeSelf);
		// The video is reported ready, yet with no catches three misses end in game over without
		// the video offer, and the fall stops; the next round restarts the fall with all three
		// hearts.
		Host.UnitySendMessage ("Ads", "IzAS_statusRewardVideo", "");
		Miss (2);
		Assert.True (Managers.Room.GameOverEaster.activeSelf);
		Assert.False (Managers.Room.WatchVideoEgg.activeSelf);
		Assert.False (Managers.Room.eggsFallObject.activeSelf);
		// A second round starts with the eggs falling and all three hearts.
		Managers.Room.GoToEasterRoom ();
		Easter.StartEggs ();
		Assert.True (Managers.Room.eggsFallObject.activeSelf);
		Assert.True (Managers.Room.heartsEaster.transform.GetChild (2).gameObject.activeSelf);
		Game.NoErrors ();
	}

	[Fact]
	public void TheEndOffersTheVideoWhenOneIsReadyAndItPaysFiveCoinsAnEasterCoin () {
		StartEasterGame ();
		// Twenty catches make two easter coins, which the offer and thanks texts show as 10 coins;
		// the watched easterVideo message pays those 10 again.
		Catch ("jaje", 20);
		int coins = Managers.Coin.value;
		Host.UnitySendMessage ("Ads", "IzAS_statusRewardVideo", "");
		Miss (3);
		Assert.True (Managers.Room.WatchVideoEgg.activeSelf);
		Assert.Equal ("Watch video to double 10 coins?", Managers.Room.eggTextMore.text);
		Easter.WatchVideo ();
		Assert.True (Game.Called ("ShowRewardVide0", "easterVideo"));
		Host.UnitySendMessage ("Ads", "IzAS_OdgledaoVideo", "easterVideo");
		Assert.True (Managers.Room.thanksforWatchingEgg.activeSelf);
		Assert.Equal ("You Get 10 Coins", Managers.Room.eggThanksWatch.text);
		Assert.Equal (coins + 10, Managers.Coin.value);
		Game.NoErrors ();
	}

	[Fact]
	public void WithoutAVideoTheEndIsGameOverAndEscapeGoesBack () {
		StartEasterGame ();
		Catch ("jaje", 10);
		// Ten catches earn an easter coin, but with IMA_rewardVideo false the end is plain game
		// over; Escape returns to the living room and sumCoins is back at 0.
		adsUnity.IMA_rewardVideo = false;
		Miss (3);
		Assert.True (Managers.Room.GameOverEaster.activeSelf);
		Assert.False (Managers.Room.WatchVideoEgg.activeSelf);
		Host.KeyDown (KeyCode.Escape);
		Host.Run (0.5f);
		Assert.True (Managers.Room.livingRoom.activeSelf);
		Assert.False (Managers.Room.easterRoom.activeSelf);
		Assert.Equal (0, Managers.Room.sumCoins);
		Game.NoErrors ();
	}
}
