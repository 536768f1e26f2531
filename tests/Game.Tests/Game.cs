using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts each test from an empty device: fresh PlayerPrefs in a folder of its own.</summary>
public static class Game {
	public static void Clear () {
		Host.Reset ();
		AndroidJavaObject.Calls.Clear ();
		Application.persistentDataPath = Path.Combine (Path.GetTempPath (), "game-tests-" + Guid.NewGuid ().ToString ("N"));
		PlayerPrefs.DeleteAll ();
	}

	/// <summary>The boot as the example does it, on empty PlayerPrefs.</summary>
	public static void Boot () {
		Clear ();
		Program.Boot ();
	}

	public static void NoErrors () {
		Assert.Empty (Host.Errors);
	}
}
