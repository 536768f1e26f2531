/*
 * Keeps a count per food key, moves single units onto a row of plate containers for display, and
 * stores the counts in PlayerPrefs. HideFoodContainers takes each shown plate's unit back into the
 * counts by its texture name, DeleteItems drops zero counts, and InstantiateItem fills hidden
 * plates from the keys starting at _moveIndex, taking one unit off each key it places. The move
 * and fill methods run that cycle in this order, and InstantiateItem then saves; Save adds shown
 * plates back into the stored counts. Update mirrors the three pictures' visibility onto the plus
 * marker and the count texts.
 */
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Text.RegularExpressions;
using System;
using UnityEngine;
using UnityEngine.UI;

public class InventoryManager : MonoBehaviour, IGameManager {
	public List<FoodContainer> foodContainers;


	public ManagerStatus status { get; private set; }

	public AudioSource _Global;
	public AudioClip Click;

	private GameObject _food;
	/// <summary>
	/// Offset into the key list of the key shown on plate 0; the move methods wrap it between 0 and
	/// the key count minus the plate count.
	/// </summary>
	private int _moveIndex = 0;
	private Dictionary<string, int> _items;
	private bool _doInstantiate;

	public GameObject TanjiriPlus;

	public GameObject PrvaSlika;
	public GameObject DrugaSlika;
	public GameObject TrecaSlika;

	public Text PrviText;
	public Text DrugiText;
	public Text TreciText;


	/// <summary>
	/// Load runs before status is set, so a saved inventory replaces the fresh empty dictionary
	/// before the manager reports Started.
	/// </summary>
	public void Startup() {
		_items = new Dictionary<string, int>();
		_moveIndex = 0;
		Load();
		status = ManagerStatus.Started;
	}

	// add a new item or update an exisint one:
	public void AddItem(string name) {
		if (_items.ContainsKey(name)) {
			_items[name] += 1;
		} else {
			_items[name] = 1;
		}
	}

    private void Update()
    {
        // The plus marker shows only while all three pictures are hidden; any one shown picture
        // hides it.
        if (PrvaSlika.GetComponent<MeshRenderer>().enabled == false && DrugaSlika.GetComponent<MeshRenderer>().enabled == false && TrecaSlika.GetComponent<MeshRenderer>().enabled == false)
        {
            TanjiriPlus.SetActive(true);
        }
        else
        {
            TanjiriPlus.SetActive(false);
        }

        // Each hidden picture's text is reset to 0 every frame, while shown pictures keep their
        // text.
        if(PrvaSlika.GetComponent<MeshRenderer>().enabled == false)
        {
            PrviText.text = "0";
        }
        if (DrugaSlika.GetComponent<MeshRenderer>().enabled == false)
        {
            DrugiText.text = "0";
        }
        if (TrecaSlika.GetComponent<MeshRenderer>().enabled == false)
        {
            TreciText.text = "0";
        }

    }

	// remove an item or decrease its count, return false if remove failed
	public bool RemoveItem(string name) {
		if (_items.ContainsKey(name)) {
			_items[name] -= 1;
			// avoid accidentally going negative
			if (_items[name] < 0) {
				_items[name] = 0;
			}
		} else {
			return false;
		}
		return true;
    }

	public void DeleteItems()
	{
		// Keys are copied first because removing from a dictionary while enumerating its Keys
		// would throw.
		List<string> keyList = new List<string>(_items.Keys);

		for (int i = 0; i < keyList.Count; i++)
		{
			if (_items[keyList[i]] == 0)
			{
				if (_items.ContainsKey(keyList[i]))
				{

					_items.Remove(keyList[i]);
				}
			}
		}
	}

    public void HideFoodContainers()
    {
        for(int i = 0; i < foodContainers.Count; i++)
        {
            // Only shown plates hold a unit, and their texture name is the key they were filled
            // from, so the unit goes back into _items under that key.
            if(foodContainers[i].container.gameObject.GetComponent<MeshRenderer>().enabled == true)
            {
                AddItem(foodContainers[i].container.gameObject.GetComponent<Renderer>().material.mainTexture.name);
                foodContainers[i].container.gameObject.GetComponent<MeshRenderer>().enabled = false;
            }
        }
    }

    // get a list of names of items we have:
    public List<string> GetItemList() {
		
        List<string> keyList = new List<string>(_items.Keys);

		return keyList;
	}

	// get the count for a given item:
	public int GetItemCount(string name) {
		if (_items.ContainsKey(name)) {
			return _items[name];
		}
		return 0;
	}

	public void InstantiateItem()
	{
		List<string> keyList = new List<string>(_items.Keys);
		int moveIndex = _moveIndex;

		// Slot i shows key i + moveIndex, and the loop stops when either keys or plates run out.
		// Example: 5 keys, 3 plates and moveIndex 2 fill plates 0 to 2 with keys 2 to 4.
		for (int i = 0; i + moveIndex < keyList.Count && i < foodContainers.Count; i++)
		{
			if (_items.ContainsKey(keyList[i + moveIndex]))
			{
				// Shown plates are skipped, so their units stay out of _items.
				if(foodContainers[i].container.gameObject.GetComponent<MeshRenderer>().enabled == false)
				{
					// The key must contain a digit, or the empty match has no first char and this
					// throws. Example key x-pie-2b: digit '2', the split gives x-pie-, trimmed to
					// x-pie, and the text after the first hyphen, pie, names the folder, giving
					// Textures/food/pie/x-pie-2b.
					char digit = Regex.Match(keyList[i + moveIndex], @"\d+").Value.ToCharArray()[0];
					string textureName = keyList[i + moveIndex].Split(digit)[0].TrimEnd('-');
					textureName = textureName.Substring(textureName.IndexOf('-') + 1);
					foodContainers[i].container.GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/food/" + textureName + "/" + keyList[i + moveIndex], typeof(Texture)) as Texture;

					// A zero-count key still gets its texture, but its plate stays hidden.
					if (_items[keyList[i + moveIndex]] > 0)
					{
						foodContainers[i].container.GetComponent<MeshRenderer>().enabled = true;
						foodContainers[i].count.text = "0";
					}

					// The text shows the count before RemoveItem takes the plate's unit, so a
					// count of 2 shows 2 and leaves 1 in _items.
					foodContainers[i].count.text = _items[keyList[i + moveIndex]].ToString();

					this.RemoveItem(keyList[i + moveIndex]);

				}
			}
		}
		// Saves after every refill.
		this.Save();
	}

	public void MoveFoodLeft()
	{
		this.HideFoodContainers();
		this.DeleteItems();

		// Scrolling happens only with at least three keys left; the left wrap from 0 jumps to the
		// last offset, for example 5 keys and 3 plates give 2.
		if (_items.Count >= 3)
		{
			if (_moveIndex <= 0)
			{
				_moveIndex = _items.Count - foodContainers.Count;
			}
			else
			{
				_moveIndex -= 1;
			}
		}

		this.InstantiateItem();
	}

	public void MoveFoodRight()
	{
		this.HideFoodContainers();

		if (_items.Count >= 3)
		{
			// Past the last offset the view wraps back to 0; zero-count keys are not pruned here,
			// so they still count toward that offset.
			if (_moveIndex >= _items.Count - foodContainers.Count)
			{
				_moveIndex = 0;
			}
			else
			{
                print("radiNesto");
				_moveIndex += 1;
			}
		}

        this.InstantiateItem();
	}

    public void FillEmptySlots()
    {

        for(int i = 0; i < foodContainers.Count; i++)
        {
            // Each hidden plate found triggers a full hide, prune and fill pass, and later
            // iterations see the plates that pass refilled.
            if(foodContainers[i].container.GetComponent<MeshRenderer>().enabled == false)
            {
                this.HideFoodContainers();
                this.DeleteItems();
                this.InstantiateItem();
            }
        }
    }
	// Save and Load
    
	public void Save() {

		string inventory = string.Empty;

		foreach (System.Collections.Generic.KeyValuePair<string, int> item in _items)
		{
			// Keys containing "*" would break the format read back in Load. The units on shown
			// plates are outside _items, so they are saved with their key.
			int count = item.Value;
			foreach (FoodContainer plate in foodContainers)
			{
				if (plate.container.GetComponent<MeshRenderer>().enabled && plate.container.GetComponent<Renderer>().material.mainTexture.name == item.Key)
				{
					count++;
				}
			}
			inventory += item.Key + "*" + count + "*";
		}

        PlayerPrefs.SetString("_items", inventory);
        PlayerPrefs.Save();
	}

	// load saved data
	public void Load() {

		string inventory = PlayerPrefs.GetString("_items",string.Empty);

		if (inventory != string.Empty) 
		{
            // A non-empty save replaces the whole dictionary; an empty or missing one leaves the
            // current counts untouched.
            _items = new Dictionary<string, int>();
            String[] databaseItems = inventory.Split('*');

			// Example: a*2*b*1* splits into a, 2, b, 1 and a trailing empty piece, which the
			// Length - 1 bound leaves out.
			for (int i = 0; i < databaseItems.Length - 1; i += 2)
			{
				// A saved zero is loaded as one.
				if (int.Parse(databaseItems[i + 1]) == 0)
				{
					_items.Add(databaseItems[i], int.Parse(databaseItems[i + 1]) + 1);
				}
				else 
				{
					_items.Add(databaseItems[i], int.Parse(databaseItems[i + 1]));
				}
			}
		}
	}
}
