using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fills the supermarket shelves and keeps the food bought into the cart.
/// </summary>
public class FoodShelfManager : MonoBehaviour, IGameManager {
	public ManagerStatus status { get; private set; }

	public GameObject foodPrefab;
	public List<GameObject> foodInCart;

	public void Startup () {
		status = ManagerStatus.Started;
	}

	public void DestroyFoodFromCart () {
	}

	public void PrvoDirketno () {
	}

	public void Direktno () {
	}
}
