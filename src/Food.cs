/*
 * Item subclass for food that adds Restors and Shelf values to the base ID, title, unlock level
 * and price.
 */
using UnityEngine;

public class Food : Item {
    public Food(string id, string title, int levelUnlock, int price, int restors, int shelf) {
        ID = id;
        Title = title;
        LevelUnlock = levelUnlock;
        Price = price;
        Restors = restors;
        Shelf = shelf;
    }

    public int Restors { get; set; }
    public int Shelf { get; set; }
    
}
