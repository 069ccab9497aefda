// The tests' helper: starts the game through the example's host in a fresh save folder, with the
// scripts' singletons and the stand-ins' state reset, and finds what the scenes hold.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using GooglePlayGames;
using Soomla.Profile;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public static class Game {

	public static string folder;

	public static string SaveFile {
		get { return Path.Combine (folder, "APGameData.dat"); }
	}

	/// <summary>
	/// Starts the game in a new temp folder, or again in the given one.
	/// </summary>
	public static void Boot (string saveFolder = null) {
		foreach (Type type in typeof (GameController).Assembly.GetTypes ()) {
			type.GetField ("instance", BindingFlags.Static | BindingFlags.Public)?.SetValue (null, null);
		}
		Advertisement.result = ShowResult.Finished;
		PlayGamesPlatform.Instance = null;
		PlayGamesPlatform.refuseSignIn = false;
		SoomlaProfile.loginOutcome = SoomlaProfile.postOutcome = Outcome.Done;
		folder = saveFolder ?? Directory.CreateTempSubdirectory ("game").FullName;
		Host.Boot (folder);
	}

	/// <summary>
	/// Boots and waits past the intro into the menu.
	/// </summary>
	public static void ToMenu (string saveFolder = null) {
		Boot (saveFolder);
		Host.Wait (8.1f);
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	/// <summary>
	/// Runs typed commands and returns what they print.
	/// </summary>
	public static string Run (params string[] commands) {
		var output = new StringBuilder ();
		foreach (string command in commands) {
			output.Append (Host.Run (command));
		}
		return output.ToString ();
	}

	public static void Press (string button) {
		Assert.True (Host.Press (button), "no active button " + button);
	}

	/// <summary>
	/// What the stand-ins print to standard output while the action runs.
	/// </summary>
	public static string Printed (Action action) {
		TextWriter console = Console.Out;
		var output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	/// <summary>
	/// Sets the local time zone so that the clock reads about noon, and a test can put a last
	/// share or video on the day before at a later hour.
	/// </summary>
	public static void LocalNoon () {
		int offset = 12 - DateTime.UtcNow.Hour;
		Environment.SetEnvironmentVariable ("TZ", "Etc/GMT" + (offset > 0 ? "-" : "+") + Math.Abs (offset));
		TimeZoneInfo.ClearCachedData ();
	}

	public static GameObject Find (string name) {
		return UnityEngine.Object.FindObjectsOfType<GameObject> ().First (o => o.name == name);
	}

	/// <summary>
	/// Whether a live, active object has that name.
	/// </summary>
	public static bool Shown (string name) {
		return UnityEngine.Object.FindObjectsOfType<GameObject> ().Any (o => o.name == name);
	}

	public static bool Shown (GameObject o) {
		return UnityEngine.Object.FindObjectsOfType<GameObject> ().Contains (o);
	}

	public static string TextOf (string name) {
		return Find (name).GetComponent<Text> ().text;
	}

	public static GameController Data {
		get { return GameController.instance; }
	}

	/// <summary>
	/// The save file as a fresh start reads it.
	/// </summary>
	public static GameController Saved () {
		Boot (folder);
		return GameController.instance;
	}
}
