/*
 * Checks the WC washing, the bedroom lamp and the sleep potion. `Soaped` boots, enters the WC (or
 * its bath view), drags the soap over a given number of foam spheres and hands back the shower
 * object. The wash tests then spray or tap that shower and read the static bubble count, the
 * visible spheres, wc, XP and coins. The lamp tests drive sleep and wake through taps, the switch
 * and the character's animation-event methods. The potion tests cover the coin offer and the
 * reward-video offer, the latter answered by messages sent to an object named Ads.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WashAndSleepTests {
	/// <summary>
	/// Foam spheres are found by tag; the counts below use the MeshRenderer being enabled as the
	/// sign that a sphere is visible.
	/// </summary>
	static GameObject[] Spheres () => GameObject.FindGameObjectsWithTag ("sope-sphere");
	static int Visible () => Spheres ().Count (s => s.GetComponent<MeshRenderer> ().enabled);
	static GameObject Lamp () => Managers.Room.BedRoom.transform.Find ("lamp").gameObject;
	/// <summary>
	/// Uses the first NapitakSpavanje found in the scene; the potion tests rely on there being one.
	/// </summary>
	static NapitakSpavanje Potion () => (NapitakSpavanje)Object.FindObjectsOfType (typeof(NapitakSpavanje))[0];

	/// <summary>Boots, enters the WC (or its bath view) and soaps the pet: the soap touches that many foam spheres.</summary>
	static GameObject Soaped (int bubbles, bool bath = false) {
		Game.Boot ();
		Host.Run (1f);
		Managers.Room.goToWC ();
		if (bath) Managers.Room.gotoWcShower ();
		Host.Run (0.5f);
		GameObject soap = GameObject.Find ("Soap");
		Host.MouseDown (soap);
		Host.MouseDrag (soap);
		// Each soap-to-sphere trigger counts one bubble; `Take` caps the count at however many
		// spheres the scene has.
		foreach (GameObject sphere in Spheres ().Take (bubbles)) Host.Trigger (soap, sphere, "OnTriggerEnter");
		Host.MouseUp (soap);
		Host.Run (0.5f);
		return Managers.Room.Tus;
	}

	[Fact]
	public void WashRaisesWcClearsFoamAndPaysThreeCoinsOnce () {
		GameObject shower = Soaped (4);
		Assert.True (shower.activeSelf);
		// The static count equals the number of spheres the soap touched, and that many spheres
		// are visible.
		Assert.Equal (4, Soap.KOlkoBalonceta);
		Assert.Equal (4, Visible ());
		float wc = Managers.Player.wc.value;
		int xp = (int)Managers.Level.xpSlid.value;
		Host.MouseDown (shower);
		for (int i = 0; i < 30; i++) { Host.MouseDrag (shower); Host.Step (); }
		GameObject jet = GameObject.FindGameObjectsWithTag ("Unistivac")[0];
		// A trigger between a visible sphere and the first object tagged Unistivac removes that
		// one sphere, so 4 visible become 3.
		Host.Trigger (Spheres ().First (s => s.GetComponent<MeshRenderer> ().enabled), jet, "OnTriggerEnter");
		Host.MouseUp (shower);
		Host.Run (3f);
		Assert.True (Managers.Player.wc.value >= wc + 8, "wc " + wc + " -> " + Managers.Player.wc.value);
		Assert.True (Managers.Level.xpSlid.value > xp);
		Assert.Equal (3, Visible ());
		// 53 is the starting 50 plus the 3-coin wash reward, and the same value is saved under
		// `coins`.
		Assert.Equal (53, Managers.Coin.value);
		Assert.Equal (53, PlayerPrefs.GetInt ("coins"));
		// A second wash before wc has moved 40 from the award pays nothing.
		Host.Trigger (GameObject.Find ("Soap"), Spheres ()[5], "OnTriggerEnter");
		Host.Trigger (GameObject.Find ("Soap"), Spheres ()[4], "OnTriggerEnter");
		Host.Trigger (GameObject.Find ("Soap"), Spheres ()[3], "OnTriggerEnter");
		Host.Tap (shower);
		Assert.Equal (53, Managers.Coin.value);
		// A tap on a bubble pops every visible one.
		Host.MousePosition = Camera.main.WorldToScreenPoint (Spheres ()[5].transform.position);
		Host.SetMouseButton (0, true);
		Host.Step ();
		Host.SetMouseButton (0, false);
		Host.Run (2f);
		Assert.Equal (0, Visible ());
		Assert.Equal (0, Soap.KOlkoBalonceta);
		Game.NoErrors ();
	}

	[Theory]
	[InlineData (3, 49f, true, false, 50)]
	[InlineData (4, 49f, true, false, 53)]
	[InlineData (4, 49f, true, true, 53)]
	[InlineData (4, 96f, true, false, 50)]
	[InlineData (4, 49f, false, false, 50)]
	public void ShowerPaysForMoreThanThreeBubblesAtWcUpTo95WhileAwake (int bubbles, float wc, bool awake, bool bath, int coins) {
		// The rows pay 3 coins only with more than three bubbles, wc at or below 95 and the pet
		// awake: 3 bubbles, wc 96 or asleep each leave 50, and the bath view pays the same as the
		// plain WC.
		GameObject shower = Soaped (bubbles, bath);
		Managers.Player.wc.value = wc;
		Managers.Player.isAwake = awake;
		Host.Tap (shower);
		Assert.Equal (coins, Managers.Coin.value);
		Game.NoErrors ();
	}

	[Fact]
	public void TheSoapIsInTheWcAndAFoamSphereCountsItsTouch () {
		Game.Boot ();
		Host.Run (1f);
		// `GameObject.Find` only returns active objects, so the soap is inactive until the WC is
		// entered.
		Assert.Null (GameObject.Find ("Soap"));
		Managers.Room.goToWC ();
		GameObject soap = GameObject.Find ("Soap");
		Host.MouseDown (soap);
		// The trigger runs from the sphere's side, so the sphere's own handler is the one that
		// counts the touch.
		Host.Trigger (Spheres ()[0], soap, "OnTriggerEnter");
		Assert.Equal (1, Soap.KOlkoBalonceta);
		Game.NoErrors ();
	}

	[Fact]
	public void SoapReleasedWithoutABubbleHidesTheFoamAgain () {
		Soaped (0);
		Assert.Equal (0, Soap.KOlkoBalonceta);
		// Releasing the soap with no bubble turns every sphere's collider off, so the foam can't
		// be hit again.
		Assert.All (Spheres (), s => Assert.False (s.GetComponent<SphereCollider> ().enabled));
		Game.NoErrors ();
	}

	[Fact]
	public void SinkSoapDraggedOverThePetLeavesFoamAndGoesBack () {
		Game.Boot ();
		Host.Run (1f);
		Managers.Room.goToWC ();
		Managers.Room.gotoWcPranje ();
		Host.Run (0.5f);
		GameObject soap = GameObject.Find ("Soap1"), foam = GameObject.Find ("EmptySapun");
		Vector3 start = soap.transform.position;
		Host.MouseDown (soap);
		// Off the pet no foam; over it about 6 frames in 10 leave a sphere, 10 at most a stroke.
		for (int i = 0; i < 60; i++) {
			// The first ten frames are away from the pet, and the check at i == 9 confirms no foam
			// was left there.
			Host.MousePosition = Camera.main.WorldToScreenPoint (i < 10 ? new Vector3 (-2, 3, 0) : Managers.Room.Character.transform.position);
			Host.MouseDrag (soap);
			Host.Step ();
			if (i == 9) Assert.Equal (0, foam.transform.childCount);
		}
		// Fifty frames over the pet would leave about 30 spheres, but a stroke is capped at 10.
		Assert.Equal (10, foam.transform.childCount);
		Assert.True (Managers.Player.anim.GetCurrentAnimatorStateInfo (0).IsName ("SapunjaSe"));
		Host.MouseUp (soap);
		// Five seconds let the soap travel back to its start; its collider goes off, and the foam
		// it left stays.
		Host.Run (5f);
		Assert.Equal (start, soap.transform.position);
		Assert.False (Managers.Room.soapCollider.activeSelf);
		Assert.Equal (10, foam.transform.childCount);
		// The next stroke lathers again.
		Host.MouseDown (soap);
		for (int i = 0; i < 30; i++) { Host.MouseDrag (soap); Host.Step (); }
		// A new stroke starts a new cap, so more than 10 foam children means the limit is counted
		// per stroke.
		Assert.True (foam.transform.childCount > 10);
		Game.NoErrors ();
	}

	[Theory]
	[InlineData ("Soap", false)]
	[InlineData ("Soap1", true)]
	public void ASoapGrabbedAgainOnItsWayBackFollowsThePointer (string name, bool sink) {
		Game.Boot ();
		Host.Run (1f);
		Managers.Room.goToWC ();
		if (sink) Managers.Room.gotoWcPranje ();
		Host.Run (0.5f);
		GameObject soap = GameObject.Find (name);
		Host.MouseDown (soap);
		Host.MousePosition = Camera.main.WorldToScreenPoint (new Vector3 (3, 3, 0));
		Host.MouseDrag (soap);
		// After release the soap begins its way back, and only one frame passes before it is
		// grabbed again.
		Host.MouseUp (soap);
		Host.Step ();
		Host.MouseDown (soap);
		Host.MousePosition = Camera.main.WorldToScreenPoint (new Vector3 (-2, 3, 0));
		Host.MouseDrag (soap);
		Host.Step ();
		// The soap must sit at the pointer to 3 decimal places, so the drag has to win over the
		// return movement.
		Assert.Equal (-2f, soap.transform.position.x, 3);
		Assert.Equal (3f, soap.transform.position.y, 3);
		Game.NoErrors ();
	}

	[Fact]
	public void LampTapPutsThePetToSleepRefillingAPointAMinuteAndTheNextTapWakesIt () {
		Game.Boot ();
		Host.Run (1f);
		Managers.Room.goToBedRoom ();
		Host.Run (0.5f);
		float sleep = Managers.Player.sleep.value;
		int xp = (int)Managers.Level.xpSlid.value;
		Host.Tap (Lamp ());
		Host.Step ();
		Assert.False (Managers.Player.isAwake);
		Assert.False (Lamp ().GetComponent<Light> ().enabled);
		// The switch's `isOn` mirrors the lamp: on when the light is off and the pet sleeps.
		Assert.True (Lamp ().GetComponent<LightToggle> ().Prekidac.isOn);
		Assert.Equal (0.3f, RenderSettings.ambientIntensity);
		Assert.Equal (0, PlayerPrefs.GetInt ("isAwake"));
		// 125 s asleep adds 3 sleep points (taken at 0, 60 and 120 s), and XP gains the same 3.
		Host.Run (125f, 0.25f);
		Assert.Equal (sleep + 3, Managers.Player.sleep.value);
		Assert.Equal (xp + 3, (int)Managers.Level.xpSlid.value);
		Host.Tap (Lamp ());
		Host.Step ();
		Assert.True (Managers.Player.isAwake);
		Assert.True (Lamp ().GetComponent<Light> ().enabled);
		Assert.Equal (0.73f, RenderSettings.ambientIntensity);
		Assert.Equal (1, PlayerPrefs.GetInt ("isAwake"));
		Host.Run (125f, 0.25f);
		// Awake again, sleep drains instead, so after another 125 s it is below the asleep peak.
		Assert.True (Managers.Player.sleep.value < sleep + 3);
		Game.NoErrors ();
	}

	[Theory]
	[InlineData ("goToLivingRoom")]
	[InlineData ("goToKitchen")]
	[InlineData ("goToWC")]
	public void EnteringARoomWakesAPetPutToSleepByTheSwitch (string room) {
		Game.Boot ();
		Host.Run (1f);
		Managers.Room.goToBedRoom ();
		Host.Run (0.5f);
		LightToggle lamp = Lamp ().GetComponent<LightToggle> ();
		// A press on the switch.
		lamp.Prekidac.OnSubmit (null);
		Host.Step ();
		Assert.False (Managers.Player.isAwake);
		Assert.False (Lamp ().GetComponent<Light> ().enabled);
		// The room method is called by name through SendMessage on the RoomManager's object, as a
		// button or event would reach it.
		Managers.Room.gameObject.SendMessage (room);
		Host.Step ();
		Assert.True (Managers.Player.isAwake);
		Assert.True (Lamp ().GetComponent<Light> ().enabled);
		Assert.False (lamp.Prekidac.isOn);
		Game.NoErrors ();
	}

	[Theory]
	[InlineData (true, 84f, false)]
	[InlineData (true, 85f, true)]
	[InlineData (false, 49f, false)]
	[InlineData (false, 50f, true)]
	public void SleepReachingTheWakeLevelWakesThePet (bool firstLaunchDone, float sleep, bool wakes) {
		Game.Boot ();
		Host.Run (1f);
		Managers.Room.goToBedRoom ();
		Host.Run (0.5f);
		LightToggle lamp = Lamp ().GetComponent<LightToggle> ();
		Host.Tap (lamp.gameObject);
		Host.Step ();
		// Deleting `firstLaunch` switches the wake level: with it set the pet wakes at 85 (84
		// stays asleep), without it at 50 (49 stays asleep).
		if (!firstLaunchDone) PlayerPrefs.DeleteKey ("firstLaunch");
		Managers.Player.sleep.value = sleep;
		// The sleeping animation's event checks the level; the wake animation's event presses the switch.
		CharacterSoundPlayer character = Managers.Room.Character.GetComponent<CharacterSoundPlayer> ();
		character.ProveriSpavanje ();
		Assert.Equal (wakes, Managers.Player.anim.GetCurrentAnimatorStateInfo (0).IsName ("BudiSeLampa"));
		// The wake state is only entered when the level is reached, so the switch press is made
		// only for those rows.
		if (wakes) character.PaliLampu ();
		Host.Step ();
		Assert.Equal (wakes, Managers.Player.isAwake);
		Game.NoErrors ();
	}

	[Fact]
	public void LowSleepOffersThePotionForSeventyCoins () {
		Game.Boot ();
		Host.Run (1f);
		Managers.Player.sleep.value = 40;
		Host.Step ();
		Assert.True (Managers.Room.NapitakPare.activeSelf);
		Assert.False (Managers.Room.NapitakReklama.activeSelf);
		// With 50 coins the 70-coin potion is refused, and neither sleep nor coins change.
		Potion ().KupljenNapitakPare ();
		Assert.Equal (40, Managers.Player.sleep.value);
		Assert.Equal (50, Managers.Coin.value);
		Managers.Coin.AddCoins (40);
		// 50 + 40 = 90 coins, and 90 - 70 leaves 20, which is also saved; sleep fills to 100 over
		// the next three seconds and the offer closes.
		Potion ().KupljenNapitakPare ();
		Host.Run (3f);
		Assert.Equal (100, Managers.Player.sleep.value, 0);
		Assert.Equal (20, Managers.Coin.value);
		Assert.Equal (20, PlayerPrefs.GetInt ("coins"));
		Assert.False (Managers.Room.NapitakPare.activeSelf);
		Game.NoErrors ();
	}

	[Fact]
	public void PotionVideoFillsSleepWhenTheActivityReportsItWatched () {
		Game.Boot ();
		Host.Run (1f);
		Managers.Player.sleep.value = 30;
		// An empty status message from the Ads object is what makes the video offer appear instead
		// of the coin offer.
		Host.UnitySendMessage ("Ads", "IzAS_statusRewardVideo", "");
		Host.Step ();
		Assert.True (Managers.Room.NapitakReklama.activeSelf);
		Assert.False (Managers.Room.NapitakPare.activeSelf);
		NapitakSpavanje potion = Potion ();
		potion.KupljenNapitak ();
		Assert.True (potion.Napitak1.activeSelf);
		// `KupljenNapitak` only opens a confirm panel; `No` closes it without asking for a video.
		potion.No ();
		Assert.False (potion.Napitak1.activeSelf);
		potion.KupljenNapitak ();
		potion.Yes ();
		Assert.False (potion.Napitak1.activeSelf);
		// `Yes` asks for a reward video tagged zaSpavanje, and sleep stays at 30 until the watched
		// report arrives.
		Assert.True (Game.Called ("ShowRewardVide0", "zaSpavanje"));
		Assert.Equal (30, Managers.Player.sleep.value, 0);
		// The watched report must carry the same tag for the potion to fill sleep to 100 and show
		// the result panel.
		Host.UnitySendMessage ("Ads", "IzAS_OdgledaoVideo", "zaSpavanje");
		Assert.Equal (100, Managers.Player.sleep.value, 0);
		Assert.True (Managers.Room.odgledaoNapitakSpavanje.activeSelf);
		Managers.Room.CloseSpavanje ();
		Host.Run (3f);
		Assert.False (Managers.Room.odgledaoNapitakSpavanje.activeSelf);
		Game.NoErrors ();
	}
}
