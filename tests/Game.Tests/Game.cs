using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts each test from an empty device: fresh PlayerPrefs in a folder of its own.</summary>
public static class Game {
	static Dictionary<FieldInfo, object> statics;

	/// <summary>The scripts' static fields as the app starts, taken before any test runs.</summary>
	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void TakeStatics () {
		statics = typeof(Managers).Assembly.GetTypes ().Where (t => !t.IsGenericTypeDefinition)
			.SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			.Where (f => !f.IsLiteral && !f.IsInitOnly).ToDictionary (f => f, f => f.GetValue (null));
	}

	public static void Clear () {
		Host.Reset ();
		// A new start of the app: the scripts' static fields take their first values again.
		foreach (KeyValuePair<FieldInfo, object> field in statics) field.Key.SetValue (null, field.Value);
		AndroidJavaObject.Calls.Clear ();
		Application.persistentDataPath = Path.Combine (Path.GetTempPath (), "game-tests-" + Guid.NewGuid ().ToString ("N"));
		PlayerPrefs.DeleteAll ();
	}

	/// <summary>The boot as the example does it, on empty PlayerPrefs.</summary>
	public static void Boot () {
		Clear ();
		Program.Boot ();
	}

	/// <summary>Whether the activity was called with that name and first argument.</summary>
	public static bool Called (string name, string arg) {
		return AndroidJavaObject.Calls.Any (c => c.Name == name && (string) c.Args[0] == arg);
	}

	public static void NoErrors () {
		Assert.Empty (Host.Errors);
	}
}
