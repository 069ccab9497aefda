// The tests' helper for the level scene: opens a level from the level select and taps what the
// screen shows, as a player would.
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public static class Level {

	/// <summary>
	/// Boots into the menu and starts level n, opened for the test, from the level select.
	/// </summary>
	public static void Start (int n, string saveFolder = null) {
		Game.ToMenu (saveFolder);
		Game.Data.levels [n - 1] = true;
		Game.Run ("press BotonPlay", "wait 0.1", "press ComenzarNivel" + n, "wait 0.1");
		Assert.Equal ("NivelDebug", Application.loadedLevelName);
	}

	/// <summary>
	/// The live objects with an enabled collider on that layer, on screen.
	/// </summary>
	public static GameObject[] Targets (int layer) {
		return Object.FindObjectsOfType<GameObject> ().Where (o => o.layer == layer && Box (o) != null && OnScreen (o.transform.position)).ToArray ();
	}

	static BoxCollider2D Box (GameObject o) {
		return o.GetComponents<BoxCollider2D> ().FirstOrDefault (b => b.enabled);
	}

	static bool OnScreen (Vector3 p) {
		Vector3 s = Camera.main.WorldToScreenPoint (p);
		return s.x > 0 && s.x < Screen.width && s.y > 0 && s.y < Screen.height;
	}

	/// <summary>
	/// Waits up to a minute until an object on that layer shows, with that tag if one is given.
	/// </summary>
	public static GameObject Next (int layer, string tag = null) {
		for (int i = 0; i < 60 * 50; i++) {
			GameObject found = Targets (layer).FirstOrDefault (o => tag == null || o.tag == tag);
			if (found != null) {
				return found;
			}
			Host.Wait (0.02f);
		}
		throw new Xunit.Sdk.XunitException ("nothing on layer " + layer + " " + tag);
	}

	/// <summary>
	/// Taps the object, or clicks it with the command "click", where the screen shows it, at a
	/// point no other object covers; waits for such a point. Returns false if the object is gone
	/// first.
	/// </summary>
	public static bool Tap (GameObject target, string command = "tap") {
		for (int frame = 0; frame < 500; frame++) {
			BoxCollider2D box = Box (target);
			if (box == null || !Game.Shown (target)) {
				return false;
			}
			Vector3 centre = target.transform.position;
			GameObject[] others = Object.FindObjectsOfType<GameObject> ().Where (o => o != target && Box (o) != null).ToArray ();
			for (int i = 0; i < 25; i++) {
				var point = new Vector2 (centre.x + (i % 5 - 2) * box.size.x / 6, centre.y + (i / 5 - 2) * box.size.y / 6);
				if (OnScreen (point) && Physics2D.OverlapPoint (point) == box && !others.Any (o => Near (o, point))) {
					Vector3 s = Camera.main.WorldToScreenPoint (point);
					Host.Run (string.Format (CultureInfo.InvariantCulture, command + " {0} {1}", s.x, s.y));
					return true;
				}
			}
			Host.Wait (0.02f);
		}
		return false;
	}

	/// <summary>
	/// Whether the object's box, grown by half a unit for what moves in a frame, holds the point.
	/// </summary>
	static bool Near (GameObject o, Vector2 point) {
		Vector2 size = Box (o).size;
		Vector3 c = o.transform.position;
		return System.Math.Abs (point.x - c.x) < size.x / 2 + 0.5f && System.Math.Abs (point.y - c.y) < size.y / 2 + 0.5f;
	}

	/// <summary>
	/// The score as the HUD shows it, after a frame to draw it.
	/// </summary>
	public static int Score () {
		Host.Wait (0.02f);
		return int.Parse (Game.TextOf ("score").Split (':') [1]);
	}

	/// <summary>
	/// Taps the boss until its death shows: hidden, or its box gone or off.
	/// </summary>
	public static int Kill (GameObject boss) {
		int taps = 0;
		for (int misses = 0; misses < 20 && Game.Shown (boss) && boss.GetComponent<SpriteRenderer> ().enabled && Box (boss) != null; ) {
			if (Tap (boss)) {
				taps++;
			} else {
				misses++;
			}
		}
		return taps;
	}
}
