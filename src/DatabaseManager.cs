/*
 * Loads Items.json from streaming assets and turns its categories into typed lists of Item and
 * Food objects. Startup parses the file into _data, then calls GetItems for each room or wardrobe
 * category and GetFood for each food category. Both build objects from a JSON array and also
 * append them to allItemsList or allFoodList. GetItemList and GetFoodList hand out the stored
 * lists by key without reading JSON. GetLevelList and GetStringValue index _data on each call, so
 * they need Startup to have run.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using LitJson;

public class DatabaseManager : MonoBehaviour,  IGameManager
{
    public ManagerStatus status { get; private set; }
    /// <summary>
    /// Holds every Item built by GetItems, in the order Startup requests categories; GetLevelList
    /// matches levels against this list.
    /// </summary>
    public List<Item> allItemsList { get; private set; }

    /// <summary>
    /// Each list that Startup assigns holds one JSON category. GetItemList returns the same
    /// instance, so changes made through the returned list show up here too.
    /// </summary>
    public List<Item> livingTvList { get; private set; }
    public List<Item> livingCarpetList { get; private set; }
    public List<Item> livingWallList { get; private set; }
    public List<Item> livingFloorList { get; private set; }
    public List<Item> livingPictureList { get; private set; }
    public List<Item> livingUkrasiList { get; private set; }
    public List<Item> livingVrataList { get; private set; }

    public List<Item> kitchenFridge1List { get; private set; }
    public List<Item> kitchenTableList { get; private set; }
    public List<Item> kitchenWindowList { get; private set; }
    public List<Item> kitchenFridge2List { get; private set; }

    public List<Item> wcTileList { get; private set; }
    public List<Item> wcToiletList { get; private set; }
    public List<Item> wcCarpetList { get; private set; }
    public List<Item> wcCurtainList { get; private set; }
    public List<Item> wckadaList { get; private set; }
    public List<Item> wcWallList { get; private set; }
    public List<Item> wcPlockeList { get; private set; }
    public List<Item> wcKofaList { get; private set; }

    public List<Item> bedLampList { get; private set; }
    public List<Item> bedWallList { get; private set; }
    public List<Item> bedClothesList { get; private set; }
    public List<Item> WallPictures { get; private set; }
    public List<Item> Posteljina { get; private set; }
    public List<Item> SlikeList { get; private set; }

    

    /// <summary>
    /// Holds every Food built by GetFood. Each call appends, so this list also grows with calls
    /// made after Startup.
    /// </summary>
    public List<Food> allFoodList { get; private set; }
    public List<Food> dessertsList { get; private set; }
    public List<Food> drinksList { get; private set; }
    public List<Food> fastFoodList { get; private set; }
    public List<Food> fruitsList { get; private set; }
    public List<Food> mealsList { get; private set; }
    public List<Food> potionsList { get; private set; }
    public List<Food> vegetablesList { get; private set; }

    public List<Item> hatsList { get; private set; }
    public List<Item> glassesList { get; private set; }
    public List<Item> eyesList { get; private set; }
    public List<Item> clothesList { get; private set; }
    public List<Item> maskeList { get; private set; }
    public List<Item> furList { get; private set; }
    public List<Item> sminkaList { get; private set; }
    public List<Item> sminka1List { get; private set; }

    /// <summary>
    /// Root of the parsed Items.json, set by LoadJSONData. GetItems, GetFood, GetLevelList and
    /// GetStringValue all index into it.
    /// </summary>
    private JsonData _data;
    private string _filePath;
    private string _result = string.Empty;
    public void Startup()
    {
        // Must run first, because every GetItems and GetFood call below indexes _data.
        LoadJSONData();
        // status reports Started once parsing is done, while the lists below are still filled
        // within this same call.
        status = ManagerStatus.Started;

        // Both aggregate lists are created before any GetItems or GetFood call because those
        // methods append to them. A second Startup starts them empty again.
        allItemsList = new List<Item>();
        allFoodList = new List<Food>();

        // Each pair is a JSON path, _data[room][category]. The call order here fixes the order of
        // items in allItemsList.
        livingTvList = GetItems("living-room","tv");
        livingCarpetList = GetItems("living-room", "carpet");
        livingWallList = GetItems("living-room", "wall");
        livingFloorList = GetItems("living-room", "floor");
        livingPictureList = GetItems("living-room", "picture"); 
        livingUkrasiList = GetItems("living-room", "ukrasi");
        livingVrataList = GetItems("living-room", "vrata");

        kitchenTableList = GetItems("kitchen", "table");
        kitchenFridge1List = GetItems("kitchen", "fridge1");
        kitchenFridge2List = GetItems("kitchen", "fridge2");

        wcToiletList = GetItems("wc", "toilet");
        wcTileList = GetItems("wc", "tile");
        wckadaList = GetItems("wc", "kada");
        wcCarpetList = GetItems("wc", "carpetwc");
        wcCurtainList = GetItems("wc", "curtain");
        wcKofaList = GetItems("wc", "kofa");
        wcWallList = GetItems("wc", "wall1");
        wcPlockeList = GetItems("wc", "plocke");

        bedClothesList = GetItems("bed-room", "bedclothes");
        bedWallList = GetItems("bed-room", "wallspavaca");
        Posteljina = GetItems("bed-room", "posteljina");
        WallPictures = GetItems("bed-room", "wallpictures");
        
        // Food uses a single key under the top-level "food" object.
        dessertsList = GetFood("desserts");
        drinksList = GetFood("drinks");
        fastFoodList = GetFood("fast-food");
        fruitsList = GetFood("fruits");
        mealsList = GetFood("meals");
        potionsList = GetFood("potions");
        vegetablesList = GetFood("vegetables");

        hatsList = GetItems("wardrobe", "hats");
        glassesList = GetItems("wardrobe", "glasses");
        eyesList = GetItems("wardrobe", "eyes");
        clothesList = GetItems("wardrobe", "clothes");
        maskeList = GetItems("wardrobe", "maske");
        furList = GetItems("wardrobe", "fur");
    }

    private void LoadJSONData()
    {

        
        // Items.json must sit directly in the streaming assets folder.
        _filePath = Application.streamingAssetsPath + "/Items.json";

        // A path containing "://" is a URL, as streamingAssetsPath is on Android, where File
        // cannot read it, so WWW fetches it instead.
        if (_filePath.Contains("://"))
        {
            WWW www = new WWW(_filePath);
            // Spins until the request completes, so LoadJSONData returns only once the text is
            // available and Startup can index _data straight away.
            while (!www.isDone) { }
            _result = www.text;
        }
        else
        {
            _result = File.ReadAllText(_filePath);
        }
        // JsonMapper.ToObject parses the whole text into a JsonData tree of objects and arrays,
        // indexed by key or by position.
        _data = JsonMapper.ToObject(_result);
    }

    /// <summary>
    /// Builds one Item per element of the array at _data[JLevel0][JLevel1]. For example, a "tv"
    /// array of three entries yields three Items, added both to the returned list and to
    /// allItemsList. levelUnlock and price are read with int casts, so they must be integers in the
    /// JSON.
    /// </summary>
    private List<Item> GetItems(string JLevel0, string JLevel1)
    {
        JsonData itemDataList = _data[JLevel0][JLevel1];
        List<Item> itemList = new List<Item>();

        for (int i = 0; i < itemDataList.Count; i++)
        {
            // The fifth argument is true when PlayerPrefs already holds a key equal to the item's
            // id. The sixth is always false here.
            Item item = new Item(
                itemDataList[i]["id"].ToString(),
                itemDataList[i]["title"].ToString(),
                 (int)itemDataList[i]["levelUnlock"],
                 (int)itemDataList[i]["price"],
                 PlayerPrefs.HasKey(itemDataList[i]["id"].ToString()),
                 false);
            itemList.Add(item);
            allItemsList.Add(item);
        }
        return itemList;
    }

    /// <summary>
    /// Looks up a list built by Startup, using the same room and category keys. It reads no JSON.
    /// </summary>
    public List<Item> GetItemList(string JLevel0, string JLevel1)
    {
        // This empty list is returned when nothing matches. An unknown category prints a message
        // first, while an unknown room falls through the outer switch without one.
        List<Item> itemList = new List<Item>();

        switch (JLevel0)
        {
            case "living-room":
                switch (JLevel1)
                {
                    case "tv":
                        itemList = livingTvList;
                        break;
                    case "carpet":
                        itemList = livingCarpetList;
                        break;
                    case "wall":
                        itemList = livingWallList;
                        break;
                    case "floor":
                        itemList = livingFloorList;
                        break;
                    case "ukrasi":
                        itemList = livingUkrasiList;
                        break;
                    case "vrata":
                        itemList = livingVrataList;
                        break;
                    case "picture":
                        itemList = livingPictureList;
                        break;
                    default:
                        print("Item list does not exist!!!");
                        break;
                }
                break;
            case "kitchen":
                switch (JLevel1)
                {
                    case "table":
                        itemList = kitchenTableList;
                        break;
                    case "fridge1":
                        itemList = kitchenFridge1List;
                        break;
                    case "fridge2":
                        itemList = kitchenFridge2List;
                        break;
                    case "window1":
                        itemList = kitchenWindowList;
                        break;
                    default:
                        print("Item list does not exist!!!");
                        break;
                }
                break;
                
            case "wc":
                switch (JLevel1)
                {
                    case "plocke":
                        itemList = wcPlockeList;
                        break;
                    case "wall1":
                        itemList = wcWallList;
                        break;
                    case "carpetwc":
                        itemList = wcCarpetList;
                        break;
                    case "curtain":
                        itemList = wcCurtainList;
                        break;
                    case "kofa":
                        itemList = wcKofaList;
                        break;
                    case "kada":
                        itemList = wckadaList;
                        break;
                    case "tile":
                        itemList = wcTileList;
                        break;
                    case "toilet":
                        itemList = wcToiletList;
                        break;
                    default:
                        print("Item list does not exist!!!");
                        break;
                }
                break;
            case "bed-room":
                switch (JLevel1)
                {
                    case "bedclothes":
                        itemList = bedClothesList;
                        break;
                    case "posteljina":
                        itemList = Posteljina;
                        break;
                    case "wallspavaca":
                        itemList = bedWallList;
                        break;
                    case "lamp":
                        itemList = bedLampList;
                        break;
                    case "wallpictures":
                        itemList = WallPictures;
                        break;
                    default:
                        print("Item list does not exist!!!");
                        break;
                }
                break;
            case "wardrobe":
                switch (JLevel1)
                {
                    case "hats":
                        itemList = hatsList;
                        break;
                    case "glasses":
                        itemList = glassesList;
                        break;
                    case "eyes":
                        itemList = eyesList;
                        break;
                    case "clothes":
                        itemList = clothesList;
                        break;
                    case "maske":
                        itemList = maskeList;
                        break;
                    case "fur":
                        itemList = furList;
                        break;
                    default:
                        print("Item list does not exist!!!");
                        break;
                }
                break;
        }
        return itemList;
    }

    /// <summary>
    /// Builds a fresh Level for each entry of _data["Levels"] from its id, xp and coins, then
    /// attaches every item whose LevelUnlock equals that id. Call it after Startup, because
    /// allItemsList must already be full; food is not matched.
    /// </summary>
    public List<Level> GetLevelList()
    {
        JsonData levelDataList = _data["Levels"];
        List<Level> levelList = new List<Level>();

        for (int i = 0; i < levelDataList.Count; i++)
        {
            Level level = new Level(
                (int)levelDataList[i]["id"],
                (int)levelDataList[i]["xp"],
                (int)levelDataList[i]["coins"]
                );

            // Scans all items for each level. For example, with levels 1 and 2, an item with
            // levelUnlock 2 is added to level 2 only, and one with levelUnlock 7 is added to no
            // level.
            for (int j = 0; j < allItemsList.Count; j++)
            {
                if (level.Id == allItemsList[j].LevelUnlock) {
                    // AddItem receives only the item's id and title, not the Item object.
                    level.AddItem(allItemsList[j].ID, allItemsList[j].Title);
                }  
            }
            levelList.Add(level);
        }
        return levelList;
    }

    /// <summary>
    /// Builds one Food per element of _data["food"][JLevel1]. levelUnlock, price, restors and shelf
    /// are read as ints.
    /// </summary>
    public List<Food> GetFood(string JLevel1)
    {
        JsonData foodDataList = _data["food"][JLevel1];
        List<Food> foodlist = new List<Food>();

        for (int i = 0; i < foodDataList.Count; i++)
        {
            Food food = new Food(
                foodDataList[i]["id"].ToString(),
                foodDataList[i]["title"].ToString(),
                (int)foodDataList[i]["levelUnlock"],
                (int)foodDataList[i]["price"],
                (int)foodDataList[i]["restors"],
                (int)foodDataList[i]["shelf"]);
            foodlist.Add(food);
            // Because this appends, a second call for the same key adds those foods to allFoodList
            // again. Before Startup this list is null.
            allFoodList.Add(food);
        }
        return foodlist;
    }

    /// <summary>
    /// Returns the list Startup built for a food key. An unknown key prints an error and returns a
    /// new empty list.
    /// </summary>
    public List<Food> GetFoodList(string JLevel1)
    {
        List<Food> foodlist = new List<Food>();
        switch (JLevel1)
        {
            case "desserts":
                foodlist = dessertsList;
                 break;
            case "drinks":
                 foodlist = drinksList;
                 break;
            case "fast-food":
                 foodlist = fastFoodList;
                 break;
            case "fruits":
                foodlist = fruitsList;
                 break;
            case "meals":
                 foodlist = mealsList;
                 break;
            case "potions":
                 foodlist = potionsList;
                 break;
            case "vegetables":
                 foodlist = vegetablesList;
                 break;
            default:
                 print("ERROR! Non existant food type.");
                 break;
        }
        return foodlist;
    }

    /// <summary>
    /// Collects the "message" field of each element under _data[JLevel0][JLevel1] as strings, in
    /// array order.
    /// </summary>
    public List<string> GetStringValue(string JLevel0, string JLevel1)
    {
        JsonData itemDataList = _data[JLevel0][JLevel1];
        List<string> temporaryList = new List<string>();

        for (int i = 0; i < itemDataList.Count; i++)
        {
            temporaryList.Add(itemDataList[i]["message"].ToString());
        }
        return temporaryList;
    }

}
