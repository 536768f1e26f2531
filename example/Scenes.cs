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
		Host.Register (3, "TapAndJump", TapAndJump);
		// The birds game's splash also fills the bird shop's candy wallet (ResetPrefs).
		Host.Register (15, "Birds", () => Obj ("Splash", null, typeof(ResetPrefs), typeof(splash)));
		Host.Register (20, "MainMenu", BirdsMenu);
		Host.Register (21, "Scene", BirdsGame);
		Host.Register (22, "Shop", BirdShop);
	}

	// The birds game's camera and the background that its scripts stretch to the screen.
	static GameObject BirdsBackground () {
		Obj ("Main Camera", null, typeof(Camera)).tag = "MainCamera";
		GameObject bg = Obj ("Background", null, typeof(SpriteRenderer));
		bg.tag = "Background";
		bg.GetComponent<SpriteRenderer> ().sprite = new Sprite ();
		return bg;
	}

	// A sprite button with its click sound.
	static GameObject Button (string name, GameObject parent, Type script) {
		return Obj (name, parent, typeof(SpriteRenderer), typeof(AudioSource), script);
	}

	static void BirdsMenu () {
		BirdsBackground ();
		// The quit dialog: Yes goes back to the main game, No closes it.
		GameObject exit = Prefab ("ExitDialog");
		Button ("Yes", exit, typeof(ExitScript));
		Button ("No", exit, typeof(ExitScript)).GetComponent<ExitScript> ().BoolNo = true;
		foreach (string level in new[] { "Scene", "Shop", "" }) {
			OnClickScript b = Button (level == "" ? "Quit" : level, null, typeof(OnClickScript)).GetComponent<OnClickScript> ();
			b.Level = level;
			b.isQuit = level == "";
			b.ExitObject = exit.transform;
		}
		Button ("Sound", null, typeof(AudioOnOff));
		Button ("Share", null, typeof(btnShare));
		Obj ("MoreGames", null, typeof(btnMoreGames));
		Obj ("HighScore", null, typeof(TextMesh), typeof(HighScore));
	}

	static void BirdsGame () {
		BirdsBackground ().AddComponent<scene_start> ();
		// The start prompt holds the bird until the first tap.
		Obj ("StartScreen", null, typeof(SpriteRenderer), typeof(StartScreenScript));
		GameObject bird = Obj ("Bird", null, typeof(Rigidbody2D), typeof(AudioSource), typeof(BirdMove));
		bird.tag = "Player";
		bird.GetComponent<BirdMove> ().jumpHeight = 300f;
		Obj ("Graphics", bird, typeof(Animator));

		// Game over: the panel's buttons replay or go to the menu, and so does the thanks panel after
		// the double-coins video; the offer's buttons call DajPare.
		DajPare dupli = Obj ("Dupli", null, typeof(DajPare)).GetComponent<DajPare> ();
		dupli.GameOverObject = Panel ("GameOver");
		dupli.Thanksforwatching = Panel ("Thanks");
		bird.GetComponent<BirdMove> ().GameOverObject = dupli.GameOverObject;

		Obj ("Score", null, typeof(TextMesh), typeof(Score));
		Obj ("HighScore", null, typeof(TextMesh), typeof(HighScore));
		Obj ("CandyIcon", null, typeof(SpriteRenderer)).tag = "candy";
		Obj ("CandyScore", null, typeof(TextMesh), typeof(CandyScore));
		Obj ("DijamantText", null, typeof(Text));

		// Pickups laid by the walls: a candy (tag candy1, which the right wall looks for) and a diamond.
		GameObject candy = Prefab ("Candy", typeof(AudioSource), typeof(CandyScript));
		candy.tag = "candy1";
		Obj ("Graphics", candy, typeof(Animator));
		GameObject diamant = Prefab ("Diamant", typeof(AudioSource), typeof(DiamantScript));
		Obj ("Graphics", diamant, typeof(Animator));
		GameObject pickups = Obj ("Pickups");
		// Each wall's script is named after the side it sends the bird to: leftScript sits on the right wall.
		leftScript left = Obj ("RightWall", null, typeof(AudioSource), typeof(leftScript)).GetComponent<leftScript> ();
		left.candy = candy;
		left.Diamant = diamant;
		left.candyP = pickups;
		rightScript right = Obj ("LeftWall", null, typeof(AudioSource), typeof(rightScript)).GetComponent<rightScript> ();
		right.candy = candy;
		right.candyP = pickups;

		// The spike rows: each spike kills the bird; the walls' spikes move out and back.
		GameObject spikes = Obj ("Spikes");
		initL l = Obj ("SpikesLeft", null, typeof(initL)).GetComponent<initL> ();
		l.spike = Spike ("SpikeL", typeof(mainLeft));
		l.spikeParent = spikes;
		initR r = Obj ("SpikesRight", null, typeof(initR)).GetComponent<initR> ();
		r.spike = Spike ("SpikeR", typeof(mainRight));
		r.spikeParent = spikes;
		initU u = Obj ("SpikesUp", null, typeof(Animator), typeof(initU)).GetComponent<initU> ();
		u.spike = Spike ("SpikeU", typeof(mainUp));
		u.spikeParent = spikes;
		initD d = Obj ("SpikesDown", null, typeof(Animator), typeof(initD)).GetComponent<initD> ();
		d.spike = Spike ("SpikeD");
		d.spikeParent = spikes;
	}

	static GameObject Panel (string name) {
		GameObject panel = Obj (name);
		foreach (string level in new[] { "Scene", "MainMenu" })
			Button (level, panel, typeof(GameOverScript)).GetComponent<GameOverScript> ().Level = level;
		panel.SetActive (false);
		return panel;
	}

	static Transform Spike (string name, params Type[] mover) {
		GameObject spike = Prefab (name, typeof(MeshRenderer));
		foreach (Type t in mover) spike.AddComponent (t);
		spike.tag = "triggerWalls";
		return spike.transform;
	}

	static void BirdShop () {
		BirdsBackground ();
		Obj ("Candies", null, typeof(TextMesh), typeof(NewCandyScore));
		Button ("Back", null, typeof(BackButtonScript));
		// A locked row shows its price and buys on a tap; an unlocked row shows its bird and selects it.
		GameObject locked = Prefab ("Cube", typeof(MeshRenderer));
		Obj ("Value", locked, typeof(TextMesh));
		Obj ("Buy", locked, typeof(MeshRenderer), typeof(AudioSource), typeof(SelectGFX));
		GameObject unlocked = Prefab ("TransO");
		Obj ("BirdSprite", unlocked, typeof(SpriteRenderer));
		Button ("Select", unlocked, typeof(SelectBird));
		GameObject shop = Obj ("BirdList", null, typeof(AudioSource), typeof(InitBuyNewBird));
		shop.tag = "init";
		InitBuyNewBird init = shop.GetComponent<InitBuyNewBird> ();
		init.Cube = locked;
		init.TransO = unlocked;
		init.birdParent = Obj ("Birds");
	}

	static void TapAndJump () {
		Obj ("Main Camera", null, typeof(Camera)).tag = "MainCamera";
		Obj ("SoundController", null, typeof(AudioSource), typeof(SoundController));
		Obj ("Player", null, typeof(Rigidbody2D), typeof(playerController)).GetComponent<playerController> ().jumpForce = new Vector2 (0f, 300f);
		// The menus are the UI panels that UIController switches; the ad's reward calls it back by name.
		Obj ("Canvas_ingameUI", null, typeof(UIController));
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
	}

	static void Furniture (GameObject managers) {
	}

	static void Levels (GameObject managers) {
		// The level-up splash lists one tile a unlocked item, copied from UIItem: a "Text" and an "Image" child.
		LevelManager level = managers.GetComponent<LevelManager> ();
		level.UIItem = Prefab ("UIItem");
		Obj ("Text", level.UIItem, typeof(Text));
		Obj ("Image", level.UIItem, typeof(Image));
		// A translated label (tx_LOC) and the screenshot key.
		Obj ("COINS", Obj ("CoinsLabel"), typeof(Text), typeof(tx_LOC)).GetComponent<tx_LOC> ().STRING = "COINS";
		Obj ("ScreenShot", null, typeof(takeScreenShot));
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
