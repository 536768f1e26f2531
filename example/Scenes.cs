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

	/// <summary>The mini-games room: the object that opens the list, and the list's launchers.</summary>
	static void MiniGameList (GameObject managers) {
		Obj ("MiniGames", null, typeof(MiniGames));
		Obj ("GameMiniMAnager", managers.GetComponent<RoomManager> ().MiniGamesSoba, typeof(GameMiniMAnager));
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
		// The music, which the run starts and the crash stops with an explosion.
		Obj ("audio", null, typeof(AudioSource), typeof(ZvukKola)).GetComponent<AudioSource> ().clip = new AudioClip { name = "CarMusic" };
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
			// Traffic carries the "+1" trigger that speeds the game up once the car has passed it.
			if (tags[i] == "protivnik") Obj ("+1", p, typeof(Collider2D)).tag = "+1";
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
		// The level: a gate to fly through (a trigger, which scores) and an obstacle (a collider, which ends the run).
		Obj ("Gate", null, typeof(Collider2D));
		Obj ("Obstacle", null, typeof(Collider2D));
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
		MiniGameList (managers);
	}

	static void Rooms (GameObject managers) {
		// The sleep meter refills up to 100 points while asleep (inspector value).
		managers.GetComponent<SleepManager> ().incValue = 100f;
		RoomManager room = managers.GetComponent<RoomManager> ();
		// The pet: its animator, its voice and the sound player that its animations' events call.
		room.Character = Obj ("Character", null, typeof(Animator), typeof(AudioSource), typeof(CharacterSoundPlayer));
		managers.GetComponent<PlayerManager> ().anim = room.Character.GetComponent<Animator> ();
		ArrangementManager arrangement = managers.GetComponent<ArrangementManager> ();
		arrangement.character = arrangement.Character = room.Character;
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
		// The character's scale in each room, set in the inspector.
		room.NormalScale = room.BadScale = room.KitchenScale = room.KadaScale = room.WcToiletScale = room.Kada2Scala = room.Kada3Scala
			= room.CharacterPresvlacenjeScala = room.CharacterLiv2Scala = room.HallowenSkala = room.EasterScale = Vector3.one;
		// The rooms that RoomManager shows and hides; each holds the objects used in it.
		room.livingRoom = Obj ("livingRoom");
		room.Kitchen = Obj ("Kitchen");
		room.WC = Obj ("WC");
		room.Supermarket = Obj ("Supermarket");
		// The bedroom lamp: the rooms wake the pet through its Toggle.
		room.BedRoom = Obj ("BedRoom");
		Obj ("lamp", room.BedRoom, typeof(LightToggle), typeof(AudioSource));
		foreach (GameObject r in new[] { room.livingRoom, room.Kitchen, room.WC, room.Supermarket, room.BedRoom })
			r.SetActive (false);
		// The mini-games list scrolls its "Content".
		room.MiniGamesSoba = Obj ("MiniGamesSoba");
		Obj ("Content", room.MiniGamesSoba, typeof(RectTransform));
		room.MiniGamesSoba.SetActive (false);
	}

	static void Food (GameObject managers) {
		// The kitchen plates start empty; each shows its count on a TextMesh and drags its food to the pet.
		InventoryManager inventory = managers.GetComponent<InventoryManager> ();
		foreach (GameObject plate in new[] { inventory.PrvaSlika, inventory.DrugaSlika, inventory.TrecaSlika }) {
			plate.GetComponent<MeshRenderer> ().enabled = false;
			plate.AddComponent<DragFood> ();
			inventory.foodContainers.Add (new FoodContainer { container = plate, count = Obj ("Count", plate, typeof(TextMesh)).GetComponent<TextMesh> () });
		}
		// The supermarket shelf slots, one for each shelf number, each with a blank texture until
		// filled, and the copy put into the cart.
		FoodShelfManager shelf = managers.GetComponent<FoodShelfManager> ();
		shelf.foodPrefab = Prefab ("FoodInCart", typeof(MeshRenderer));
		GameObject shelves = Obj ("Shelves", managers.GetComponent<RoomManager> ().Supermarket);
		for (int i = 1; i <= 4; i++) {
			BuyFood slot = Obj ("Shelf" + i, shelves, typeof(MeshRenderer), typeof(BuyFood)).GetComponent<BuyFood> ();
			slot.GetComponent<Renderer> ().material.mainTexture = new Texture2D { name = "Shelf" + i };
			shelf.shelfSlots.Add (slot);
		}
		Obj ("Buying", null, typeof(Buying));
	}

	static void WashAndSleep (GameObject managers) {
		RoomManager room = managers.GetComponent<RoomManager> ();

		// The WC: the pet's body collider, the sound collider, the foam spheres on the pet, the soap and the shower head.
		room.soapCollider = Obj ("soap-collider", room.WC, typeof(BoxCollider));
		room.soapCollider.transform.position = room.Kada3Pozicija;
		room.soapCollider.transform.localScale = new Vector3 (2, 3, 1);
		room.soapCollider.SetActive (false);
		room.ZvukKolajder = Obj ("ZvukKolajder", room.WC);
		room.ZvukKolajder.tag = "Zvuk";
		room.ZvukKolajder.SetActive (false);
		GameObject foam = Obj ("Sapunica", room.WC);
		for (int i = 0; i < 6; i++) {
			GameObject sphere = Obj ("sope-sphere" + i, foam, typeof(MeshRenderer), typeof(SphereCollider), typeof(Animator), typeof(UnistyTrigger));
			sphere.tag = "sope-sphere";
			sphere.GetComponent<MeshRenderer> ().enabled = false;
			sphere.GetComponent<SphereCollider> ().enabled = false;
			room.SapunLista.Add (sphere.GetComponent<SphereCollider> ());
		}
		// The soap bar is tagged for the foam spheres that count its touch.
		Soap soap = Obj ("Soap", room.WC, typeof(Soap), typeof(AudioSource)).GetComponent<Soap> ();
		soap.tag = "sapun";
		Obj ("Sprite", soap.gameObject, typeof(SpriteRenderer));
		soap.soapCollider = room.soapCollider;
		room.Tus = Obj ("Tus", room.WC, typeof(ShowerController), typeof(AudioSource), typeof(Animator));
		room.Tus.SetActive (false);
		ShowerController shower = room.Tus.GetComponent<ShowerController> ();
		shower.soap = soap;
		shower.Unistivac = Prefab ("Unistivac");
		shower.Unistivac.tag = "Unistivac";
		// The sink's soap (gotoWcPranje): dragged over the pet's body collider it leaves foam under EmptySapun.
		Soap1 soap1 = Obj ("Soap1", room.WC, typeof(Soap1), typeof(AudioSource), typeof(SpriteRenderer)).GetComponent<Soap1> ();
		soap1.soapCollider = room.soapCollider;
		soap1.soapSphere = Prefab ("SoapSphere", typeof(MeshRenderer));
		soap1.EmptySapun = Obj ("EmptySapun", room.WC);

		// Sleep: the bedroom's lamp, its switch, the ambient light and the sleep potion offer.
		LightToggle lamp = room.BedRoom.transform.Find ("lamp").GetComponent<LightToggle> ();
		lamp.Prekidac = Obj ("Prekidac", null, typeof(Toggle)).GetComponent<Toggle> ();
		room.PrekidacSpavaca = lamp.Prekidac;
		// The switch's own change drives Toggle1.
		lamp.Prekidac.onValueChanged.AddListener (on => lamp.Toggle1 ());
		// The wake animation's event presses the switch.
		room.Character.GetComponent<CharacterSoundPlayer> ().Click = lamp.Prekidac;
		Obj ("Lights", null, typeof(LightsManager));
		Obj ("NapitakSpavanje", null, typeof(NapitakSpavanje));
	}

	static void Furniture (GameObject managers) {
		// The item panel's currency icon: the code reads the sprite's name ("coin" = coins).
		ArrangementManager arrangement = managers.GetComponent<ArrangementManager> ();
		arrangement.CoinSlika = new Sprite { name = "coin" };
		arrangement.DijamantSlika = new Sprite { name = "diamond" };
		arrangement.Coin = Obj ("Coin", null, typeof(Image)).GetComponent<Image> ();
		arrangement.Coin.sprite = arrangement.CoinSlika;

		// A slot per furniture category, in its room, with a prefab for each item.
		RoomManager room = managers.GetComponent<RoomManager> ();
		foreach (var (parent, level0, categories) in new[] { (room.livingRoom, "living-room", "tv carpet wall floor picture ukrasi vrata"),
			(room.Kitchen, "kitchen", "table fridge1 fridge2"), (room.WC, "wc", "toilet tile kada carpetwc curtain kofa wall1 plocke"),
			(room.BedRoom, "bed-room", "bedclothes wallspavaca posteljina wallpictures") })
			foreach (string category in categories.Split (' '))
				Container ("item-container", level0, category, 4).transform.SetParent (parent.transform, false);

		// The wardrobe: hats and glasses hang under the head anchors that SpecialClothes clears;
		// clothes, masks and fur change the body's materials.
		SpecialClothes special = GameObject.Find ("SpecialClothes").GetComponent<SpecialClothes> ();
		special._material = new Material { name = "Body" };
		special._Odela = new Material { name = "Odela" };
		special._maske = new Material { name = "Maske" };
		special._fur = new Material { name = "Fur" };
		special._kapci = new Material { name = "Kapci" };
		special.GlavaKape = Container ("wardrobe-container", "wardrobe", "hats", 4);
		special.GlavaNaocare = Container ("wardrobe-container", "wardrobe", "glasses", 3);
		Container ("wardrobe-container", "wardrobe", "clothes", 4, special._Odela);
		Container ("wardrobe-container", "wardrobe", "maske", 3, special._maske);
		Container ("wardrobe-container", "wardrobe", "fur", 3, special._fur, special._kapci);
	}

	/// <summary>An item slot of the given tag and Items.json category, with count prefabs, or
	/// count textures on the given materials.</summary>
	static GameObject Container (string tag, string level0, string level1, int count, Material material = null, Material material2 = null) {
		GameObject slot = Obj (level1);
		slot.tag = tag;
		InstantiateItems items = slot.AddComponent<InstantiateItems> ();
		items.JSONLevel0 = level0;
		items.JSONLevel1 = level1;
		items._setMaterialOnly = material != null;
		items._twoMaterials = items._kapci = material2 != null;
		items._material = material;
		items._material2 = material2;
		items.Prefabs1 = new GameObject[count];
		items.NizTexture1 = new Texture2D[count];
		items.NizTexture2 = new Texture2D[count];
		for (int i = 0; i < count; i++) {
			items.Prefabs1[i] = Prefab (level1 + i);
			items.NizTexture1[i] = new Texture2D { name = level1 + i };
			items.NizTexture2[i] = new Texture2D { name = level1 + "2-" + i };
		}
		return slot;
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
		RoomManager room = managers.GetComponent<RoomManager> ();
		// The shop: the coin tab's labels show prices 1 to 5, the diamond tab's 6 to 10.
		room.ShopPanel = Obj ("ShopPanel");
		room.CoinPanle = Obj ("CoinPanel", room.ShopPanel);
		room.DiamondPanel = Obj ("DiamondPanel", room.ShopPanel);
		PrikazijLocCenu coinLabels = room.CoinPanle.AddComponent<PrikazijLocCenu> ();
		PrikazijLocCenu2 diamondLabels = room.DiamondPanel.AddComponent<PrikazijLocCenu2> ();
		GameObject[] labels = new GameObject[10];
		for (int i = 0; i < 10; i++)
			labels[i] = Obj ("Price" + (i + 1), i < 5 ? room.CoinPanle : room.DiamondPanel, typeof(Text));
		coinLabels.text1 = labels[0]; coinLabels.text2 = labels[1]; coinLabels.text3 = labels[2]; coinLabels.text4 = labels[3]; coinLabels.text5 = labels[4];
		diamondLabels.text1 = labels[5]; diamondLabels.text2 = labels[6]; diamondLabels.text3 = labels[7]; diamondLabels.text4 = labels[8]; diamondLabels.text5 = labels[9];
		room.ShopPanel.SetActive (false);

		// The gift's reward panel: the prize wheel with its segments, the arrow and the collect button.
		room.OdgledaoVideoPanel = Obj ("OdgledaoVideoPanel");
		Rulet wheel = Obj ("Rulet", room.OdgledaoVideoPanel, typeof(Rulet)).GetComponent<Rulet> ();
		foreach (string segment in new[] { "5d", "500c", "15d", "300c", "2d", "100c", "Max", "1000c", "50c", "30c", "20d", "5c" })
			Obj (segment, wheel.gameObject);
		Obj ("Strelica", room.OdgledaoVideoPanel, typeof(triggerArrow));
		wheel._Button1 = Obj ("_Button1", room.OdgledaoVideoPanel);
		room.OdgledaoVideoPanel.SetActive (false);
	}

	static void Sound (GameObject managers) {
		// The talk-back records into and plays back through its own AudioSource; AudioVisualizer
		// listens between takes. The link buttons, and the settings room's sound toggle, whose
		// change calls ToogleSound.
		GameObject mik = Obj ("MikControl", null, typeof(MikControl));
		mik.GetComponent<MikControl> ().aud = mik.GetComponent<AudioSource> ();
		Obj ("AudioVisualizer", null, typeof(AudioVisualizer));
		MicControlC settings = Obj ("SettingsButtons", null, typeof(MicControlC), typeof(Settings)).GetComponent<MicControlC> ();
		RoomManager room = managers.GetComponent<RoomManager> ();
		room.SettingsSoba = Obj ("SettingsSoba");
		settings.isSoundOn = Obj ("SoundToggle", room.SettingsSoba, typeof(Toggle)).GetComponent<Toggle> ();
		settings.isSoundOn.onValueChanged.AddListener (on => settings.ToogleSound ());
		room.SettingsSoba.SetActive (false);
	}

	static void Props (GameObject managers) {
		RoomManager room = managers.GetComponent<RoomManager> ();
		// The pet's foot (kicks) and the props the player taps or drags.
		room.footCollider = Obj ("footCollider", null, typeof(touchFoot));
		Obj ("Tv", null, typeof(Tv));
		Obj ("Stolica", null, typeof(Stolica));
		Obj ("PandaSmrdi", null, typeof(PandaSmrdi));
		Obj ("Vrata", null, typeof(vratapomerati)).transform.position = new Vector3 (2f, 1f, 0f);
		Obj ("ToPomeranje", null, typeof(ToPomeranje)).transform.position = new Vector3 (-2f, 1f, 0f);
		Obj ("Gym", null, typeof(GymWorkOut));
		Obj ("PlayGuitar", null, typeof(PlayGuitar));
		Obj ("Xylophone", null, typeof(Xylophone));
		Obj ("ksilofon", null, typeof(ksilofon));

		// The Halloween room with its skull and pumpkin.
		room.Halloween = Obj ("Halloween");
		room.Halloween.SetActive (false);
		Obj ("lobanja", room.Halloween, typeof(lobanja)).GetComponent<lobanja> ().karakter1 = room.Character.GetComponent<Animator> ();
		Obj ("tikva", room.Halloween, typeof(tikva)).GetComponent<tikva> ().Kar = room.Character.GetComponent<Animator> ();

		// The Easter egg game: five eggs and the black one falling into the basket, three hearts,
		// nine egg sprites, and the coins panel.
		Obj ("easterManager", null, typeof(easterManager));
		room.eggsFallObject = Obj ("eggsFallObject");
		string[] eggs = { "jaje", "DrugoJaje", "TreceJaje", "CetvrtoJaje", "PetoJaje", "jajeCrno" };
		room.EggsRigid = new Rigidbody2D[eggs.Length];
		for (int i = 0; i < eggs.Length; i++)
			room.EggsRigid[i] = Obj (eggs[i], room.eggsFallObject, typeof(TouchKorpa), typeof(Rigidbody2D), typeof(SpriteRenderer)).GetComponent<Rigidbody2D> ();
		room.DrugoJaje = room.EggsRigid[1].gameObject;
		room.TreceJaje = room.EggsRigid[2].gameObject;
		room.CetvrtoJaje = room.EggsRigid[3].gameObject;
		room.PetoJaje = room.EggsRigid[4].gameObject;
		room.blackEgg = room.EggsRigid[5].gameObject;
		room.eggsFallObject.SetActive (false);
		room.heartsEaster = Obj ("heartsEaster");
		for (int i = 0; i < 3; i++) Obj ("heart" + i, room.heartsEaster);
		room.heartsEaster.SetActive (false);
		room.Eggs = new Sprite[9];
		for (int i = 0; i < 9; i++) room.Eggs[i] = new Sprite { name = "egg" + i };
		room.CoinsPanelEaster = Obj ("CoinsPanelEaster");
		room.CoinsEaster = Obj ("CoinsEaster", room.CoinsPanelEaster, typeof(Text));
		room.CoinsPanelEaster.SetActive (false);
		Obj ("KorpaEnd");
		Obj ("GameOver");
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
