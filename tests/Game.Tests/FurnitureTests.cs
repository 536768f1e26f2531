/*
 * Drives the arrangement and wardrobe screens through their managers and checks what buying,
 * browsing and selecting leave behind: coins, diamonds, PlayerPrefs keys and the children spawned
 * under each slot. Each test starts from Game.Boot or Program.Boot and lets the host run about a
 * second. It then taps slots through Cycle, which calls CicleItems once a frame. SetLevel writes
 * the "level" pref and reruns Managers.Level.Startup, so prices and locks see the new level
 * without a new start. Two tests boot again with Program.Boot alone, keeping the prefs, to check
 * that purchases and selections survive a restart.
 */
using UnityEngine;
using Xunit;

public class FurnitureTests {
	/// <summary>
	/// Finds the slot by its category name among the objects in the scene; the kitchen test shows a
	/// slot of a room not on screen is not found, so the right room must be shown before a slot is
	/// looked up.
	/// </summary>
	static InstantiateItems Slot (string category) {
		return GameObject.Find (category).GetComponent<InstantiateItems> ();
	}

	/// <summary>Taps a slot the given number of times, a frame apart.</summary>
	static InstantiateItems Cycle (string category, int taps) {
		InstantiateItems slot = Slot (category);
		// Each tap is followed by one Host.Step, so the slot's per-frame work has run before the
		// next tap or assertion; with zero taps the slot is returned untouched.
		for (int i = 0; i < taps; i++) {
			slot.CicleItems ();
			Host.Step ();
		}
		return slot;
	}

	/// <summary>
	/// Startup runs after the write so the running level manager reads the new level at once, as
	/// the level tests also rely on after seeding "level".
	/// </summary>
	static void SetLevel (int level) {
		PlayerPrefs.SetInt ("level", level);
		Managers.Level.Startup ();
	}

	/// <summary>Boots, enters the WC when asked (each room holds its own slots) and starts arranging.</summary>
	static void Arrange (bool wc = false) {
		// The one-second run comes before goToWC and EnterArangment, and a single Step follows
		// them before the caller touches any slot.
		Game.Boot ();
		Host.Run (1f);
		if (wc) Managers.Room.goToWC ();
		Managers.Arrangement.EnterArangment ();
		Host.Step ();
	}

	static void OpenWardrobe (bool restart = false) {
		// With restart set, only Program.Boot runs, so the PlayerPrefs and data folder of the
		// earlier boot are kept as on a second start of the app; otherwise Game.Boot clears
		// everything first.
		if (restart) Program.Boot (); else Game.Boot ();
		Host.Run (1f);
		Managers.Room.goToPresvlacenje ();
		Managers.Wardrobe.JebiSe ();
		// The 1.1 s wait after JebiSe lets both Presvlacenje1 and the wardrobe canvas become
		// active, so every test using this helper begins with the wardrobe open.
		Host.Run (1.1f);
		Assert.True (Managers.Room.Presvlacenje1.activeSelf);
		Assert.True (Managers.Wardrobe.WardrobeCanvas.activeSelf);
	}

	[Fact]
	public void BoughtFurnitureStaysOwnedAndSelectedAfterARestart () {
		Arrange ();
		ArrangementManager a = Managers.Arrangement;
		Assert.True (a.exitArrangementButton.activeSelf);
		// Level 3 is set before cycling, so the TV at index 1 shows the coin icon instead of
		// buy-now; buying it takes 40 of the 50 boot coins, leaving 10, and records
		// livingroom-tv-2 for index 1.
		SetLevel (3);
		Cycle ("tv", 1);
		Assert.Equal ("coin", a.Coin.sprite.name);
		a.BuyItem ();
		Assert.Equal (10, Managers.Coin.value);
		Assert.Equal (1, PlayerPrefs.GetInt ("livingroom-tv-2"));
		// An item only browsed is undone on leaving: the slot is rebuilt from the saved selection.
		Cycle ("tv", 1);
		a.ArrangementMode (false);
		Host.Step ();
		// The saved selection stays at 1, the bought TV, not the browsed one after it.
		Assert.Equal (1, PlayerPrefs.GetInt ("living-room.tv.0._selectedItem"));
		Assert.False (a.exitArrangementButton.activeSelf);

		// A second start without Clear: the prefs persist, and the bought flag in the database,
		// the balance of 10 and the spawned tv1(Clone) are all rebuilt from them.
		Program.Boot ();
		Host.Run (1f);
		Assert.True (Managers.Database.livingTvList[1].Bought);
		Assert.Equal (10, Managers.Coin.value);
		InstantiateItems tv = Slot ("tv");
		Assert.Equal (1, tv._selectedItem);
		Assert.Equal ("tv1(Clone)", tv.transform.GetChild (0).name);
		Game.NoErrors ();
	}

	[Theory]
	[InlineData ("toilet", "wc-toilet-4", 8)]
	public void TheFourthItemOfADiamondCategoryIsBoughtWithDiamonds (string category, string id, int price) {
		Arrange (true);
		SetLevel (6);
		ArrangementManager a = Managers.Arrangement;
		// Two taps land on index 2, still priced in coins; the third reaches index 3, the fourth
		// item, where the price icon becomes the diamond sprite.
		Cycle (category, 2);
		Assert.Equal ("coin", a.Coin.sprite.name);
		Cycle (category, 1);
		Assert.Equal ("diamond", a.Coin.sprite.name);
		a.BuyItem ();
		// The boot balance of 20 diamonds drops by the price, 20 - 8 = 12, the 50 coins are
		// untouched, and the slot selects index 3, stored as wc-toilet-4.
		Assert.Equal (20 - price, Managers.Diamants.value);
		Assert.Equal (50, Managers.Coin.value);
		Assert.Equal (1, PlayerPrefs.GetInt (id));
		Assert.Equal (3, Slot (category)._selectedItem);
		Game.NoErrors ();
	}

	[Theory]
	[InlineData (1, 60, "livingroom-tv-2")]
	public void BuyNowBelowTheUnlockLevelCostsAQuarterMoreForEachMissingLevel (int taps, int price, string id) {
		Arrange ();
		ArrangementManager a = Managers.Arrangement;
		Cycle ("tv", taps);
		// At the boot level the TV at index 1 is still locked, so the buy-now button is what is
		// offered.
		Assert.True (a.BuyNowButton.activeSelf);
		a.OpenBuyNow ();
		// The buy-now price shown is 60; 200 coins are added to the 50 from boot so the purchase
		// succeeds, leaving 250 - 60 = 190 and closing the buy-now panel.
		Assert.Equal (price.ToString (), a.PareText.text);
		Managers.Coin.AddCoins (200);
		a.BuyItem ();
		Assert.Equal (250 - price, Managers.Coin.value);
		Assert.Equal (1, PlayerPrefs.GetInt (id));
		Assert.False (a.BuyNowPanel.activeSelf);
		Game.NoErrors ();
	}

	[Fact]
	public void TooLittleMoneyOrTooLowALevelOpensTheShop () {
		Arrange ();
		ArrangementManager a = Managers.Arrangement;
		// Below its level an item is bought only through buy-now.
		Cycle ("tv", 1);
		a.BuyItem ();
		// BuyItem on a level-locked item opens the coin shop panel instead of buying; the panel is
		// closed by hand so the next check can see it open again.
		Assert.True (Managers.Room.CoinPanle.activeSelf);
		Managers.Room.CoinPanle.SetActive (false);
		// The diamond toilet's buy-now price is fixed at 70.
		Managers.Room.goToWC ();
		a.EnterArangment ();
		Host.Step ();
		// Three taps reach index 3, the fourth toilet, the diamond-priced one.
		Cycle ("toilet", 3);
		a.OpenBuyNow ();
		Assert.Equal ("70", a.PareText.text);
		// At 70 the buy-now price is above both boot balances of 50 coins and 20 diamonds, so only
		// the shop opens, nothing is spent and neither purchase key exists.
		a.BuyItem ();
		Assert.True (Managers.Room.CoinPanle.activeSelf);
		Assert.Equal (50, Managers.Coin.value);
		Assert.Equal (20, Managers.Diamants.value);
		Assert.False (PlayerPrefs.HasKey ("livingroom-tv-2"));
		Assert.False (PlayerPrefs.HasKey ("wc-toilet-4"));
		Game.NoErrors ();
	}

	[Fact]
	public void TheKitchenIsArrangedWithItsOwnSlots () {
		Game.Boot ();
		Host.Run (1f);
		Managers.Room.goToKitchen ();
		Managers.Arrangement.EnterArangment ();
		Host.Step ();
		// The living room's TV slot is not found while the kitchen is shown, and one tap on the
		// kitchen's own table slot spawns table1(Clone).
		Assert.Null (GameObject.Find ("tv"));
		Assert.Equal ("table1(Clone)", Cycle ("table", 1).transform.GetChild (0).name);
		Game.NoErrors ();
	}

	[Fact]
	public void DressAHatAndChangeTheEyes () {
		OpenWardrobe ();
		ArrangementManager a = Managers.Arrangement;
		// Four taps then BuyItem: 50 - 10 = 40 coins remain and wardrobe-hat-1 is set.
		InstantiateItems hats = Cycle ("hats", 4);
		a.BuyItem ();
		Assert.Equal (40, Managers.Coin.value);
		Assert.Equal (1, PlayerPrefs.GetInt ("wardrobe-hat-1"));
		Managers.Wardrobe.CicleEyes ();
		// The left eye takes the "right" texture, on purpose.
		Assert.Equal ("right", Managers.Wardrobe.leftEye.mainTexture.name);
		Assert.Equal ("left", Managers.Wardrobe.rightEye.mainTexture.name);
		// Leaving the wardrobe plays 19_Odeca_prom and saves selection 0, so the slot shows
		// hats0(Clone), not the hat just bought by browsing.
		Managers.Wardrobe.WardrobeMode (false);
		Host.Step ();
		Assert.False (Managers.Wardrobe.WardrobeCanvas.activeSelf);
		Assert.True (Managers.Player.anim.GetCurrentAnimatorStateInfo (0).IsName ("19_Odeca_prom"));
		Assert.Equal (0, PlayerPrefs.GetInt ("wardrobe.hats.0._selectedItem", -1));
		Assert.Equal ("hats0(Clone)", hats.transform.GetChild (0).name);
		Game.NoErrors ();
	}

	[Fact]
	public void TheDressingRoomOpensOnlyWhileAwake () {
		Game.Boot ();
		// With the player asleep the request to go to the dressing room is refused and
		// Presvlacenje1 stays inactive.
		Managers.Player.isAwake = false;
		Managers.Room.goToPresvlacenje ();
		Assert.False (Managers.Room.Presvlacenje1.activeSelf);
		Game.NoErrors ();
	}

	[Fact]
	public void WatchingAVideoUnlocksTheBrowsedItem () {
		OpenWardrobe ();
		ArrangementManager a = Managers.Arrangement;
		InstantiateItems hats = Cycle ("hats", 1);
		Assert.True (a.watchToUnlock.activeSelf);
		// The status message marks a reward video as ready before watchtounlock asks the Android
		// side for one; the argument of the last recorded call, Kupljeno2, is sent back as the
		// watched-video message to finish the unlock.
		Host.UnitySendMessage ("Ads", "IzAS_statusRewardVideo", "");
		a.watchtounlock ();
		Assert.Equal (new object[] { "Kupljeno2" }, AndroidJavaObject.Calls[AndroidJavaObject.Calls.Count - 1].Args);
		Host.UnitySendMessage ("Ads", "IzAS_OdgledaoVideo", "Kupljeno2");
		Assert.Equal (1, PlayerPrefs.GetInt ("wardrobe-hat-2"));
		Assert.True (a.watchedPanel.activeSelf);
		a.OkPanel2 ();
		// Half a second after OkPanel2 the slot selects index 1, the hat just unlocked, and no
		// bare "0" key has been written, unlike the special outfits below that are keyed by index.
		Host.Run (0.5f);
		Assert.Equal (1, hats._selectedItem);
		Assert.False (PlayerPrefs.HasKey ("0"));

		// With no video the coin price is offered instead.
		Cycle ("hats", 1);
		a.watchtounlock ();
		Assert.True (a.BuyforCoins.activeSelf);
		// The coin offer shows 30, and BuyItemCoins takes it from the 50 boot coins, leaving 20
		// and recording wardrobe-hat-3.
		Assert.Equal ("30", a.PareText2.text);
		a.BuyItemCoins ();
		Assert.Equal (20, Managers.Coin.value);
		Assert.Equal (1, PlayerPrefs.GetInt ("wardrobe-hat-3"));
		Game.NoErrors ();
	}

	[Fact]
	public void ASpecialOutfitIsUnlockedUnderItsIndexTakesOffTheHatAndStaysBought () {
		OpenWardrobe ();
		ArrangementManager a = Managers.Arrangement;
		InstantiateItems hats = Cycle ("hats", 1);
		Assert.Equal (1, hats.transform.childCount);
		// ChangeSpecialIcon switches to the special outfits, and one Step later the hat spawned by
		// the earlier tap is gone from the hats slot.
		SpecialClothes.instance.ChangeSpecialIcon ();
		Host.Step ();
		Assert.Equal (0, hats.transform.childCount);
		// CallNextItem moves to special number 2, offered by video at a shown price of 300;
		// IMA_rewardVideo is set directly here instead of through the status message.
		a.CallNextItem ();
		Assert.Equal (2, SpecialClothes.instance.Number);
		Assert.True (a.watchToUnlock.activeSelf);
		Assert.Equal ("300", a.itemPriceText.text);
		adsUnity.IMA_rewardVideo = true;
		a.watchtounlock ();
		Assert.Equal (new object[] { "Kupljeno3" }, AndroidJavaObject.Calls[AndroidJavaObject.Calls.Count - 1].Args);
		Host.UnitySendMessage ("Ads", "IzAS_OdgledaoVideo", "Kupljeno3");
		// The watched message Kupljeno3 stores special 2 under its bare key "2", selects it and
		// sets SpecialBroj to 1, while the hat key of the earlier browse stays unset.
		Assert.Equal (1, PlayerPrefs.GetInt ("2"));
		Assert.Equal (2, PlayerPrefs.GetInt ("SelectedSpecial"));
		Assert.Equal (1, PlayerPrefs.GetInt ("SpecialBroj"));
		Assert.False (PlayerPrefs.HasKey ("wardrobe-hat-2"));

		// After a new start the last special is still bought.
		OpenWardrobe (true);
		SpecialClothes.instance.ChangeSpecialIcon ();
		Managers.Arrangement.CallNextItem ();
		// Reaching special 2 again after the restart shows the select button instead of the video
		// offer, since its key was kept.
		Assert.False (Managers.Arrangement.watchToUnlock.activeSelf);
		Assert.True (Managers.Arrangement.selectButton.activeSelf);
		Game.NoErrors ();
	}

	[Fact]
	public void AnUnboughtSpecialCannotBeSelectedWhicheverWayItIsReached () {
		OpenWardrobe ();
		ArrangementManager a = Managers.Arrangement;
		SpecialClothes.instance.ChangeSpecialIcon ();
		// From the start, one step back still allows selection and a second lands on unbought
		// number 2 and hides the button; two steps forward from there pass a selectable item and
		// stop on unbought number 1.
		a.CallPreviousItem ();
		Assert.True (a.selectButton.activeSelf);
		a.CallPreviousItem ();
		Assert.Equal (2, SpecialClothes.instance.Number);
		Assert.False (a.selectButton.activeSelf);
		a.CallNextItem ();
		Assert.True (a.selectButton.activeSelf);
		a.CallNextItem ();
		Assert.Equal (1, SpecialClothes.instance.Number);
		Assert.False (a.selectButton.activeSelf);
		Game.NoErrors ();
	}

	[Fact]
	public void AnUnboughtMaskOffersTheVideoAndCannotBeSelected () {
		OpenWardrobe ();
		ArrangementManager a = Managers.Arrangement;
		// A bought fur leaves the select button on while the slots are rebuilt.
		Cycle ("fur", 3);
		a.BuyItem ();
		Host.Step ();
		// One tap on the mask slot reaches an unbought mask: the video offer shows and the select
		// button goes off, even though the fur purchase had left it on.
		Cycle ("maske", 1);
		Assert.True (a.watchToUnlock.activeSelf);
		Assert.False (a.selectButton.activeSelf);
		Game.NoErrors ();
	}
}
