// The host's part: builds the objects of each scene that the engine would load from its scene
// files, with the scripts on the objects, names and tags that the code finds. Everything else
// comes from the stand-in's placeholders.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	public static void Register () {
		Host.Register (0, "Loader", Loader);
		Host.Register (1, "Main", MainScene);
		MiniGameScenes ();
		BirdAndJumpScenes ();
	}

	static void MiniGameScenes () {
	}

	static void BirdAndJumpScenes () {
	}

	/// <summary>A new object with the given components, under parent when one is given.</summary>
	public static GameObject Obj (string name, GameObject parent = null, params Type[] components) {
		GameObject go = new GameObject (name);
		if (parent != null) go.transform.SetParent (parent.transform, false);
		foreach (Type t in components) go.AddComponent (t);
		return go;
	}

	static void Loader () {
		Obj ("Ads", null, typeof(adsUnity), typeof(Purchaser));
		Obj ("_LNG", null, typeof(TextManager));
		Obj ("Loading", null, typeof(Loading));
	}

	static void MainScene () {
		GameObject camera = Obj ("Main Camera", null, typeof(Camera));
		camera.tag = "MainCamera";

		Obj ("Play", null, typeof(Play));
		GameObject managers = Obj ("GameManagers", null, typeof(Managers), typeof(PlayManager), typeof(EatManager),
			typeof(WCManager), typeof(SleepManager), typeof(Ui));
		// The meters' speeds, set in the inspector: seconds a point.
		managers.GetComponent<PlayManager> ().decSpeed = 60f;
		managers.GetComponent<EatManager> ().decSpeed = 60f;
		managers.GetComponent<EatManager> ().incSpeed = 0.05f;
		managers.GetComponent<WCManager> ().decSpeed = 90f;
		managers.GetComponent<SleepManager> ().decSpeed = 120f;
		RoomManager room = managers.GetComponent<RoomManager> ();
		room.playPercentage = Percentage ("playPercentage");
		room.eatPercentage = Percentage ("eatPercentage");
		room.wcPercentage = Percentage ("wcPercentage");
		room.sleepPercentage = Percentage ("sleepPercentage");

		SpecialClothes special = Obj ("SpecialClothes", null, typeof(SpecialClothes)).GetComponent<SpecialClothes> ();
		for (int i = 0; i < 3; i++)
			special.SpecialList.Add (new ClothesSwap { Name = "Special " + i, CoinNumber = 100 * (i + 1), treciModel = i == 2,
				Hats = Prefab ("SpecialHat" + i), SecondModel = Prefab ("SpecialModel" + i), Clothes = new Texture { name = "SpecialClothes" + i } });

		InventoryManager inventory = managers.GetComponent<InventoryManager> ();
		inventory.PrvaSlika = Obj ("PrvaSlika", null, typeof(MeshRenderer));
		inventory.DrugaSlika = Obj ("DrugaSlika", null, typeof(MeshRenderer));
		inventory.TrecaSlika = Obj ("TrecaSlika", null, typeof(MeshRenderer));

		Rooms (managers);
		Food (managers);
		WashAndSleep (managers);
		Furniture (managers);
		Levels (managers);
		AdsAndShop (managers);
		Sound (managers);
		Props (managers);
	}

	static void Rooms (GameObject managers) {
		// The sleep meter refills up to 100 points while asleep (inspector value).
		managers.GetComponent<SleepManager> ().incValue = 100f;
		RoomManager room = managers.GetComponent<RoomManager> ();
		room.Character = Obj ("Character");
		// The character's spot in each room, set in the inspector.
		room.CharacterLivingRoomPostion = new Vector3 (0, -2, 0);
		room.CharacterKitchenPostion = new Vector3 (1, -2, 0);
		room.CharacterKitchenPostionMala = new Vector3 (1, -3, 0);
		room.CharacterWCPostion = new Vector3 (2, -2, 0);
		room.CharacterWCPostionToilet = new Vector3 (2, -1, 0);
		room.CharacterBedRoomPostion = new Vector3 (3, -2, 0);
		room.CharacterSuperMarketPosition = new Vector3 (4, -2, 0);
		room.CharacterPresvlacenjePos = new Vector3 (5, -2, 0);
		room.Kada2Pozicija = new Vector3 (2, -3, 0);
		room.Kada3Pozicija = new Vector3 (2, -4, 0);
		room.HallowenPozicija = new Vector3 (6, -2, 0);
		room.EasterPosition = new Vector3 (7, -2, 0);
		room.PausePosition = new Vector3 (0, -10, 0);
		// The bedroom lamp: the rooms wake the pet through its Toggle.
		room.BedRoom = Obj ("BedRoom");
		Obj ("lamp", room.BedRoom, typeof(LightToggle), typeof(AudioSource));
		room.BedRoom.SetActive (false);
		// The mini-games list scrolls its "Content".
		room.MiniGamesSoba = Obj ("MiniGamesSoba");
		Obj ("Content", room.MiniGamesSoba, typeof(RectTransform));
		room.MiniGamesSoba.SetActive (false);
	}

	static void Food (GameObject managers) {
	}

	static void WashAndSleep (GameObject managers) {
	}

	static void Furniture (GameObject managers) {
	}

	static void Levels (GameObject managers) {
	}

	static void AdsAndShop (GameObject managers) {
	}

	static void Sound (GameObject managers) {
	}

	static void Props (GameObject managers) {
	}

	/// <summary>One line of the game's state: the room shown, the needs, the balances and the level.</summary>
	public static string State () {
		RoomManager r = Managers.Room;
		string room = "none";
		foreach (GameObject g in new[] { r.livingRoom, r.Kitchen, r.WC, r.BedRoom, r.Supermarket, r.SettingsSoba, r.MiniGamesSoba, r.Halloween, r.easterRoom })
			if (g != null && g.activeSelf) { room = g.name; break; }
		PlayerManager p = Managers.Player;
		return string.Format ("room {0}; play {1}, eat {2}, wc {3}, sleep {4}; coins {5}, diamonds {6}; level {7}, xp {8}",
			room, p.play.value, p.eat.value, p.wc.value, p.sleep.value, Managers.Coin.value, Managers.Diamants.value,
			Managers.Level.level, Managers.Level.xpSlid.value);
	}

	static GameObject prefabs;

	/// <summary>An object that the code copies with Instantiate, as a prefab: active itself, under
	/// an inactive holder, so that it neither runs nor is found in the scene.</summary>
	public static GameObject Prefab (string name, params Type[] components) {
		if (prefabs == null) {
			prefabs = new GameObject ("Prefabs");
			prefabs.SetActive (false);
		}
		return Obj (name, prefabs, components);
	}

	/// <summary>A need's percentage bubble: the code reads the Text of its first child.</summary>
	static GameObject Percentage (string name) {
		GameObject bubble = Obj (name);
		Obj ("Text", bubble, typeof(Text));
		bubble.SetActive (false);
		return bubble;
	}
}
