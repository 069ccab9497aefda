/*
 * Plays the level scene as a player would, checking scoring, lives, powers, pause, the level-one
 * tutorial with its win screen, and the ways a level is lost. Each test opens its level through
 * Level.Start, which boots a fresh save unless a folder is passed, so one test can chain several
 * runs on one save.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests {

	[Fact]
	public void TappedSweetsScoreAndBreakABombCostsALifeAndLeaversGo () {
		Level.Start (7);
		string time = Game.TextOf ("tiempoText");
		var seen = new System.Collections.Generic.HashSet<string> ();
		int score = 0;
		// The loop stops once six different tags have been tapped or after 600 rounds. Each round
		// takes the first on-screen layer 8 or 9 target whose tag is new, and waits 0.1 s when
		// there is none.
		for (int round = 0; round < 600 && seen.Count < 6; round++) {
			GameObject target = Level.Targets (8).Concat (Level.Targets (9)).FirstOrDefault (o => !seen.Contains (o.tag));
			if (target == null) {
				Host.Wait (0.1f);
				continue;
			}
			seen.Add (target.tag);
			Assert.True (Level.Tap (target));
			// A bomb takes 500 off the score and one life, from 3 to 2. The continue skips the
			// sweet checks below.
			if (target.tag == "Bomba") {
				score -= 500;
				Assert.Equal (score, Level.Score ());
				Assert.Equal (2, GamePlayController.instance.Lifes ());
				// Passes when no object has that name or the first one found is another object.
				Assert.False (Game.Shown (target.name) && Game.Find (target.name) == target);
				Assert.True (Game.Shown ("EfectoExplosion(Clone)"));
				continue;
			}
			score += 100;
			Assert.Equal (score, Level.Score ());
			// Galleta and Piruleta hide their own sprite and show their first child's. Other
			// sweets lose their Rigidbody2D, are still shown at 5.8 s and are destroyed by 6.1 s.
			if (target.tag == "Galleta" || target.tag == "Piruleta") {
				Assert.False (target.GetComponent<SpriteRenderer> ().enabled);
				Assert.True (target.transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled);
			} else {
				Assert.Null (target.GetComponent<Rigidbody2D> ());
				Host.Wait (5.8f);
				Assert.True (Game.Shown (target.name));
				Host.Wait (0.3f);
				Assert.DoesNotContain (target, Object.FindObjectsOfType<GameObject> ());
			}
		}
		Assert.Equal (6, seen.Count);
		Assert.DoesNotContain (Object.FindObjectsOfType<GameObject> (), o => o.layer == 8 && o.transform.position.y < -30.5f);
		// The bomb power still shows 5 charges, because tapping a bomb spends none.
		Assert.Equal ("5", Game.Find ("buttonBomba").transform.GetChild (0).GetComponent<Text> ().text);
		Assert.NotEqual (time, Game.TextOf ("tiempoText"));
	}

	[Fact]
	public void PowersGiveALifeClearTheScreenAndSlowTime () {
		Level.Start (7);
		Assert.True (Level.Tap (Level.Next (9)));
		Assert.Equal (2, GamePlayController.instance.Lifes ());
		// Only one of the two presses takes effect: lives go from 2 to 3 and the charge at index 2
		// drops from 5 to 4.
		Game.Run ("press button1Up", "press button1Up");
		Assert.Equal (3, GamePlayController.instance.Lifes ());
		Assert.Equal (4, Game.Data.habilities [2]);

		Level.Next (8);
		int before = Level.Score ();
		// Counts every layer 8 and 9 object, off-screen ones included. The bomb power clears all
		// of them in one frame and scores 100 for each, bombs too. For example, 7 objects add 700.
		int sweets = Object.FindObjectsOfType<GameObject> ().Count (o => o.layer == 8 || o.layer == 9);
		Game.Run ("press buttonBomba", "wait 0.02");
		Assert.DoesNotContain (Object.FindObjectsOfType<GameObject> (), o => o.layer == 8 || o.layer == 9);
		Assert.Equal (before + 100 * sweets, Level.Score ());
		Assert.Equal (4, Game.Data.habilities [1]);

		Game.Press ("buttonRalentizarTiempo");
		Assert.Equal (0.1f, Time.timeScale);
		Assert.Equal (4, Game.Data.habilities [0]);
		// Slow time holds timeScale at 0.1 for between 5.9 and 6.1 s of waiting.
		Host.Wait (5.9f);
		Assert.Equal (0.1f, Time.timeScale);
		Host.Wait (0.2f);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void PowersWithoutChargesDoNothing () {
		Level.Start (7);
		// Indices 0 and 1 are the slow-time and bomb charges, as the checks above show. With both
		// at 0, the presses change nothing and the bomb count text is empty.
		Game.Data.habilities [0] = Game.Data.habilities [1] = 0;
		Level.Next (8);
		Game.Run ("press buttonRalentizarTiempo", "press buttonBomba", "wait 0.02");
		Assert.Equal (1f, Time.timeScale);
		Assert.NotEmpty (Level.Targets (8).Concat (Level.Targets (9)));
		Assert.Equal ("", Game.Find ("buttonBomba").transform.GetChild (0).GetComponent<Text> ().text);
	}

	[Fact]
	public void PauseStopsTheGameAndItsButtonsResumeRestartOrLeave () {
		Level.Start (7);
		Game.Run ("wait 4", "press botonPause");
		Assert.Equal ("Nivel 7 - Pausa", Game.TextOf ("pauseText"));
		// Pausing freezes time and leaves the bomb button without an active press.
		Assert.Equal (0f, Time.timeScale);
		Assert.False (Host.Press ("buttonBomba"));
		Game.Run ("press botonReanudar");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Game.Shown ("pauseCanvas"));
		GamePlayController first = GamePlayController.instance;
		Game.Run ("press botonPause", "press botonReiniciarNivel", "wait 0.02");
		// A restart builds a new GamePlayController in the same scene.
		Assert.NotSame (first, GamePlayController.instance);
		Assert.Equal ("NivelDebug", Application.loadedLevelName);
		Game.Run ("press botonPause", "press botonVolverAMenu", "wait 0.02");
		Assert.Equal ("Menu", Application.loadedLevelName);
		// Leaving to the menu from pause restores the time scale to 1.
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void LevelOneShowsTheTutorialAndIsWonByTappingWhatShowLists () {
		Level.Start (1);
		Host.Wait (1.1f);
		Assert.Equal (0f, Time.timeScale);
		Assert.True (Game.Shown ("animationTutoControl"));
		Game.Press ("botonPlayTutorial");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Game.Shown ("animationTutoControl"));
		// Plays until the win or the lose menu shows.
		while (!Game.Shown ("menuGanador") && !Game.Shown ("MenuPerdedor")) {
			// Every line from Host.Show that starts with "object " and has no " Bomba " field is
			// tapped at its fields 3 and 4. Only points whose field 4 lies between 0 and 800 are
			// tapped.
			foreach (string line in Host.Show ().Split ('\n').Where (l => l.StartsWith ("object ") && !l.Contains (" Bomba "))) {
				string[] words = line.Split (' ');
				if (float.Parse (words [4]) > 0 && float.Parse (words [4]) < 800) {
					Game.Run ("tap " + words [3] + " " + words [4]);
				}
			}
			Host.Wait (0.1f);
		}
		Assert.True (Game.Shown ("menuGanador"));
		int score = int.Parse (Game.TextOf ("textoGanador").Split (':') [1]);
		Assert.True (score > 3000);
		Assert.Equal ("Nivel completado\nPuntuacion: " + score, Game.TextOf ("textoGanador"));
		Assert.Equal (0f, Time.timeScale);
		Host.Wait (3);
		Assert.Equal ("2", Game.TextOf ("numMonedasGanadas"));
		// The second star is opaque only above 3000 * 2 / 1.75 ≈ 3428.57. For example, 3500 lights
		// it and 3200 does not.
		Assert.Equal (score > 3000 * 2 / 1.75f ? 1f : 0f, Game.Find ("Estrella2").GetComponent<Image> ().color.a);
		Game.Run ("press botonPasarNivel", "wait 0.02");
		Assert.Equal ("MenuNiveles", Application.loadedLevelName);
		// Saved reboots on the same file: the score goes to index 0, level 2 (index 1) opens, and
		// 2 coins are kept.
		GameController saved = Game.Saved ();
		Assert.Equal (score, saved.highScoreOfLevels [0]);
		Assert.True (saved.levels [1]);
		Assert.Equal (2, saved.coins);
	}

	[Fact]
	public void TimeOutWithoutThePassMarkOrNoLivesLeftLoses () {
		Level.Start (12);
		// With no taps, level 12 ends at about 22.5 s with score 0 and the next level, index 12,
		// stays locked.
		Host.Wait (22.5f);
		Assert.True (Game.Shown ("MenuPerdedor"));
		Assert.Equal ("Has perdido\nPuntuacion: 0", Game.TextOf ("textoPerdedor"));
		Assert.False (Game.Saved ().levels [12]);

		Level.Start (7, Game.folder);
		// Three layer 9 taps take all three lives. Within 0.04 s the lose menu shows, time is
		// frozen, no layer 8 targets remain and pause cannot be pressed.
		for (int lives = 3; lives > 0; lives--) {
			Assert.True (Level.Tap (Level.Next (9)));
		}
		Host.Wait (0.04f);
		Assert.True (Game.Shown ("MenuPerdedor"));
		Assert.Equal (0f, Time.timeScale);
		Assert.Empty (Level.Targets (8));
		Assert.False (Host.Press ("botonPause"));

		// In slow motion two clicked bombs can take the last life and one more in one physics step.
		Level.Start (7, Game.folder);
		Assert.True (Level.Tap (Level.Next (9)));
		Assert.True (Level.Tap (Level.Next (9)));
		GameObject[] bombs = Level.Targets (9);
		// Waits up to 5000 frames of 0.02 s for two layer 9 targets at once. It then slows time
		// and clicks both while one life is left.
		for (int frame = 0; frame < 5000 && bombs.Length < 2; frame++) {
			Host.Wait (0.02f);
			bombs = Level.Targets (9);
		}
		Game.Press ("buttonRalentizarTiempo");
		Assert.True (Level.Tap (bombs [0], "click"));
		Assert.True (Level.Tap (bombs [1], "click"));
		Host.Wait (0.2f);
		Assert.True (Game.Shown ("MenuPerdedor"));
	}
}
