/*
 * Drives the ad, reward-video and shop flows of the booted game through the host's frame loop and
 * message dispatch. Each test checks the native calls recorded in AndroidJavaObject.Calls, the
 * room's panels, the wallets and PlayerPrefs. Most tests boot, run one second so startup settles,
 * and clear the recorded calls before the step under test, so the asserts see only that step's
 * calls. Replies from the activity are simulated with Host.UnitySendMessage to the "Ads" object.
 * SpinGiftWheel chains the gift button, the video reply and the spin that two tests share.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>A mini-game's receiver of a reward video's Odgledano.</summary>
public class OdgledanoReceiver : MonoBehaviour {
	/// <summary>
	/// Counts Odgledano messages, so a test can check that a reward reached this receiver exactly
	/// once.
	/// </summary>
	public int count;
	/// <summary>
	/// Unity's message dispatch finds this by name, which is why it can stay private and
	/// parameterless.
	/// </summary>
	void Odgledano () { count++; }
}

public class AdsAndShopTests {
	/// <summary>
	/// Flattens each recorded call to "Name:arg1,arg2", so a call with no arguments reads "Name:",
	/// as in the expected arrays below.
	/// </summary>
	static string[] Calls () { return AndroidJavaObject.Calls.Select (c => c.Name + ":" + string.Join (",", c.Args)).ToArray (); }

	/// <summary>
	/// Looked up again on every access, so it follows whatever Managers.Room is after each test's
	/// own boot.
	/// </summary>
	static Ui Shop { get { return Managers.Room.GetComponent<Ui> (); } }

	/// <summary>The Gift button asks for the chest's video, the activity answers once it is watched,
	/// and the wheel spins to its stop.</summary>
	static void SpinGiftWheel () {
		Managers.Room.OdgledaoVideoPanel.transform.Find ("Rulet").GetComponent<Rulet> ().Kovceg ();
		Assert.True (Game.Called ("ShowRewardVide0", "Kovceg"));
		// One frame after the simulated reply lets the panel and wheel come up before Zavrti is
		// called.
		Host.UnitySendMessage ("Ads", "IzAS_OdgledaoVideo", "Kovceg");
		Host.Step ();
		Rulet.Instance.Zavrti ();
		// Steps at most 300 frames until _Button1 shows, which marks the wheel as stopped; the cap
		// stops a wheel that never halts from hanging the test, and the callers' asserts then
		// fail.
		for (int i = 0; i < 300 && !Rulet.Instance._Button1.activeSelf; i++) Host.Step ();
	}

	[Fact]
	public void InterstitialBannerAndRewardVideoReachTheActivity () {
		Game.Boot ();
		Host.Run (1f);
		// Clearing the boot-time calls leaves only the four calls below, checked in order.
		AndroidJavaObject.Calls.Clear ();
		adsUnity.ShowInterstitial ("KujnaLok");
		adsUnity.ShowBanner ();
		adsUnity.HideBanner ();
		// The flag is set by hand so the reward video goes out; showing it must clear the flag
		// again.
		adsUnity.IMA_rewardVideo = true;
		adsUnity.ShowRewardVide0 ("zaSpavanje");
		// ShowInterstitial's place name goes out as the argument of Eclipse_Reklame.
		Assert.Equal (new[] { "Eclipse_Reklame:KujnaLok", "ShowBanner:", "HideBanner:", "ShowRewardVide0:zaSpavanje" }, Calls ());
		Assert.False (adsUnity.IMA_rewardVideo);
		Game.NoErrors ();
	}

	[Fact]
	public void NoInterstitialBeforeFirstLaunchAndNoBannerWithNoAds () {
		Game.Clear ();
		// With no boot after Game.Clear, no interstitial call may be recorded.
		adsUnity.ShowInterstitial ("KujnaLok");
		Assert.Empty (AndroidJavaObject.Calls);

		// The saved flag is written before Program.Boot so that the boot reads it.
		PlayerPrefs.SetInt ("no_ads", 1);
		Program.Boot ();
		Host.Run (1f);
		adsUnity.ShowBanner ();
		string[] calls = Calls ();
		// The calls are captured before the static No_ads is reset, so resetting it does not
		// change what is checked and does not leak into other tests.
		adsUnity.No_ads = 0;
		Assert.False (Game.Called ("ShowBanner", ""));
		Assert.Equal ("HideBanner:", calls.Last ());
		Game.NoErrors ();
	}

	[Fact]
	public void PollingAsksForAVideoEvery15sOutsideTheWardrobeAndTheStatusShowsTheGift () {
		Game.Boot ();
		Host.Run (1f);
		AndroidJavaObject.Calls.Clear ();
		// While the wardrobe is active, 15 seconds pass with no ImaLiVideoReward query; once it is
		// off, the next 15 seconds must bring exactly one.
		Managers.Wardrobe.isActiveWarderobe = true;
		Host.Run (15f);
		Assert.False (Game.Called ("ImaLiVideoReward", ""));
		Managers.Wardrobe.isActiveWarderobe = false;
		Host.Run (15f);
		Assert.Single (Calls (), "ImaLiVideoReward:");
		Assert.False (Managers.Room.Gift.activeSelf);

		Host.UnitySendMessage ("Ads", "IzAS_statusRewardVideo", "");
		Assert.True (adsUnity.IMA_rewardVideo);
		Assert.True (Managers.Room.Gift.activeSelf);
		Host.UnitySendMessage ("Ads", "Banerce", "");
		// Banerce drives the banner animator's "parametar" to 1, and BanerceGAsi sets it back to
		// 0.
		Assert.Equal (1, Managers.Room.Baner.GetInteger ("parametar"));
		Host.UnitySendMessage ("Ads", "BanerceGAsi", "");
		Assert.Equal (0, Managers.Room.Baner.GetInteger ("parametar"));
		Game.NoErrors ();
	}

	[Theory]
	[InlineData ("zaPles", "Granica")]
	[InlineData ("NastaviBricks", "MainCanvas")]
	[InlineData ("DupliCoins2048", "GameManager")]
	[InlineData ("DupliCoinsDrawLines", "ManagerDriveLine")]
	[InlineData ("DupliCoinsBubbles", "ShapesManager")]
	[InlineData ("DupliCoinsClocks", "Canvas")]
	[InlineData ("DupliCoinsCircle", "MainMenu")]
	public void RewardCallbackHandsTheRewardToItsReceiver (string video, string receiver) {
		Game.Boot ();
		Host.Run (1f);
		// The object handed back carries the counting receiver under the name that the reward is
		// routed to.
		OdgledanoReceiver target = Scenes.Obj (receiver, null, typeof(OdgledanoReceiver)).GetComponent<OdgledanoReceiver> ();
		Host.UnitySendMessage ("Ads", "IzAS_OdgledaoVideo", video);
		Assert.Equal (1, target.count);
		Assert.False (Managers.Room.OdgledaoVideoPanel.activeSelf);
		Game.NoErrors ();
	}

	[Fact]
	public void GameOverRewardWaitsForTheCarsScene () {
		Game.Boot ();
		Host.Run (1f);
		// With no cars scene loaded, this reward must leave the panel closed and log no error.
		Host.UnitySendMessage ("Ads", "IzAS_OdgledaoVideo", "zaGameOver");
		Assert.False (Managers.Room.OdgledaoVideoPanel.activeSelf);
		Game.NoErrors ();
	}

	[Theory]
	[InlineData ("500c", 550, 20, 0)]
	[InlineData ("20d", 50, 40, 0)]
	[InlineData ("Max", 50, 20, 1)]
	public void GiftVideoShowsTheWheelAndDugmePaysItsSegment (string segment, int coins, int diamonds, int potions) {
		Game.Boot ();
		Host.Run (1f);
		AndroidJavaObject.Calls.Clear ();
		SpinGiftWheel ();
		Assert.True (Managers.Room.OdgledaoVideoPanel.activeSelf);
		Assert.True (Game.Called ("callFlurry_single", "Kovceg_Reward"));
		Assert.True (Rulet.Instance._Button1.activeSelf);

		// nagrada is forced so that the payout does not depend on where the wheel stopped.
		Rulet.Instance.nagrada = segment;
		Rulet.Instance.Dugme ();
		Host.Run (0.1f);
		Assert.Equal (new[] { coins, diamonds, potions }, new[] { Managers.Coin.value, Managers.Diamants.value, Managers.Inventory.GetItemCount ("food-potions-3-Max-Potion") });
		Assert.Equal (coins, PlayerPrefs.GetInt ("coins"));
		Assert.False (Rulet.Instance._Button1.activeSelf);
		Assert.False (Managers.Room.OdgledaoVideoPanel.activeSelf);
		float volume;
		Managers.Room.mixer.GetFloat ("MasterVolume", out volume);
		// Closing the panel leaves the master volume at -3.2.
		Assert.Equal (-3.2f, volume);
		Game.NoErrors ();
	}

	[Fact]
	public void ArrowSoundsOnlyOnceSpunAndEscapePaysTheShownPrizeOnce () {
		Game.Boot ();
		Host.Run (1f);
		Host.UnitySendMessage ("Ads", "IzAS_OdgledaoVideo", "Kovceg");
		Host.Step ();
		GameObject arrow = Object.FindObjectsOfType (typeof(triggerArrow)).Cast<triggerArrow> ().Single ().gameObject;
		GameObject segment = Rulet.Instance.transform.GetChild (0).gameObject;
		// Before any spin, the arrow's trigger must not play strelicaAnim.
		Host.Trigger (arrow, segment, "OnTriggerEnter");
		Assert.False (arrow.GetComponent<triggerArrow> ().strelicaAnimator.GetCurrentAnimatorStateInfo (0).IsName ("strelicaAnim"));
		// Escape before the spin closes the panel without a prize.
		Host.KeyDown (KeyCode.Escape);
		Host.Run (0.5f);
		Assert.False (Managers.Room.OdgledaoVideoPanel.activeSelf);
		// Escape before the spin pays nothing, so coins stay at 50.
		Assert.Equal (50, Managers.Coin.value);

		SpinGiftWheel ();
		Host.Trigger (arrow, segment, "OnTriggerEnter");
		Assert.True (arrow.GetComponent<triggerArrow> ().strelicaAnimator.GetCurrentAnimatorStateInfo (0).IsName ("strelicaAnim"));
		Rulet.Instance.nagrada = "100c";
		AndroidJavaObject.Calls.Clear ();
		Host.KeyDown (KeyCode.Escape);
		Host.Run (0.5f);
		// 50 plus the forced 100 gives 150, paid once.
		Assert.Equal (150, Managers.Coin.value);
		Assert.False (Managers.Room.OdgledaoVideoPanel.activeSelf);
		// Closing by Escape shows the DnevnasobaLok interstitial exactly once.
		Assert.Single (Calls (), "Eclipse_Reklame:DnevnasobaLok");
		Game.NoErrors ();
	}

	[Fact]
	public void ShopOpensSwitchesTabsAndCloses () {
		Game.Boot ();
		Host.Run (1f);
		// The static switch at 0 makes the shop open on its coin tab.
		Ui.DiamondsSwitch = 0;
		Shop.OpenShop ();
		Assert.True (Managers.Room.ShopPanel.activeSelf);
		Assert.True (Managers.Room.CoinPanle.activeSelf);
		Assert.False (Managers.Room.DiamondPanel.activeSelf);
		Assert.True (Ui.OpenPanel);
		Shop.GoToDiamonds ();
		Assert.True (Managers.Room.DiamondPanel.activeSelf);
		Assert.False (Managers.Room.CoinPanle.activeSelf);
		Shop.GoToCoins ();
		Assert.True (Managers.Room.CoinPanle.activeSelf);

		AndroidJavaObject.Calls.Clear ();
		Shop.CloseBUYfree ();
		Host.Run (0.5f);
		Assert.False (Managers.Room.ShopPanel.activeSelf);
		Assert.False (Ui.OpenPanel);
		// Closing the shop shows the banner again.
		Assert.True (Game.Called ("ShowBanner", ""));

		// Elsewhere, too little money opens it by message.
		GameObject.Find ("GameManagers").SendMessage ("OpenShop");
		Assert.True (Managers.Room.ShopPanel.activeSelf);
		Game.NoErrors ();
	}

	[Theory]
	[InlineData ("toilet")]
	[InlineData ("easter")]
	[InlineData ("no sale")]
	public void ShopStaysShutOnTheToiletInTheEasterRoomAndWithoutSale (string where) {
		Game.Boot ();
		Host.Run (1f);
		if (where == "toilet") Managers.Player.wc.numberTwo = true;
		if (where == "easter") Managers.Room.easterRoom.SetActive (true);
		if (where == "no sale") PlayerPrefs.SetString ("ImaProdaja", "Ne");
		Shop.OpenShop ();
		Assert.False (Managers.Room.ShopPanel.activeSelf);
		Assert.False (Ui.OpenPanel);
	}

	[Fact]
	public void ShopShowsStorePricesAndEachButtonBuysItsProduct () {
		Game.Boot ();
		Host.Run (1f);
		// Prices are set before OpenShop and its frames so the panels read them, then cleared so
		// no other test sees them.
		UnityPurchasing.Prices.Clear ();
		UnityPurchasing.Prices["nonconsumable_1"] = "0,99 EUR";
		UnityPurchasing.Prices["nonconsumable_10"] = "49,99 EUR";
		Shop.OpenShop ();
		Host.Step ();
		Shop.GoToDiamonds ();
		Host.Step ();
		UnityPurchasing.Prices.Clear ();
		Assert.Equal ("0,99 EUR", Managers.Room.CoinPanle.GetComponent<PrikazijLocCenu> ().text1.GetComponent<UnityEngine.UI.Text> ().text);
		Assert.Equal ("49,99 EUR", Managers.Room.DiamondPanel.GetComponent<PrikazijLocCenu2> ().text5.GetComponent<UnityEngine.UI.Text> ().text);

		Managers.Room.CoinPanle.GetComponent<PrikazijLocCenu> ().Buy1 ();
		Managers.Room.CoinPanle.GetComponent<PrikazijLocCenu> ().Buy4 ();
		Managers.Room.DiamondPanel.GetComponent<PrikazijLocCenu2> ().Buy11 ();
		GameObject.Find ("Ads").GetComponent<adsUnity> ().Buy7 ();
		Host.Run (1f);
		// Each Buy call must end in an OnPurchaseFailed log line; splitting on space and comma
		// leaves the product id second, and the ids must come in call order.
		Assert.Equal (new[] { "nonconsumable_1", "nonconsumable_4", "nonconsumable_11", "nonconsumable_7" },
			Host.Log.Where (l => l.StartsWith ("OnPurchaseFailed")).Select (l => l.Split (' ', ',')[1]));
		Game.NoErrors ();
	}
}
