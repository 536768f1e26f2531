// The start: does the host's part of the engine. It loads the loader scene, answers the Android
// activity's continue prompt as the activity does, lets the loader open "Main", runs a few seconds
// of frames and prints the log and the state of the game.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program {
	public static void Main () {
		Boot ();
		Host.Run (5f);
		foreach (string line in Host.Log) Console.WriteLine (line);
		Console.WriteLine (Scenes.State ());
		// The player leaves the app, which saves the needs for the next start.
		Host.Focus (false);
	}

	/// <summary>Loads scene 0 and steps frames until the loader has opened "Main".</summary>
	public static void Boot () {
		Scenes.Register ();
		Host.LoadScene (0);
		for (int frame = 0; frame < 600 && SceneManager.GetActiveScene ().name != "Main"; frame++) {
			int calls = AndroidJavaObject.Calls.Count;
			Host.Step ();
			// The activity answers its continue prompt by calling the loader back.
			for (int i = calls; i < AndroidJavaObject.Calls.Count; i++)
				if (AndroidJavaObject.Calls[i].Name == "prikaziContinue")
					Host.UnitySendMessage ("Loading", "nastaviContinueIzAS", "");
		}
		Host.Step ();
	}
}
