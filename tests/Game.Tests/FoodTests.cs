/*
 * Exercises the food loop of the booted game: buying from the supermarket shelves with coins or
 * diamonds, the cart, the kitchen plates that show the inventory, dragging food onto the pet, and
 * the saved "_items" string. Slots are read by their 1-based shelf number and plates by index.
 * Shown returns null when a plate's mesh renderer is off, which is how an empty plate is told
 * apart. Boot runs one second so the pet is awake, and the opening wallet of 50 coins and 20
 * diamonds is the base for every money assert.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FoodTests {
	/// <summary>
	/// Shelf numbers start at 1, so shelf 1 is slot index 0.
	/// </summary>
	static GameObject Slot (int shelf) => Managers.FoodShelf.shelfSlots[shelf - 1].gameObject;
	static string Played (int shelf) => Slot (shelf).GetComponent<BuyFood> ().GlobalSource.Played.Last ().name;
	static GameObject Plate (int i) => Managers.Inventory.foodContainers[i].container;
	/// <summary>
	/// Null for a hidden plate, otherwise the name of the texture it shows.
	/// </summary>
	static string Shown (int i) => Plate (i).GetComponent<MeshRenderer> ().enabled ? Plate (i).GetComponent<Renderer> ().material.mainTexture.name : null;
	static string Count (int i) => Managers.Inventory.foodContainers[i].count.text;

	// Boots and lets the pet wake up, as the player finds it.
	static void Boot () {
		Game.Boot ();
		Host.Run (1f);
	}

	[Fact]
	public void BuyingFruitWithCoinsFillsTheCartAndTheKitchenPlate () {
		Boot ();
		Managers.Room.goToSupermarket ();
		Assert.True (Managers.Room.KujnaBiraj.activeSelf);
		Managers.FoodShelf.ChooseCategory ("fruits");
		Assert.False (Managers.Room.KujnaBiraj.activeSelf);
		Assert.Equal ("food-fruits-1-Apple", Slot (1).GetComponent<Renderer> ().material.mainTexture.name);
		Assert.Equal ("Pear", Slot (3).GetComponent<BuyFood> ().food.Title);
		// Slot 4 on the fruit shelf has its renderer off and holds no food.
		Assert.False (Slot (4).GetComponent<Renderer> ().enabled);
		// The empty slot sells nothing.
		Host.Tap (Slot (4));
		Assert.Equal (50, Managers.Coin.value);

		Host.Tap (Slot (1));
		Host.Tap (Slot (1));
		Host.Step ();
		// Two taps on the apple cost 4 coins in all, so 50 falls to 46, saved to PlayerPrefs as
		// well.
		Assert.Equal (46, Managers.Coin.value);
		Assert.Equal (46, PlayerPrefs.GetInt ("coins"));
		Assert.Equal (2, Managers.Inventory.GetItemCount ("food-fruits-1-Apple"));
		Assert.Equal (2, Managers.FoodShelf.foodInCart.Count);
		Assert.Equal ("MoneyIma", Played (1));

		// Escape leads back to the kitchen: the cart is emptied and the plate shows the apples.
		GameObject copy = Managers.FoodShelf.foodInCart[0];
		Host.KeyDown (KeyCode.Escape);
		Host.Run (0.5f);
		Assert.True (Managers.Room.Kitchen.activeSelf);
		Assert.Empty (Managers.FoodShelf.foodInCart);
		// Unity's equality reports a destroyed object as null, so this checks that the cart copy
		// was destroyed.
		Assert.True (copy == null);
		Assert.Equal ("food-fruits-1-Apple", Shown (0));
		Assert.Equal ("2", Count (0));
		// The shelves stay in the supermarket.
		Host.Tap (Slot (1));
		// In the kitchen, a tap on a shelf slot spends nothing.
		Assert.Equal (46, Managers.Coin.value);
		Game.NoErrors ();
	}

	[Fact]
	public void MaxPotionIsPaidInDiamondsFromThePotionShelf () {
		Boot ();
		Managers.Room.IdiNaNapitke ();
		Host.Run (0.5f);
		Assert.True (Managers.Room.Supermarket.activeSelf);
		Assert.Equal ("food-potions-4-Sleep-Potion", Slot (4).GetComponent<Renderer> ().material.mainTexture.name);
		Host.Tap (Slot (3));
		// The Max Potion costs 5 diamonds, so 20 falls to 15 and the coins stay at 50.
		Assert.Equal (15, Managers.Diamants.value);
		Assert.Equal (50, Managers.Coin.value);
		Assert.Equal (1, Managers.Inventory.GetItemCount ("food-potions-3-Max-Potion"));
		Assert.Single (Managers.FoodShelf.foodInCart);
		Assert.Equal ("MoneyIma", Played (3));
		Game.NoErrors ();
	}

	[Theory]
	[InlineData (1, 49, 0)]
	[InlineData (3, 0, 18)]
	public void TooLittleMoneyBuysNothing (int shelf, int coinsSpent, int diamondsSpent) {
		Boot ();
		Managers.Room.IdiNaNapitke ();
		Host.Run (0.5f);
		Managers.Coin.RemoveCoins (coinsSpent);
		Managers.Diamants.RemoveCoins (diamondsSpent);
		Host.Tap (Slot (shelf));
		Assert.Equal (50 - coinsSpent, Managers.Coin.value);
		Assert.Equal (20 - diamondsSpent, Managers.Diamants.value);
		Assert.Empty (Managers.Inventory.GetItemList ());
		Assert.Empty (Managers.FoodShelf.foodInCart);
		Assert.Equal ("MoneyNema", Played (shelf));
		Game.NoErrors ();
	}

	[Fact]
	public void CoinFoodCannotBeBoughtWhileTheChooserIsOpen () {
		Boot ();
		Managers.Room.IdiNaNapitke ();
		Host.Run (0.5f);
		// With the chooser open, a coin-priced slot must not sell.
		Managers.Room.KujnaBiraj.SetActive (true);
		Host.Tap (Slot (1));
		Assert.Equal (50, Managers.Coin.value);
		Assert.Empty (Managers.Inventory.GetItemList ());
		Game.NoErrors ();
	}

	[Fact]
	public void KitchenPlatesShowTheInventoryAndScroll () {
		Boot ();
		foreach (string id in new[] { "food-fruits-1-Apple", "food-drinks-1-Milk", "food-drinks-1-Milk", "food-meals-1-Soup", "food-fast-food-1-Burger" })
			Managers.Inventory.AddItem (id);
		Managers.Room.goToKitchen ();
		// The plates show distinct items in inventory order; the burger, fourth, stays off the
		// three plates until they scroll.
		Assert.Equal (new[] { "food-fruits-1-Apple", "food-drinks-1-Milk", "food-meals-1-Soup" }, new[] { Shown (0), Shown (1), Shown (2) });
		Assert.Equal (new[] { "1", "2", "1" }, new[] { Count (0), Count (1), Count (2) });
		// The units on the plates are taken out of the counts but saved with them.
		Assert.Equal (1, Managers.Inventory.GetItemCount ("food-drinks-1-Milk"));
		// The saved string keeps the full counts, Milk at 2, even though the live count for Milk
		// reads 1.
		Assert.Equal ("food-fruits-1-Apple*1*food-drinks-1-Milk*2*food-meals-1-Soup*1*food-fast-food-1-Burger*1*", PlayerPrefs.GetString ("_items"));

		Managers.Inventory.MoveFoodRight ();
		Assert.Equal (new[] { "food-drinks-1-Milk", "food-meals-1-Soup", "food-fast-food-1-Burger" }, new[] { Shown (0), Shown (1), Shown (2) });
		Managers.Inventory.MoveFoodLeft ();
		Managers.Inventory.MoveFoodLeft ();
		Assert.Equal ("food-drinks-1-Milk", Shown (0));
		Assert.Equal ("2", Count (0));
		Host.Step ();
		// The plus marker stays hidden while the plates hold food.
		Assert.False (Managers.Inventory.TanjiriPlus.activeSelf);
		Game.NoErrors ();
	}

	[Fact]
	public void DraggingFoodOntoThePetFeedsItAndUsesTheFood () {
		Boot ();
		Managers.Inventory.AddItem ("food-meals-1-Soup");
		Managers.Inventory.AddItem ("food-meals-1-Soup");
		Managers.Room.goToKitchen ();
		Host.Run (1f);
		float eat = Managers.Player.eat.value;
		Host.MouseDown (Plate (0));
		// MouseDown marks a drag in progress through the static vucemHranu, which MouseUp clears.
		Assert.True (DragFood.vucemHranu);
		Host.MousePosition = new Vector3 (540f, 1500f, 0f);
		Host.MouseDrag (Plate (0));
		Host.Trigger (Plate (0), Managers.Room.eatCollider, "OnTriggerEnter");
		Host.MouseUp (Plate (0));
		Assert.False (DragFood.vucemHranu);
		Host.Run (2f);
		// Soup restores 20.
		Assert.InRange (Managers.Player.eat.value - eat, 20f, 21f);
		Assert.Equal ("food-meals-1-Soup", Shown (0));
		Assert.Equal ("1", Count (0));
		// The plate holds the last soup, so the live count is already 0.
		Assert.Equal (0, Managers.Inventory.GetItemCount ("food-meals-1-Soup"));

		// The last soup is eaten: the plate stays empty and the plus marker shows.
		Host.MouseDown (Plate (0));
		Host.Trigger (Plate (0), Managers.Room.eatCollider, "OnTriggerEnter");
		Host.MouseUp (Plate (0));
		Host.Step ();
		Assert.Null (Shown (0));
		Assert.Empty (Managers.Inventory.GetItemList ());
		// With the last soup eaten, the plate is empty, the inventory is empty, and the plus
		// marker shows.
		Assert.True (Managers.Inventory.TanjiriPlus.activeSelf);
		Game.NoErrors ();
	}

	[Fact]
	public void FoodReleasedAwayFromThePetGoesBack () {
		Boot ();
		Managers.Inventory.AddItem ("food-fruits-1-Apple");
		Managers.Room.goToKitchen ();
		Vector3 start = Plate (0).transform.position;
		float eat = Managers.Player.eat.value;
		Host.MouseDown (Plate (0));
		Host.MousePosition = new Vector3 (100f, 100f, 0f);
		Host.MouseDrag (Plate (0));
		Assert.NotEqual (start, Plate (0).transform.position);
		Host.MouseUp (Plate (0));
		Host.Step ();
		// Released away from the pet, the plate returns to its start and the eat value is
		// unchanged.
		Assert.Equal (start, Plate (0).transform.position);
		Assert.Equal ("food-fruits-1-Apple", Shown (0));
		Assert.Equal (eat, Managers.Player.eat.value);
		Assert.False (DragFood.vucemHranu);
		Game.NoErrors ();
	}

	[Fact]
	public void PotionBundleAddsTheShopsPotions () {
		Boot ();
		Managers.Inventory.AddItem ("food-potions-3-Max-Potion");
		GameObject.Find ("Buying").GetComponent<Buying> ().BuyGame ();
		// One Max Potion was owned before, so the bundle adds 5 of these, 10 Energy, 10 Hungry and
		// 1 Sleep, four kinds in all.
		Assert.Equal (6, Managers.Inventory.GetItemCount ("food-potions-3-Max-Potion"));
		Assert.Equal (10, Managers.Inventory.GetItemCount ("food-potions-1-Energy-Potion"));
		Assert.Equal (10, Managers.Inventory.GetItemCount ("food-potions-2-Hungry-Potion"));
		Assert.Equal (1, Managers.Inventory.GetItemCount ("food-potions-4-Sleep-Potion"));
		Assert.Equal (4, Managers.Inventory.GetItemList ().Count);
		Game.NoErrors ();
	}

	[Fact]
	public void FoodOnThePlatesIsKeptThroughARestart () {
		Boot ();
		for (int i = 0; i < 3; i++) Managers.Inventory.AddItem ("food-fruits-1-Apple");
		Managers.Inventory.AddItem ("food-drinks-1-Milk");
		Managers.Room.goToKitchen ();
		// Quit and reloading scene 1 stand in for a restart; the plates and "_items" must come
		// back with 3 apples and 1 milk.
		Managers.Room.Quit ();
		Host.LoadScene (1);
		Host.Run (1f);
		Managers.Room.goToKitchen ();
		Assert.Equal (new[] { "3", "1" }, new[] { Count (0), Count (1) });
		Assert.Equal ("food-fruits-1-Apple*3*food-drinks-1-Milk*1*", PlayerPrefs.GetString ("_items"));
		Game.NoErrors ();
	}
}
