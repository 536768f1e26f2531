/*
 * Checks what a fresh boot leaves behind: every listed manager started, the opening wallet and
 * needs, the awake pet in the living room, and the item, food, level and inventory data loaded
 * from the database and PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BootTests {
	[Fact]
	public void FirstLaunchComesUpAwakeInTheLivingRoomWithEveryManagerStarted () {
		Game.Boot ();
		Host.Run (1f);
		// Each of these twelve managers must report Started after one second of frames.
		foreach (IGameManager manager in new IGameManager[] { Managers.Prefs, Managers.Player, Managers.Database, Managers.Coin,
			Managers.Level, Managers.Diamants, Managers.Inventory, Managers.Room, Managers.FoodShelf, Managers.Arrangement, Managers.Wardrobe, Managers.Notification })
			Assert.Equal (ManagerStatus.Started, manager.status);
		Assert.Equal (50, Managers.Coin.value);
		Assert.Equal (20, Managers.Diamants.value);
		// Init sets each need to 50, and each drain takes its first point at once.
		foreach (GameObject bubble in new[] { Managers.Room.playPercentage, Managers.Room.eatPercentage, Managers.Room.wcPercentage, Managers.Room.sleepPercentage })
			Assert.Equal ("50", bubble.transform.GetChild (0).GetComponent<UnityEngine.UI.Text> ().text);
		// The bubbles still read 50 while every value is 49.
		Assert.Equal (new[] { 49f, 49f, 49f, 49f }, new[] { Managers.Player.play.value, Managers.Player.eat.value, Managers.Player.wc.value, Managers.Player.sleep.value });
		Assert.True (Managers.Player.isAwake);
		Assert.True (Managers.Room.livingRoom.activeSelf);
		Assert.False (Managers.Room.Kitchen.activeSelf);
		Game.NoErrors ();
	}

	[Fact]
	public void DatabaseReadsItemsFoodAndLevels () {
		Game.Boot ();
		DatabaseManager database = Managers.Database;
		Assert.NotEmpty (database.livingTvList);
		Assert.Contains (database.potionsList, food => food.ID == "food-potions-3-Max-Potion");
		Assert.Equal (10, database.GetLevelList ().Count);
		Assert.Empty (database.GetItemList ("no-such", "list"));
		Item tv = database.livingTvList[0];
		Assert.False (tv.Bought);
		// Writing 1 under the item's ID and rerunning Startup makes the same item read as bought.
		PlayerPrefs.SetInt (tv.ID, 1);
		database.Startup ();
		Assert.True (database.livingTvList[0].Bought);
	}

	[Fact]
	public void InventorySavesKeyStarCountAndLoadsASavedZeroAsOne () {
		Game.Boot ();
		InventoryManager inventory = Managers.Inventory;
		inventory.AddItem ("food-fruits-1-Apple");
		inventory.AddItem ("food-fruits-1-Apple");
		inventory.Save ();
		Assert.Contains ("food-fruits-1-Apple*2*", PlayerPrefs.GetString ("_items"));
		// Saved as "id*count*" pairs; a saved 0 loads as 1, while other counts such as 3 load
		// unchanged.
		PlayerPrefs.SetString ("_items", "food-drinks-1-Juice*0*food-meals-2-Soup*3*");
		inventory.Load ();
		Assert.Equal (1, inventory.GetItemCount ("food-drinks-1-Juice"));
		Assert.Equal (3, inventory.GetItemCount ("food-meals-2-Soup"));
	}
}
