using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fills the supermarket shelves and keeps the food bought into the cart.
/// </summary>
public class FoodShelfManager : MonoBehaviour, IGameManager {
	public ManagerStatus status { get; private set; }

	public GameObject foodPrefab;
	public List<GameObject> foodInCart;
	// The shelf slots in order; a food goes to the slot of its Shelf number.
	public List<BuyFood> shelfSlots;

	private string _category;

	public void Startup () {
		status = ManagerStatus.Started;
	}

	// The KujnaBiraj buttons pass their category, e.g. "fruits".
	public void ChooseCategory (string category) {
		_category = category;
		FillShelves ();
		Managers.Room.KujnaBiraj.SetActive(false);
	}

	// Each slot shows the texture named after its food's id; a slot with no food is hidden.
	void FillShelves () {
		List<Food> foodList = Managers.Database.GetFoodList(_category);

		for (int i = 0; i < shelfSlots.Count; i++) {
			shelfSlots[i].GetComponent<Renderer>().enabled = false;
		}
		foreach (Food food in foodList) {
			if (food.Shelf <= shelfSlots.Count) {
				BuyFood slot = shelfSlots[food.Shelf - 1];
				slot.food = food;
				slot.GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/food/" + _category + "/" + food.ID, typeof(Texture)) as Texture;
				slot.GetComponent<Renderer>().enabled = true;
			}
		}
	}

	public void DestroyFoodFromCart () {
		foreach (GameObject food in foodInCart) {
			Destroy(food);
		}
		foodInCart.Clear();
	}

	// IdiNaNapitke opens the shelves on the potions in two steps: first the category, then the fill.
	public void PrvoDirketno () {
		_category = "potions";
	}

	public void Direktno () {
		FillShelves ();
	}
}
