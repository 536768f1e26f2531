/*
 * Grants a fixed bundle of potions. BuyGame goes through Buyui, which adds five Max, ten Energy,
 * ten Hungry and one Sleep potion to the inventory, which is 26 AddItem calls in that order. No
 * condition guards the calls, so every call to BuyGame adds the whole bundle again.
 */
using UnityEngine;

public class Buying : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void BuyGame()
	{



		
		// All granting is done in Buyui; BuyGame only forwards to it.
		Buyui ();
	}



	
	void Buyui()
	{

		
		// Grants go in order Max, Energy, Hungry, then Sleep. Each helper adds one item per
		// AddItem call, so the counts are set by the number of repeated lines.
		MaxPotions ();
		Energy ();




		this.Food ();
		SleepPotions ();
	
	}

	void SleepPotions()
	{

		Managers.Inventory.AddItem("food-potions-4-Sleep-Potion");
	
	}
	
	void MaxPotions()
	{

		// Five Max potions, one per call.
		Managers.Inventory.AddItem("food-potions-3-Max-Potion");
		Managers.Inventory.AddItem("food-potions-3-Max-Potion");
		Managers.Inventory.AddItem("food-potions-3-Max-Potion");
		Managers.Inventory.AddItem("food-potions-3-Max-Potion");
		Managers.Inventory.AddItem("food-potions-3-Max-Potion");
		
		
		
		
		
	}
	
	
	
	
	void Energy()
	{

		// Ten Energy potions in two runs of five.
		Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
		Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
		Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
		Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
		Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
		
		
		
		
		Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
		Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
		Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
		Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
		Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
		
		
	}
	void Food()
	{

		// Ten Hungry potions in two runs of five.
		Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
		Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
		Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
		Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
		Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
		
		
		
		
		Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
		Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
		Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
		Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
		Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
		
		
	}
	
}
