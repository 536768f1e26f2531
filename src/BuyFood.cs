/*
 * Handles a click on a shop food item. The clicked texture's name picks the currency,
 * Managers.Diamants or Managers.Coin. An affordable click deducts food.Price, adds the texture
 * name to Managers.Inventory, spawns a copy of Managers.FoodShelf.foodPrefab with the clicked
 * material, adds that copy to foodInCart and plays MoneyIma. A balance that is too small plays
 * MoneyNema instead.
 */
using UnityEngine;

public class BuyFood : MonoBehaviour
{
    public AudioSource GlobalSource;
    public AudioClip MoneyIma;
    public AudioClip MoneyNema;

    /// <summary>
    /// Price is read on every click, so this must be set before the item can be clicked.
    /// </summary>
    [HideInInspector]
    public Food food;
    GameObject _foodPrefab;
    GameObject _foodCopy;

    Vector3 _instantiatePosition;
    Quaternion _instantiateRotation;

    Material _newFoodMaterial;

    public void Awake() {}

    public void OnMouseDown()
    {
        // Only the "food-potions-3-Max-Potion" texture is paid in diamonds. Other textures are
        // paid in coins, and only while Managers.Room.KujnaBiraj is inactive.
        string s = gameObject.GetComponent<Renderer>().material.mainTexture.name;
        Debug.Log(s);
       
        if (s == "food-potions-3-Max-Potion") {
            // An equal balance is enough: a price of 10 against a value of 10 buys the item and
            // leaves 0. A disabled Renderer blocks both branches.
            if (gameObject.GetComponent<Renderer>().enabled && food.Price <= Managers.Diamants.value){
                Managers.Diamants.RemoveCoins(food.Price);
                    Managers.Inventory.AddItem(gameObject.GetComponent<Renderer>().material.mainTexture.name); 
                    _foodPrefab = Managers.FoodShelf.foodPrefab; 
                // The copy spawns 0.1 units along z from the clicked item, with the item's
                // rotation.
                _instantiatePosition = gameObject.transform.position + new Vector3(0f, 0f, 0.1f);
                _instantiateRotation = gameObject.transform.rotation;
                // The new material goes onto the prefab's renderer before Instantiate, so the
                // spawned copy shows the food that was clicked.
                _newFoodMaterial = new Material(Shader.Find("Standard"));
                _newFoodMaterial.CopyPropertiesFromMaterial(gameObject.GetComponent<Renderer>().material);
                _newFoodMaterial.mainTexture = gameObject.GetComponent<Renderer>().material.mainTexture;
                _foodPrefab.GetComponent<Renderer>().material = _newFoodMaterial;
                _foodCopy = Instantiate(_foodPrefab, _instantiatePosition, _instantiateRotation) as GameObject;
                GlobalSource.clip = MoneyIma;
                GlobalSource.Play();
                Managers.FoodShelf.foodInCart.Add(_foodCopy);
            }
            else if (gameObject.GetComponent<Renderer>().enabled && food.Price >= Managers.Diamants.value) {
                GlobalSource.clip = MoneyNema;
                GlobalSource.Play();
            }
            Debug.Log("MaxPotion");
        }
        else if (!Managers.Room.KujnaBiraj.activeInHierarchy)
        {
            if (gameObject.GetComponent<Renderer>().enabled && food.Price <= Managers.Coin.value){
                Managers.Coin.RemoveCoins(food.Price);
                Managers.Inventory.AddItem(gameObject.GetComponent<Renderer>().material.mainTexture.name); 
                    _foodPrefab = Managers.FoodShelf.foodPrefab; 
                _instantiatePosition = gameObject.transform.position + new Vector3(0f, 0f, 0.1f);
                _instantiateRotation = gameObject.transform.rotation;
                _newFoodMaterial = new Material(Shader.Find("Standard"));
                _newFoodMaterial.CopyPropertiesFromMaterial(gameObject.GetComponent<Renderer>().material);
                _newFoodMaterial.mainTexture = gameObject.GetComponent<Renderer>().material.mainTexture;
                _foodPrefab.GetComponent<Renderer>().material = _newFoodMaterial;
                _foodCopy = Instantiate(_foodPrefab, _instantiatePosition, _instantiateRotation) as GameObject;
                GlobalSource.clip = MoneyIma;
                GlobalSource.Play();
                Managers.FoodShelf.foodInCart.Add(_foodCopy);
            }
            else if (gameObject.GetComponent<Renderer>().enabled && food.Price >= Managers.Coin.value)
            {
                GlobalSource.clip = MoneyNema;
                GlobalSource.Play();
            }
        }
    }
}
