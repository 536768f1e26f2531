/*
 * Runs one browsable category of items in an arrangement panel. It loads the category's list from
 * Managers.Database, keeps the chosen index in PlayerPrefs, and shows an item either by swapping
 * textures on shared materials or by replacing this object's child with a prefab. Awake restores
 * the saved index and shows that item. CicleItems, NextItem and PreviousItem move _currentItem
 * with wraparound, play a character animation and pick the price icon, then call InstantiateItem.
 * InstantiateItem fills the shared ArrangementManager's text and purchase controls, first through
 * proveraPanela and then by Bought state and player level. SelectItem only changes the choice in
 * memory; SaveItemsUsed is what stores it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// Prefabs1, NizTexture1 and NizTexture2 are numbered the same way as _items, so entry i in each
/// belongs to item i. An array shorter than the index being shown makes InstantiateItem throw
/// IndexOutOfRangeException.
/// </summary>
public class InstantiateItems : MonoBehaviour
{
	/// <summary>
	/// JSONLevel0 and JSONLevel1 are passed to Managers.Database.GetItemList and also form the
	/// PlayerPrefs key. JSONLevel1 also chooses every category branch below, using case-sensitive
	/// string Equals, so a value that matches none of them gets the default handling.
	/// </summary>
	public string JSONLevel0;
	public string JSONLevel1;
	/// <summary>
	/// uniqueID is the third part of the PlayerPrefs key. Two components with the same JSONLevel0
	/// and JSONLevel1 keep separate saved selections only if their uniqueID values differ.
	/// </summary>
	public int uniqueID;

	/// <summary>
	/// Only the value 1 has an effect. In InstantiateDefaultItem it maps to item index 0; any other
	/// value leaves that method doing nothing.
	/// </summary>
	public int defaultItem;

	/// <summary>
	/// _currentItem is the index being browsed and shown. It moves with the navigation buttons and
	/// is never written to PlayerPrefs.
	/// </summary>
	[HideInInspector]
	public int _currentItem;
	/// <summary>
	/// _selectedItem is the index the player has committed. It is the only value SaveItemsUsed
	/// writes and the one Awake restores.
	/// </summary>
	[HideInInspector]
	public int _selectedItem;

	/// <summary>
	/// Filled in Awake from the database. _currentItem and _selectedItem index into this list, and
	/// isItemBought and SelectItem change its Item entries in place.
	/// </summary>
	public List<Item> _items;

	/// <summary>
	/// _setMaterialOnly, _twoMaterials and _kapci together pick InstantiateItem's display mode: a
	/// texture swap on _material alone, a swap on both materials, or a prefab swap when no material
	/// combination matches.
	/// </summary>
	public bool _setMaterialOnly;
	public bool _twoMaterials;
	public bool _kapci;
	/// <summary>
	/// NoviWC is tested only after the three material-only combinations, and it leads to a
	/// prefab-swap branch.
	/// </summary>
	public bool NoviWC;
	/// <summary>
	/// InstantiateItem sets _material's mainTexture from NizTexture1 and _material2's from
	/// NizTexture2. Changing a Material's mainTexture affects every renderer that uses that same
	/// Material.
	/// </summary>
	public Material _material;
	public Material _material2;

	/// <summary>
	/// Cached from Managers.Arrangement in Awake, so that manager must already exist then. All
	/// display text and purchase-control visibility go through this reference.
	/// </summary>
	private ArrangementManager _arrangementManager;
	/// <summary>
	/// Holds the most recent prefab instance. Earlier instances are removed by the child-destroy
	/// loop in InstantiateItem, not through this field.
	/// </summary>
	private GameObject _item;
	/// <summary>
	/// Taken from the manager's arrangementPanel. It is hidden in Awake and shown again only by
	/// CicleItems.
	/// </summary>
	private GameObject _houseArrangementPanel;
	private string _currentItemPrefs;
	/// <summary>
	/// Built in Awake as JSONLevel0, JSONLevel1, uniqueID and "_selectedItem" joined by dots. For
	/// example, levels "room" and "tv" with uniqueID 2 give "room.tv.2._selectedItem".
	/// </summary>
	private string _selectedItemPrefs;

	/// <summary>
	/// Used only by the prefab branches of InstantiateItem, which instantiate Prefabs1[index] as a
	/// new child.
	/// </summary>
	public GameObject[] Prefabs1;
	/// <summary>
	/// Texture i of each array is applied when item i is shown in a material mode; NizTexture2 is
	/// read only when _twoMaterials is set.
	/// </summary>
	public Texture2D[] NizTexture1;
	public Texture2D[] NizTexture2;
    /// <summary>
    /// kapeNaizmenicno alternates the two hat clips, "kape asset" and "kape asset2".
    /// assetNaizmenicno alternates the two PresvlacenjeStrelica clips for clothes and fur and
    /// guards the Oci play for maske. Both are instance fields, so each component has its own pair.
    /// </summary>
    private bool kapeNaizmenicno = false;
    private bool assetNaizmenicno = false;
    /// <summary>
    /// Static, so one value is shared by every InstantiateItems in the scene. Each of the three
    /// navigation methods sets it to false before showing the new item.
    /// </summary>
    public static bool prviKlik = false;

	/// <summary>
	/// Order matters here. The key must be built before PlayerPrefs is read, and _items must be
	/// loaded before InstantiateSelectedItem indexes into it.
	/// </summary>
	public void Awake()
	{

		_selectedItemPrefs = JSONLevel0 + "." + JSONLevel1 + "." + uniqueID.ToString() + "._selectedItem" ;
		// GetInt returns the default 0 when the key was never written, so a component with no
		// saved choice starts on item 0.
		_selectedItem = PlayerPrefs.GetInt (_selectedItemPrefs, 0);
		// Starting _currentItem equal to _selectedItem keeps InstantiateItem's category checks,
		// which read _currentItem, in line with the restored item.
		_currentItem = _selectedItem;
		_arrangementManager = Managers.Arrangement;
		_houseArrangementPanel = _arrangementManager.arrangementPanel;

		_houseArrangementPanel.SetActive (false);
		// Every later index lookup depends on this list. Its Count sets where the navigation
		// methods wrap.
		_items = Managers.Database.GetItemList (JSONLevel0, JSONLevel1);
        // Without the firstLaunch key, the loaded index is written straight back and Awake
        // returns, so no item is shown from here in that case.
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            this.SaveItemsUsed();
            return;
        }
        // Otherwise the restored choice is shown, subject to the SpecialClothes checks inside
        // InstantiateSelectedItem.
        this.InstantiateSelectedItem();

	}

    #region Buttons
    /// <summary>
    /// Forward step that does everything NextItem does, plus three extras. It first calls
    /// VracajNormalno on the arrangement and wardrobe managers. After showing the item, it shows
    /// the panel and records this component as the manager's _lastInstanciateItemsUsed.
    /// </summary>
    public void CicleItems()
	{
		// Wraps forward. With 6 items, index 5 becomes 0 and index 2 becomes 3.
		if (_currentItem >= _items.Count - 1) 
		{
			_currentItem = 0;
		} else 
		{
			_currentItem++;
		}


        Managers.Arrangement.VracajNormalno();
        Managers.Wardrobe.VracajNormalno();
        prviKlik = false;
        // For maske, Oci is played behind the same flag-and-state guard used by clothes.
        // Coin.sprite is not assigned, so it keeps whatever sprite an earlier step set.
        if (JSONLevel1.Equals("maske"))
        {
            // With the flag false, the first clip plays unless the animator's layer 0 is in the
            // second clip's state; with it true, the reverse applies. A blocked press leaves the
            // flag unchanged, so the next press tries the same side again.
            if (assetNaizmenicno == false)
            {
                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica2"))
                {
                    Managers.Player.anim.Play("Oci");
                    assetNaizmenicno = true;
                }
            }
            else if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica"))
            {
                Managers.Player.anim.Play("Oci");
                assetNaizmenicno = false;
            }
        }
        else if (JSONLevel1.Equals("tv"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("picture"))
        {
            if (_currentItem == 5)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("carpet"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("fridge1"))
        {
            if (_currentItem == 5)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("fridge2"))
        {
            if (_currentItem == 5)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("table"))
        {
            if (_currentItem == 5)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("toilet"))
        {
            if (_currentItem == 3)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("tile"))
        {
            if (_currentItem == 5)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("curtain"))
        {
            if (_currentItem == 3)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("plocke"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("carpetwc"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("wallspavaca"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("bedclothes"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("posteljina"))
        {
            if (_currentItem == 3)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("wallpictures"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("clothes"))
        {
            // JSONLevel1 is fixed per instance, so one component only ever runs one of these
            // branches, even though clothes, fur and maske all use assetNaizmenicno.
            if (assetNaizmenicno == false)
            {
                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica2"))
                {
                    Managers.Player.anim.Play("PresvlacenjeStrelica");
                    assetNaizmenicno = true;
                }
            }
            else if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica"))
            {
                Managers.Player.anim.Play("PresvlacenjeStrelica2");
                assetNaizmenicno = false;
            }
            // Clothes show DijamantSlika at two indices, 7 and 11; every other index gets
            // CoinSlika.
            if (_currentItem == 7)
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else if (_currentItem == 11)
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("fur"))
        {
            if (assetNaizmenicno == false)
            {
                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica2"))
                {
                    Managers.Player.anim.Play("PresvlacenjeStrelica");
                    assetNaizmenicno = true;
                }
            }
            else if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica"))
            {
                Managers.Player.anim.Play("PresvlacenjeStrelica2");
                assetNaizmenicno = false;
            }
            // Fur shows DijamantSlika at three indices, 6, 7 and 8.
            if (_currentItem == 6)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else if (_currentItem == 7)
            {
                Debug.Log("slikadijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else if (_currentItem == 8)
            {
                Debug.Log("slikadijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }

        }
        else if (JSONLevel1.Equals("hats"))
        {
            // Hats use their own flag and the kape asset clips, guarded the same way as clothes.
            if (kapeNaizmenicno == false)
            {
                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("kape asset2"))
                {
                    Managers.Player.anim.Play("kape asset");
                    kapeNaizmenicno = true;
                }
            }
            else if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("kape asset"))
            {
                Managers.Player.anim.Play("kape asset2");
                kapeNaizmenicno = false;
            }
            // Hats show DijamantSlika at indices 5 and 9.
            if (_currentItem == 5)
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else if (_currentItem == 9)
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika; //dijamant
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("eyes"))
        {
            // Eyes replay Oci on every step with no alternation guard and always show CoinSlika.
            Managers.Player.anim.Play("Oci");
            Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
        }
        else if (JSONLevel1.Equals("glasses"))
        {
            // Glasses also play Oci unguarded, with DijamantSlika only at index 6.
            Managers.Player.anim.Play("Oci");
            if (_currentItem == 6)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else
        {
            // Any category not listed above always gets CoinSlika.
            Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
        }

        // InstantiateItem runs after the icon and animation are set and does not touch
        // Coin.sprite. The panel is activated only after it has set the purchase controls.
        InstantiateItem (_currentItem);

        _houseArrangementPanel.SetActive (true);
		// Only CicleItems records the component on the manager; NextItem and PreviousItem leave
		// this reference unchanged.
		_arrangementManager._lastInstanciateItemsUsed = this;

	}

	/// <summary>
	/// Same wraparound step and per-category animation and icon choice as CicleItems. It makes no
	/// VracajNormalno calls, does not show the panel and does not update _lastInstanciateItemsUsed,
	/// so it only changes the shown item.
	/// </summary>
	public void NextItem()
	{

		if (_currentItem >= _items.Count - 1) 
		{
			_currentItem = 0;
		} else 
		{
			_currentItem++;
		}


        // Cleared on every step, forward or backward, for all instances at once because the field
        // is static.
        prviKlik = false;

        if (JSONLevel1.Equals("maske"))
        {
            if (assetNaizmenicno == false)
            {
                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica2"))
                {
                    Managers.Player.anim.Play("Oci");
                    assetNaizmenicno = true;
                }
            }
            else if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica"))
            {
                Managers.Player.anim.Play("Oci");
                assetNaizmenicno = false;
            }
        }
        else if (JSONLevel1.Equals("tv"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("picture"))
        {
            if (_currentItem == 5)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("carpet"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("fridge1"))
        {
            if (_currentItem == 5)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("fridge2"))
        {
            if (_currentItem == 5)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("table"))
        {
            if (_currentItem == 5)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("toilet"))
        {
            if (_currentItem == 3)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("tile"))
        {
            if (_currentItem == 5)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("curtain"))
        {
            if (_currentItem == 3)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("plocke"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("carpetwc"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("wallspavaca"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("bedclothes"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("posteljina"))
        {
            if (_currentItem == 3)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("wallpictures"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("clothes"))
        {
            if (assetNaizmenicno == false)
            {
                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica2"))
                {
                    Managers.Player.anim.Play("PresvlacenjeStrelica");
                    assetNaizmenicno = true;
                }
            }
            else if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica"))
            {
                Managers.Player.anim.Play("PresvlacenjeStrelica2");
                assetNaizmenicno = false;
            }
            if (_currentItem == 7)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else if (_currentItem == 11)
            {
                Debug.Log("slikadijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("fur"))
        {
            if (assetNaizmenicno == false)
            {
                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica2"))
                {
                    Managers.Player.anim.Play("PresvlacenjeStrelica");
                    assetNaizmenicno = true;
                }
            }
            else if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica"))
            {
                Managers.Player.anim.Play("PresvlacenjeStrelica2");
                assetNaizmenicno = false;
            }
            if (_currentItem == 6)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else if (_currentItem == 7)
            {
                Debug.Log("slikadijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else if (_currentItem == 8)
            {
                Debug.Log("slikadijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }

        }
        else if (JSONLevel1.Equals("hats"))
        {
            if (kapeNaizmenicno == false)
            {
                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("kape asset2"))
                {
                    Managers.Player.anim.Play("kape asset");
                    kapeNaizmenicno = true;
                }
            }
            else if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("kape asset"))
            {
                Managers.Player.anim.Play("kape asset2");
                kapeNaizmenicno = false;
            }
            if (_currentItem == 5)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else if (_currentItem == 9)
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("eyes"))
        {
            Managers.Player.anim.Play("Oci");
            Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
        }
        else if (JSONLevel1.Equals("glasses"))
        {
            Managers.Player.anim.Play("Oci");
            if (_currentItem == 6)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else
        {
            Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
        }
			// Shows the new index; the visual, display text and purchase controls are all set
			// inside InstantiateItem.
			InstantiateItem (_currentItem);
	}

	/// <summary>
	/// Backward counterpart of NextItem. After the index change, the category handling is the same
	/// as NextItem's.
	/// </summary>
	public void PreviousItem()
	{
        Debug.Log("hereeee");
		// Wraps backward. From index 0 with 6 items it goes to 5; from 3 it goes to 2.
		if (_currentItem <= 0) 
		{
			_currentItem = _items.Count-1;
		} else 
		{
			_currentItem--;
		}

        prviKlik = false;

        if (JSONLevel1.Equals("maske"))
        {
            if (assetNaizmenicno == false)
            {
                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica2"))
                {
                    Managers.Player.anim.Play("Oci");
                    assetNaizmenicno = true;
                }

            }
            else if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica"))
            {
                Managers.Player.anim.Play("Oci");
                assetNaizmenicno = false;
            }
        }
        else if (JSONLevel1.Equals("tv"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("picture"))
        {
            if (_currentItem == 5)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("carpet"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("fridge1"))
        {
            if (_currentItem == 5)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("fridge2"))
        {
            if (_currentItem == 5)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("table"))
        {
            if (_currentItem == 5)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("toilet"))
        {
            if (_currentItem == 3)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("tile"))
        {
            if (_currentItem == 5)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("curtain"))
        {
            if (_currentItem == 3)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("plocke"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("carpetwc"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("wallspavaca"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("bedclothes"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("posteljina"))
        {
            if (_currentItem == 3)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("wallpictures"))
        {
            if (_currentItem == 4)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("clothes"))
        {
            if (assetNaizmenicno == false)
            {
                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica2"))
                {
                    Managers.Player.anim.Play("PresvlacenjeStrelica");
                    assetNaizmenicno = true;
                }
            }
            else if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica"))
            {
                Managers.Player.anim.Play("PresvlacenjeStrelica2");
                assetNaizmenicno = false;
            }
            if (_currentItem == 7)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else if (_currentItem == 11)
            {
                Debug.Log("slikadijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("fur"))
        {
            if (assetNaizmenicno == false)
            {
                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica2"))
                {
                    Managers.Player.anim.Play("PresvlacenjeStrelica");
                    assetNaizmenicno = true;
                }
            }
            else if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("PresvlacenjeStrelica"))
            {
                Managers.Player.anim.Play("PresvlacenjeStrelica2");
                assetNaizmenicno = false;
            }
            if (_currentItem == 6)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else if (_currentItem == 7)
            {
                Debug.Log("slikadijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else if (_currentItem == 8)
            {
                Debug.Log("slikadijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }

        }
        else if (JSONLevel1.Equals("hats"))
        {
            if (kapeNaizmenicno == false)
            {
                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("kape asset2"))
                {
                    Managers.Player.anim.Play("kape asset");
                    kapeNaizmenicno = true;
                }
            }
            else if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("kape asset"))
            {
                Managers.Player.anim.Play("kape asset2");
                kapeNaizmenicno = false;
            }
            if (_currentItem == 5)
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else if (_currentItem == 9)
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika; //dijamant
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else if (JSONLevel1.Equals("eyes"))
        {
            Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            Managers.Player.anim.Play("Oci");
        }
        else if (JSONLevel1.Equals("glasses"))
        {
            Managers.Player.anim.Play("Oci");
            if (_currentItem == 6)
            {
                Debug.Log("OvdeeeeeDijamant");
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.DijamantSlika;
            }
            else
            {
                Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
            }
        }
        else
        {
            Managers.Arrangement.Coin.sprite = Managers.Arrangement.CoinSlika;
        }
			InstantiateItem (_currentItem);

	}
    #endregion


    /// <summary>
    /// Returns the entry being browsed. The List indexer throws ArgumentOutOfRangeException if
    /// _currentItem is outside the list.
    /// </summary>
    public Item getCurrentItem()
    {
        return _items[_currentItem];
    }

    /// <summary>
    /// Always returns the first entry, without changing _currentItem or what is shown.
    /// </summary>
    public Item RestartItem()
    {
        return _items[0];
    }

    /// <summary>
    /// Sets Bought on the in-memory Item only. Nothing here stores it or refreshes the controls, so
    /// InstantiateItem has to run again for the panel to reflect it.
    /// </summary>
    public void isItemBought(bool _bought)
    {
        _items[_currentItem].Bought = _bought;
    }
    #region Instantiate
    /// <summary>
    /// Shows item itemFromJSON, then sets the text and purchase controls for it. The visual and
    /// text use itemFromJSON, but the hats, clothes, maske and fur checks read _currentItem. The
    /// result is only consistent when the two are equal, as after Awake and the navigation methods.
    /// </summary>
    public void InstantiateItem(int itemFromJSON)
	{
		
		
		// Single-material mode only assigns a texture to _material; no objects are created or
		// destroyed.
		if (_setMaterialOnly && !_twoMaterials && !_kapci)
        {

            {
                _material.mainTexture = NizTexture1[itemFromJSON];

            }
		} 
        else  if (_setMaterialOnly && _twoMaterials && !_kapci)
        {
            // Both materials take textures at the same index, so both arrays need an entry at
            // itemFromJSON.
            _material2.mainTexture = NizTexture2[itemFromJSON];
            _material.mainTexture = NizTexture1[itemFromJSON];
        }
        else if (_setMaterialOnly && _twoMaterials && _kapci)
        {
            // With _kapci and two materials, the swap is the same as the plain two-material case.
            // With _setMaterialOnly and _kapci but not _twoMaterials, none of the three tests
            // match, and control reaches the prefab branches.
            _material2.mainTexture = NizTexture2[itemFromJSON];
            _material.mainTexture = NizTexture1[itemFromJSON];

        }
        else if(NoviWC == true)
        {
                // Destroy takes effect at the end of the frame, so the old children stay in the
                // hierarchy alongside the new instance until then.
                foreach (Transform child in transform)
                {
                    GameObject.Destroy(child.gameObject);
                }
                _item = Instantiate(Prefabs1[itemFromJSON]);
                // Passing false for worldPositionStays keeps the prefab's local position, rotation
                // and scale relative to this object.
                _item.transform.SetParent(this.gameObject.transform, false);
        }
        else
        {
            
            foreach (Transform child in transform)
            {
                GameObject.Destroy(child.gameObject);
            }
            _item = Instantiate(Prefabs1[itemFromJSON]);
            _item.transform.SetParent(this.gameObject.transform, false);

        }
        
		// Title, Price and LevelUnlock are read at itemFromJSON, so the text matches the visual
		// even when _currentItem differs.
		_arrangementManager.SetDisplayText (_items [itemFromJSON].Title, _items [itemFromJSON].Price, _items[itemFromJSON].LevelUnlock);
        // Sets a baseline for the purchase controls; the Bought branches below then override parts
        // of it.
        proveraPanela();
        // A bought item shows only the select button, whatever the category or player level.
        if (_items[itemFromJSON].Bought)
        {
            _arrangementManager.buyButton.SetActive(false);
            _arrangementManager.levelUnlockDisplay.SetActive(false);
            _arrangementManager.selectButton.SetActive(true);
            _arrangementManager.BuyNowButton.SetActive(false);
            _arrangementManager.watchToUnlock.SetActive(false);
        }
        else
        {
            // Unbought hats and clothes at index 1 or 2 hide buy, level-unlock and BuyNow, leaving
            // proveraPanela's watchToUnlock on. Any other index shows buy and level-unlock.
            if (JSONLevel1.Equals("hats") || JSONLevel1.Equals("clothes"))
            {
                if (_currentItem != 1 && _currentItem != 2)
                {
                    _arrangementManager.buyButton.SetActive(true);
                    _arrangementManager.levelUnlockDisplay.SetActive(true);
                }
                else
                {
                    _arrangementManager.buyButton.SetActive(false);
                    _arrangementManager.levelUnlockDisplay.SetActive(false);
                    _arrangementManager.BuyNowButton.SetActive(false);
                }
            }
            else if (JSONLevel1.Equals("maske"))
            {
                // Unbought maske at any index but 0 shows only watchToUnlock; index 0 turns on
                // BuyNow instead.
                if (_currentItem != 0)
                {
                    _arrangementManager.buyButton.SetActive(false);
                    _arrangementManager.levelUnlockDisplay.SetActive(false);
                    _arrangementManager.BuyNowButton.SetActive(false);
                    _arrangementManager.watchToUnlock.SetActive(true);
                }
                else
                {
                    _arrangementManager.levelUnlockDisplay.SetActive(false);
                    _arrangementManager.buyButton.SetActive(false);
                    _arrangementManager.watchToUnlock.SetActive(false);
                    _arrangementManager.BuyNowButton.SetActive(true);
               
                }
            }
            else if (JSONLevel1.Equals("fur"))
            {
                // Unbought fur at index 1 shows only watchToUnlock; every other index shows buy
                // and level-unlock.
                if (_currentItem == 1)
                {
                    _arrangementManager.buyButton.SetActive(false);
                    _arrangementManager.levelUnlockDisplay.SetActive(false);
                    _arrangementManager.BuyNowButton.SetActive(false);
                    _arrangementManager.watchToUnlock.SetActive(true);
                }
                else
                {
                    _arrangementManager.buyButton.SetActive(true);
                    _arrangementManager.levelUnlockDisplay.SetActive(true);
                    _arrangementManager.BuyNowButton.SetActive(false);
                    _arrangementManager.watchToUnlock.SetActive(false);
                }
            }
            else
            {
                // Other categories hide select for an unbought item and show buy and level-unlock.
                // Their BuyNow choice here is repeated by the level check further down.
                _arrangementManager.buyButton.SetActive(true);
                _arrangementManager.levelUnlockDisplay.SetActive(true);
                _arrangementManager.selectButton.SetActive(false);
                _arrangementManager.BuyNowButton.SetActive(true);
                // A player level at or above LevelUnlock hides BuyNow. For example, level 4 with
                // LevelUnlock 3 hides it, and level 2 shows it.
                if (Managers.Level.level >= _items[itemFromJSON].LevelUnlock)
                {
                    _arrangementManager.BuyNowButton.SetActive(false);
                }
                else
                {
                    _arrangementManager.BuyNowButton.SetActive(true);

                }
            }

            if ( _items[itemFromJSON].Bought)
            {
                    _arrangementManager.watchToUnlock.SetActive(false);
                if (!JSONLevel1.Equals("hats") || !JSONLevel1.Equals("clothes")|| !JSONLevel1.Equals("maska") || !JSONLevel1.Equals("fur"))
                {
                    _arrangementManager.selectButton.SetActive(true);

                }
            }
            else
            {
                // In the listed outfit categories an unbought item cannot be selected.
                if (JSONLevel1.Equals("hats") || JSONLevel1.Equals("clothes")|| JSONLevel1.Equals("maske") || JSONLevel1.Equals("fur"))
                {
                    _arrangementManager.selectButton.SetActive(false);
                }
            }
            // This check sets BuyNow's final state for every unbought item, overriding the
            // category branches above. For example, level 5 with LevelUnlock 5 hides it, and level
            // 3 with LevelUnlock 5 shows it, except for tv as below. So maske index 0 keeps BuyNow
            // only while the player is below LevelUnlock.
            if (Managers.Level.level >= _items[itemFromJSON].LevelUnlock)
            {
                _arrangementManager.BuyNowButton.SetActive(false);
            
            }
            else
            {
                // For tv below the unlock level, BuyNow is hidden whenever
                // adsUnity.IMA_rewardVideo is true.
                if (JSONLevel1.Equals("tv"))
                {
                    if (adsUnity.IMA_rewardVideo)
                    {
                        _arrangementManager.BuyNowButton.SetActive(false);
                    }
                    else
                    {
                        if (_items[itemFromJSON].Bought)
                        {
                            _arrangementManager.BuyNowButton.SetActive(false);
                        }
                        else
                        {
                            _arrangementManager.BuyNowButton.SetActive(true);
                        }
                    }

                }
                else
                {
                    _arrangementManager.BuyNowButton.SetActive(true);

                }
            }
        
        }
	}
    #endregion
    /// <summary>
    /// Sets baseline visibility from the category and _currentItem; InstantiateItem then overrides
    /// part of it. Fur is not listed, so it gets the all-hidden default before InstantiateItem
    /// applies its fur settings.
    /// </summary>
    private void proveraPanela()
    {
        if (JSONLevel1.Equals("hats") || JSONLevel1.Equals("clothes"))
        {

            // For hats or clothes at index 1 or 2, only watchToUnlock is turned on. Buy,
            // level-unlock and BuyNow keep the state an earlier call left them in.
            if (_currentItem != 1 && _currentItem != 2)
            {
                _arrangementManager.levelUnlockDisplay.SetActive(true);
                _arrangementManager.buyButton.SetActive(true);
                _arrangementManager.watchToUnlock.SetActive(false);
                _arrangementManager.BuyNowButton.SetActive(true);
            }
            else
            {
                _arrangementManager.watchToUnlock.SetActive(true);
            }
        }
        else if (JSONLevel1.Equals("maske"))
        {

            // For maske index 0 the select button is turned on here, but for an unbought item
            // InstantiateItem hides it again afterwards.
            if (_currentItem != 0)
            {
                _arrangementManager.buyButton.SetActive(false);
                _arrangementManager.levelUnlockDisplay.SetActive(false);
                _arrangementManager.BuyNowButton.SetActive(false);
                _arrangementManager.watchToUnlock.SetActive(true);
            }
            else
            {
                _arrangementManager.levelUnlockDisplay.SetActive(false);
                _arrangementManager.buyButton.SetActive(false);
                _arrangementManager.watchToUnlock.SetActive(false);
                _arrangementManager.selectButton.SetActive(true);

            }
        }
        else
        {
            // All other categories start with the four purchase controls hidden; selectButton is
            // not changed here.
            _arrangementManager.levelUnlockDisplay.SetActive(false);
            _arrangementManager.buyButton.SetActive(false);
            _arrangementManager.watchToUnlock.SetActive(false);
            _arrangementManager.BuyNowButton.SetActive(false);


        }
    }
    #region Button

	/// <summary>
	/// Called from Awake to show the restored choice, filtered by two flags on
	/// SpecialClothes.instance, which must exist when this runs.
	/// </summary>
	public void InstantiateSelectedItem()
		{
        // Forcing item 0 also resets _selectedItem and _currentItem, so the next SaveItemsUsed
        // stores 0 and the panel acts on the item shown.
        if (SpecialClothes.instance.ChangeSpecialBuyNow)
        {
            InstantiateItem(0);
            _selectedItem = 0;
            _currentItem = 0;
            return;
        }
        // When DalJeSpecial is anything other than 1, the saved index is shown normally.
        if (SpecialClothes.instance.DalJeSpecial != 1)
        {
            InstantiateItem(_selectedItem);
            return;
        }
        // When DalJeSpecial is 1, hats, clothes, fur and maske show nothing from here, so their
        // children and materials keep their current state. Other categories still show the saved
        // index.
        if (JSONLevel1.Equals("hats") || JSONLevel1.Equals("clothes") || JSONLevel1.Equals("fur") || JSONLevel1.Equals("maske"))
        {
            return;
        }
        InstantiateItem(_selectedItem);
    }

    /// <summary>
    /// Only defaultItem == 1 does anything: it shows index 0 and makes it the selection.
    /// _currentItem is unchanged, so InstantiateItem's category checks use the old browse index,
    /// and nothing is stored until SaveItemsUsed runs.
    /// </summary>
    public void InstantiateDefaultItem()
    {

        if (defaultItem == 1)
        {
           InstantiateItem(defaultItem - 1);
            _selectedItem = defaultItem - 1;
        }

    }

	/// <summary>
	/// Commits the browsed index as the choice and marks that Item as Selected, in memory only. A
	/// restart loses it unless SaveItemsUsed is called afterwards.
	/// </summary>
	public void SelectItem()
		{
        _selectedItem = _currentItem;
        _items[_currentItem].Selected = true;

	}

	/// <summary>
	/// Writes _selectedItem under this component's key, then PlayerPrefs.Save writes it to disk at
	/// once. Awake reads the same key on the next start.
	/// </summary>
	public void SaveItemsUsed()
		{

		PlayerPrefs.SetInt(_selectedItemPrefs, _selectedItem);
		PlayerPrefs.Save();
	}
    #endregion
}
