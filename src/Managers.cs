/*
 * Gathers the game's manager components from this GameObject into static properties, so any script
 * can reach them as Managers.Level, Managers.Player and so on. RequireComponent makes Unity add
 * any listed component that is missing when this one is added. Awake assigns the properties, fixes
 * the screen to portrait, builds the start list and launches StartupManagers. StartupManagers
 * calls each Startup in list order, then waits until every manager reports Started.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent (typeof(DatabaseManager))]
[RequireComponent (typeof(PlayerManager))]
[RequireComponent (typeof(CoinManager))]
[RequireComponent (typeof(LevelManager))]
[RequireComponent (typeof(InventoryManager))]
[RequireComponent (typeof(DiamondManager))]
[RequireComponent (typeof(PrefsManager))]
[RequireComponent (typeof(RoomManager))]
[RequireComponent (typeof(FoodShelfManager))]
[RequireComponent (typeof(ArrangementManager))]
[RequireComponent (typeof(WardrobeMenager))]
[RequireComponent (typeof(NotificationManager))]
public class Managers : MonoBehaviour {

  public static                      DatabaseManager Database { get; private set; }
  public static                      PlayerManager Player { get; private set; }
  public static                      CoinManager Coin { get; private set; }
  public static DiamondManager Diamants { get; private set; }
  public static                      LevelManager    Level { get; private set; }
  public static                      InventoryManager Inventory { get; private set; }
  public static PrefsManager Prefs { get; private set; }
  public static RoomManager Room { get; private set; }
  public static FoodShelfManager FoodShelf { get; private set; }
  public static ArrangementManager    Arrangement{ get; private set; }
  public static WardrobeMenager Wardrobe{ get; private set; }
  public static NotificationManager Notification { get; private set; }
  /// <summary>
  /// Assigned in Awake, so the properties are set before scene scripts' Start methods read them.
  /// </summary>
  void Awake(){
    Screen.orientation =  ScreenOrientation.Portrait;
    Database = GetComponent < DatabaseManager > ();
    Player = GetComponent < PlayerManager > ();
    Coin = GetComponent < CoinManager > ();
    Diamants = GetComponent < DiamondManager > ();
    Level = GetComponent < LevelManager > ();
    Inventory = GetComponent < InventoryManager > ();
    Prefs = GetComponent < PrefsManager > ();
    Room = GetComponent<RoomManager>();
    FoodShelf = GetComponent<FoodShelfManager>();
    Arrangement = GetComponent < ArrangementManager > ();
    Wardrobe = GetComponent<WardrobeMenager>();
    Notification = GetComponent<NotificationManager>();

    _startSequence = new List < IGameManager > ();
    _startSequence.Add (Prefs);
    _startSequence.Add (Player);
    _startSequence.Add(Database);
    _startSequence.Add(Notification);
    _startSequence.Add(Coin);

     // Level follows Player and Database, which LevelManager.Startup calls into.
     _startSequence.Add (Level);
    _startSequence.Add (Diamants);
     _startSequence.Add (Inventory);
     _startSequence.Add (Room);
    _startSequence.Add (FoodShelf);
    _startSequence.Add(Arrangement);
    _startSequence.Add(Wardrobe);

    StartCoroutine (StartupManagers ());
  }


  private List < IGameManager > _startSequence;

  private IEnumerator StartupManagers(){
    // The Startup calls run back to back in one frame, so each one runs only after every earlier
    // entry's Startup has returned.
    foreach (IGameManager manager in _startSequence){
      manager.Startup ();
    }
    yield return null;

    int numModules = _startSequence.Count;
    int numReady = 0;
    // Exits only once all managers report Started; if one never does, the loop keeps polling every
    // frame.
    while (numReady < numModules){
      numReady = 0;
      foreach (IGameManager manager in _startSequence){
        if (manager.status == ManagerStatus.Started){
          numReady++;
        }
      }
      // Yields on every pass, so a manager that is still starting is waited for across frames.
      yield return null;
    }
  }

}
