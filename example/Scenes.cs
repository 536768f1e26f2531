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
		Host.Register (8, "Cars", CarsScene);
		Host.Register (9, "Loading", BackLoader);
		Host.Register (19, "Donut", DonutScene);
	}

	/// <summary>The mini-games room: the room object and button that open the list, the list's
	/// scroll content and its launchers.</summary>
	static void MiniGameList (GameObject managers) {
		RoomManager room = managers.GetComponent<RoomManager> ();
		if (room.MiniGamesSoba == null) {
			room.MiniGamesSoba = Obj ("MiniGamesSoba");
			room.MiniGamesSoba.SetActive (false);
		}
		Obj ("MiniGames", null, typeof(MiniGames));
		Obj ("Content", room.MiniGamesSoba, typeof(RectTransform));
		Obj ("GameMiniMAnager", room.MiniGamesSoba, typeof(GameMiniMAnager));
	}

	/// <summary>Scene 9, the way back from a game: the loading bar fills while scene 1 loads.</summary>
	static void BackLoader () {
		Loading1 loading = Obj ("Loading1", null, typeof(Loading1)).GetComponent<Loading1> ();
		loading.LoadBar = Obj ("LoadBar", null, typeof(Image)).GetComponent<Image> ();
		loading.LoadBar.fillAmount = 0f;
	}

	/// <summary>Scene 8, the car game: three lanes, traffic (0..3), a coin (4) and a diamond (5).</summary>
	static void CarsScene () {
		GameObject car = Obj ("car", null, typeof(SpriteRenderer), typeof(Animator), typeof(dodaj));
		Obj ("audio", null, typeof(AudioSource));
		CarControl control = Obj ("MainManager", null, typeof(AudioSource), typeof(CarControl)).GetComponent<CarControl> ();
		control.MainCar = car;
		control.kola = car.GetComponent<Animator> ();
		control.Speed = 5f;
		control.Dim = Obj ("Dim", null, typeof(ParticleSystem), typeof(dimprati));
		for (int i = 0; i < 3; i++) {
			control.Pozicija.Add (new Vector2 (-1.5f + 1.5f * i, -3.5f));
			control.ProtivniciPozicija.Add (new Vector2 (-1.5f + 1.5f * i, 6f));
		}
		string[] tags = { "protivnik", "protivnik", "protivnik", "protivnik", "novac", "Diamant" };
		for (int i = 0; i < tags.Length; i++) {
			GameObject p = Prefab ("Protivnik" + i, typeof(Kretnja));
			p.tag = tags[i];
			control.Protivnici.Add (p);
		}
		for (int i = 0; i < 4; i++)
			control.Eskplozija.Add (Prefab ("Eksplozija" + i));
		Obj ("Put", null, typeof(MeshRenderer), typeof(PutSkripta));
		Obj ("Udarac", null, typeof(Udarac));
		Obj ("Unisti", null, typeof(Unisti1));
		Obj ("DestroyPolja", null, typeof(DestroyPolja));
		Obj ("GranicaKrajnja (2)");
		Obj ("Gorivo", null, typeof(Gorivo)).GetComponent<Gorivo> ().speed = 1f;
	}

	/// <summary>Scene 19, the donut game: the donut, its bounds and the obstacle that spawns every
	/// 2 s (two donuts around a gap that counts a coin).</summary>
	static void DonutScene () {
		GameObject donut = Obj ("Krofna", null, typeof(Rigidbody2D), typeof(AudioSource), typeof(Character));
		donut.tag = "Krofna";
		donut.GetComponent<Character> ().jumpForce = new Vector2 (0f, 300f);
		Obj ("KrajnjaGranica");
		Obj ("PrvaHvata");
		Obj ("PreprekaGranica").transform.position = new Vector3 (-12f, 0f, 0f);
		Obj ("Gore", null, typeof(AudioSource), typeof(Destroyer));
		Obj ("Dole", null, typeof(AudioSource), typeof(Destroyer));
		GameObject prepreka = Prefab ("Prepreka", typeof(MovePrepreka));
		prepreka.GetComponent<MovePrepreka> ().speed = 3f;
		Obj ("KrofnaGore", prepreka, typeof(AudioSource), typeof(Destroyer));
		Obj ("Prolaz", prepreka, typeof(AudioSource), typeof(Prepreka));
		Obj ("KrofnaDole", prepreka, typeof(AudioSource), typeof(Destroyer));
		Obj ("PanelGlavni", null, typeof(MainManager1)).GetComponent<MainManager1> ().Prepreka = prepreka;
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
		MiniGameList (managers);
	}

	static void Rooms (GameObject managers) {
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
		// The talk-back records into and plays back through its own AudioSource; AudioVisualizer
		// listens between takes. The settings room's sound toggle and link buttons.
		GameObject mik = Obj ("MikControl", null, typeof(MikControl));
		mik.GetComponent<MikControl> ().aud = mik.GetComponent<AudioSource> ();
		Obj ("AudioVisualizer", null, typeof(AudioVisualizer));
		Obj ("SettingsButtons", null, typeof(MicControlC), typeof(Settings));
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
