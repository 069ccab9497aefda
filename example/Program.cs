// The host: plays the engine's part for the game's scripts. It builds the first scene and reads the
// player's commands, one a line, from standard input until it ends.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// The save file goes to the folder named by the first argument, or else to the user's local
	/// application data folder.
	/// </summary>
	public static void Main (string[] args) {
		string folder = args.Length > 0 ? args [0] : Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "example-game");
		Directory.CreateDirectory (folder);
		Host.Boot (folder);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Console.Write (Host.Run (line));
		}
	}
}

public static class Host {

	/// <summary>
	/// Registers the scenes and starts the first one, with the save file in that folder.
	/// </summary>
	public static void Boot (string folder) {
		Application.persistentDataPath = folder;
		Scenes.Register ();
		Engine.Start ("Intro");
	}

	/// <summary>
	/// One command: wait S, tap X Y, click X Y, press NAME, show; # starts a comment. Returns what
	/// it prints.
	/// </summary>
	public static string Run (string line) {
		int comment = line.IndexOf ('#');
		string[] words = (comment >= 0 ? line.Substring (0, comment) : line).Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return "";
		}
		switch (words [0]) {
		case "wait":
			if (words.Length == 2 && float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
				Wait (seconds);
				return "";
			}
			break;
		case "tap":
		case "click":
			if (words.Length == 3 && float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x) && float.TryParse (words [2], NumberStyles.Float, CultureInfo.InvariantCulture, out float y)) {
				if (words [0] == "tap") {
					Engine.Tap (x, y);
				} else {
					Engine.Click (x, y);
				}
				Engine.Frame ();
				return "";
			}
			break;
		case "press":
			if (words.Length == 2) {
				return Press (words [1]) ? "" : "no active button " + words [1] + "\n";
			}
			break;
		case "show":
			return Show ();
		}
		return "unknown command: " + line.Trim () + " (wait S, tap X Y, click X Y, press NAME, show)\n";
	}

	public static void Wait (float seconds) {
		int frames = (int)Math.Round (seconds / Engine.frameTime);
		for (int i = 0; i < frames; i++) {
			Engine.Frame ();
		}
	}

	/// <summary>
	/// Clicks the button of that name as its On Click would, only while it and its parents are
	/// active and it is interactable.
	/// </summary>
	public static bool Press (string name) {
		Button button = Buttons ().FirstOrDefault (b => b.name == name && b.interactable && b.onClick != null);
		if (button == null) {
			return false;
		}
		button.onClick ();
		return true;
	}

	static Button[] Buttons () {
		return UnityEngine.Object.FindObjectsOfType<GameObject> ().SelectMany (o => o.GetComponents<Button> ()).Where (b => b.enabled).ToArray ();
	}

	/// <summary>
	/// The scene's name, each active Text, each active Button, and each live object with a
	/// collider, where it is on screen.
	/// </summary>
	public static string Show () {
		var text = new StringBuilder ("scene " + Application.loadedLevelName + "\n");
		GameObject[] live = UnityEngine.Object.FindObjectsOfType<GameObject> ();
		foreach (Text t in live.SelectMany (o => o.GetComponents<Text> ()).Where (t => t.enabled)) {
			text.Append ("text " + t.name + ": " + t.text.Replace ("\n", " / ") + "\n");
		}
		foreach (Button b in Buttons ()) {
			text.Append ("button " + b.name + (b.interactable ? "" : " (not interactable)") + "\n");
		}
		foreach (GameObject o in live.Where (o => o.GetComponents<BoxCollider2D> ().Any (c => c.enabled))) {
			Vector3 p = Camera.main.WorldToScreenPoint (o.transform.position);
			text.Append ("object " + o.name + " " + o.tag + " " + Math.Round (p.x) + " " + Math.Round (p.y) + "\n");
		}
		return text.ToString ();
	}
}
