using System.Linq;
using UnityEngine;
using Xunit;

public class SoundTests {
	static MikControl Mik => GameObject.Find ("MikControl").GetComponent<MikControl> ();
	static MicControlC SoundToggle => GameObject.Find ("SettingsButtons").GetComponent<MicControlC> ();
	static GameMiniMAnager Mini => Managers.Room.MiniGamesSoba.transform.Find ("GameMiniMAnager").GetComponent<GameMiniMAnager> ();

	// Boots, waits out the boot's room-change lockout and puts the pet in the resting state the
	// animator controller would be in (nothing in the scripts plays it).
	static void Boot () {
		Game.Boot ();
		Host.Run (5f);
		Managers.Player.anim.Play ("Normalan3 0");
	}

	// What the microphone hears from now on: the samples of the clip AudioVisualizer listens to.
	static void Voice (float level) {
		Host.Step ();
		float[] s = GameObject.Find ("AudioVisualizer").GetComponent<AudioSource> ().clip.samples;
		for (int i = 0; i < s.Length; i++) s[i] = level;
	}

	static bool State (string name) => Managers.Player.anim.GetCurrentAnimatorStateInfo (0).IsName (name);

	[Fact]
	public void LoudVoiceStartsTakeThatPlaysBackThenLocksOut () {
		Boot ();
		Assert.True (Managers.Player.isAwake);
		Voice (0.3f);
		Host.Run (1f);
		Assert.True (MikControl.isSpeaking);
		Assert.True (State ("SLUSA"));
		Host.Run (6.2f);
		Assert.True (State ("Prica"));
		Assert.Equal ("Microphone", Mik.aud.Played.Single ().name);
		Assert.True (Mik.aud.isPlaying);

		// Take over: a 4 s lockout during which a voice starts nothing, then a voice starts the next take.
		Host.Run (9.8f);
		Assert.False (MikControl.isSpeaking);
		Managers.Player.anim.Play ("Normalan3 0");
		Voice (0.3f);
		Host.Run (2f);
		Assert.True (MikControl.udarac);
		Assert.False (MikControl.isSpeaking);
		Host.Run (2.5f);
		Voice (0.3f);
		Host.Run (1f);
		Assert.True (MikControl.isSpeaking);
		Game.NoErrors ();
	}

	[Theory]
	[InlineData ("quiet")]
	[InlineData ("short")]
	[InlineData ("room change")]
	[InlineData ("pause")]
	[InlineData ("mic off")]
	[InlineData ("WC")]
	public void NoTakeWithoutVoiceOrWhenBlocked (string block) {
		Boot ();
		if (block == "room change") Managers.Room.goToKitchen ();
		if (block == "pause") { Host.KeyDown (KeyCode.Escape); Host.Step (); }
		if (block == "mic off") { Mik.Mikrofon.isOn = true; Mik.ToogleSound (); }
		if (block == "WC") Managers.Room.WC.SetActive (true);
		Managers.Player.anim.Play ("Normalan3 0");
		Voice (block == "quiet" ? 0.001f : 0.3f);
		Host.Run (block == "short" ? 0.2f : 2f);
		if (block == "short") { Voice (0f); Host.Run (2f); }
		Assert.False (MikControl.isSpeaking);
		Assert.Empty (Mik.aud.Played);
		Game.NoErrors ();
	}

	[Fact]
	public void SoundToggleSavedAppliedAndRestored () {
		Game.Boot ();
		MicControlC c = SoundToggle;
		// The toggle's change calls ToogleSound, as the scene wires it.
		c.isSoundOn.isOn = true;
		Assert.Equal (2f, PlayerPrefs.GetFloat ("Sound1"));
		Assert.True (c.mixer.GetFloat ("MasterVolume", out float v) && v == -80f);

		// A mini-game opened now keeps the sound off.
		Mini.Zvuk ();
		Assert.True (Mini.mixer.GetFloat ("MasterVolume", out v) && v == -80f);

		// A new start restores the toggle, which mutes the new scene's mixer.
		Host.LoadScene (1);
		Host.Step ();
		Assert.True (SoundToggle.isSoundOn.isOn);
		Assert.True (SoundToggle.mixer.GetFloat ("MasterVolume", out v) && v == -80f);
		SoundToggle.isSoundOn.isOn = false;
		Assert.Equal (1f, PlayerPrefs.GetFloat ("Sound1"));
		Assert.True (SoundToggle.mixer.GetFloat ("MasterVolume", out v) && v == -3.9f);
		Mini.Zvuk ();
		Assert.True (Mini.mixer.GetFloat ("MasterVolume", out v) && v == -3.9f);
		Game.NoErrors ();
	}

	[Fact]
	public void SettingsOpenAndClose () {
		Boot ();
		Settings s = GameObject.Find ("SettingsButtons").GetComponent<Settings> ();
		s.OpenSet ();
		Assert.True (Managers.Room.SettingsSoba.activeSelf);
		s.QuitSettings ();
		Assert.False (Managers.Room.SettingsSoba.activeSelf);
		Assert.True (Managers.Room.livingRoom.activeSelf);
		Game.NoErrors ();
	}

	[Fact]
	public void NotificationTogglesSaved () {
		Game.Boot ();
		Host.Run (0.3f);
		RoomManager r = Managers.Room;
		r._PushNotif.isOn = true;
		r.TogglePushNotif ();
		r._FloatNotif.isOn = true;
		r.ToggleFloatNotif ();
		Assert.Equal ("false", PlayerPrefs.GetString ("PushNotif"));
		Assert.Equal ("false", PlayerPrefs.GetString ("FloatNotif"));
		Assert.DoesNotContain (AndroidJavaObject.Calls, c => c.Name == "floatPermission");
		r._PushNotif.isOn = false;
		r.TogglePushNotif ();
		Assert.Equal ("true", PlayerPrefs.GetString ("PushNotif"));
		Assert.Contains (AndroidJavaObject.Calls, c => c.Name == "floatPermission");
		Game.NoErrors ();
	}

	[Theory]
	[InlineData (true, true)]
	[InlineData (true, false)]
	[InlineData (false, true)]
	public void LeavingTheAppSendsAReminderOfTheFirstNeedToFallWhenRemindersAreOn (bool on, bool awake) {
		Game.Boot ();
		Host.Run (0.3f);
		if (!on) {
			Managers.Room._PushNotif.isOn = true;
			Managers.Room.TogglePushNotif ();
		}
		PlayerManager p = Managers.Player;
		// Seconds until each need drains to 20: play 6 (under the 15 s threshold), eat 3600, wc 2700,
		// sleep 8400 awake; asleep, sleep at 25 (600 s) refills and is not reminded of.
		p.play.value = 20.1f;
		p.eat.value = 80f;
		p.wc.value = 50f;
		p.sleep.value = awake ? 90f : 25f;
		p.isAwake = awake;
		Host.Focus (false);
		var sent = AndroidJavaObject.Calls.Where (c => c.Name == "SandNotification").Select (c => (string)c.Args[0]).ToList ();
		if (on) Assert.Contains (sent.Single (), new[] { "2700-I need the toilet!", "2700-Time for a bath!" });
		else Assert.Empty (sent);
		Game.NoErrors ();
	}

	[Theory]
	[InlineData ("MoreGames", "https://play.google.com/store/apps/dev?id=DEVELOPER_ID")]
	[InlineData ("Privacy", "https://privacy.example/policy")]
	[InlineData ("OpenEducation", "market://details?id=com.example.education")]
	[InlineData ("BobOpenSettings", "market://details?id=com.example.talking.seven")]
	public void LinkOpened (string handler, string url) {
		Game.Boot ();
		GameObject.Find ("SettingsButtons").SendMessage (handler);
		Assert.Equal (url, Host.OpenedUrls.Single ());
		Game.NoErrors ();
	}
}
