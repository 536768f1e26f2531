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
	}

	static void Food (GameObject managers) {
	}

	static void WashAndSleep (GameObject managers) {
		RoomManager room = managers.GetComponent<RoomManager> ();
		// The sleep refill's step count, set in the inspector: up to a full meter.
		managers.GetComponent<SleepManager> ().incValue = 100f;

		// The WC: the pet's body collider, the sound collider, the foam spheres on the pet, the soap and the shower head.
		room.soapCollider = Obj ("soap-collider");
		room.soapCollider.SetActive (false);
		room.ZvukKolajder = Obj ("ZvukKolajder");
		room.ZvukKolajder.tag = "Zvuk";
		room.ZvukKolajder.SetActive (false);
		GameObject foam = Obj ("Sapunica");
		for (int i = 0; i < 6; i++) {
			GameObject sphere = Obj ("sope-sphere" + i, foam, typeof(MeshRenderer), typeof(SphereCollider), typeof(Animator), typeof(UnistyTrigger));
			sphere.tag = "sope-sphere";
			sphere.GetComponent<MeshRenderer> ().enabled = false;
			sphere.GetComponent<SphereCollider> ().enabled = false;
			room.SapunLista.Add (sphere.GetComponent<SphereCollider> ());
		}
		Soap soap = Obj ("Soap", null, typeof(Soap), typeof(AudioSource)).GetComponent<Soap> ();
		Obj ("Sprite", soap.gameObject, typeof(SpriteRenderer));
		soap.soapCollider = room.soapCollider;
		room.Tus = Obj ("Tus", null, typeof(ShowerController), typeof(AudioSource), typeof(Animator));
		room.Tus.SetActive (false);
		ShowerController shower = room.Tus.GetComponent<ShowerController> ();
		shower.soap = soap;
		shower.Unistivac = Prefab ("Unistivac");
		shower.Unistivac.tag = "Unistivac";
		// The sink's soap (gotoWcPranje).
		Soap1 soap1 = Obj ("Soap1", null, typeof(Soap1), typeof(AudioSource), typeof(SpriteRenderer)).GetComponent<Soap1> ();
		soap1.soapCollider = room.soapCollider;

		// Sleep: the lamp the code finds by name, its switch, the ambient light and the sleep potion offer.
		LightToggle lamp = Obj ("lamp", null, typeof(LightToggle), typeof(AudioSource)).GetComponent<LightToggle> ();
		lamp.Prekidac = Obj ("Prekidac", null, typeof(Toggle)).GetComponent<Toggle> ();
		room.PrekidacSpavaca = lamp.Prekidac;
		Obj ("Lights", null, typeof(LightsManager));
		Obj ("NapitakSpavanje", null, typeof(NapitakSpavanje));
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
