/*
 * Groups a level's id, XP and coin values with its item list, and AddItem appends an Item built
 * from only an id and title.
 */
using System.Collections.Generic;

public class Level 
{
	public Level(int id, int xp, int coins) 
	{
		this.Id = id;
		this.Xp = xp;
        this.Coins = coins;
		this.Items = new List<Item> ();
	}

	public int Id{ get; set; }
	public int Xp{ get; set; }
    public int Coins { get; set; }
	public List<Item> Items{ get; set; }

    public void AddItem(string id, string title) 
	{
		Items.Add(new Item(id,title));
	}
}
