/*
 * Tests for the bosses. They check where a boss moves, its hit flash and changed sprite, the win
 * after a boss dies, and the turn-by-turn order of bosses on level 100.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BossTests {

	[Fact]
	public void BossLosesALifeATapKeepsInItsBoundsAndItsDeathWinsWithScoreTimesTime () {
		Level.Start (10);
		GameObject boss = Level.Next (10, "JefeGalleta");
		SpriteRenderer sprite = boss.GetComponent<SpriteRenderer> ();
		// The sideways jitter adds up in speed, so a fast boss can run some units past the ±8 where
		// it is pushed back.
		for (int frame = 0; frame < 200; frame++) {
			// This loop runs 200 waits of 0.02 seconds, about 4 seconds of movement, with both
			// axes checked after each one.
			Host.Wait (0.02f);
			Assert.InRange (boss.transform.position.x, -14, 14);
			Assert.InRange (boss.transform.position.y, -11, 11);
		}
		for (int taps = 1; taps <= 4; taps++) {
			Assert.True (Level.Tap (boss));
		}
		// After four hits, the boss sprite is tinted and swapped. It goes back to white within
		// 0.35 seconds.
		Assert.Equal (new Color (1, 0.5f, 0.5f, 1), sprite.color);
		Assert.Equal ("JefeGalleta2", sprite.sprite.name);
		Host.Wait (0.35f);
		Assert.Equal (new Color (1, 1, 1, 1), sprite.color);
		Assert.Equal (16, Level.Kill (boss));
		Assert.True (boss.transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled);
		int score = Level.Score ();
		// A tap on a dead boss still registers, but the score must stay the same.
		Assert.True (Level.Tap (boss));
		Assert.Equal (score, Level.Score ());
		Host.Wait (5.2f);
		Assert.True (Game.Shown ("menuGanador"));
		Assert.False (Host.Press ("botonPause"));
		GameController saved = Game.Saved ();
		// The score for level 10 is read at index 9, while the completed flag is read at index 10.
		Assert.Equal (2000 * 60, saved.highScoreOfLevels [9]);
		Assert.True (saved.levels [10]);
	}

	[Fact]
	public void BossKilledInTheLastSecondsWinsOnceWhenTheTimeRunsOut () {
		// The boss can stay beside the portrait screen through the last seconds; then the level
		// is played again.
		bool killed = false;
		for (int tries = 0; tries < 5 && !killed; tries++) {
			Level.Start (10);
			GameObject boss = Level.Next (10, "JefeGalleta");
			// With 19 taps the boss stays alive. The test then waits until the timer shows 2
			// before landing the last hit.
			for (int taps = 1; taps < 20; taps++) {
				Assert.True (Level.Tap (boss));
			}
			while (Game.TextOf ("tiempoText") != "2") {
				Host.Wait (0.02f);
			}
			killed = Level.Tap (boss);
		}
		Assert.True (killed);
		Host.Wait (7.5f);
		Assert.True (Game.Shown ("menuGanador"));
		// A single win is expected, so the test checks for exactly 20 coins.
		Assert.Equal (20, Game.Saved ().coins);
	}

	[Fact]
	public void LevelHundredBringsEveryBossInTurnAndTheLastOneWins () {
		Level.Start (100);
		string[] order = { "JefeGalleta", "JefeCaramelo", "JefeTarrina", "JefeBatido", "JefeTarta", "JefeMagdalena", "JefeTortitas", "JefeDonut", "JefePolo", "JefePiruleta" };
		foreach (string tag in order) {
			GameObject boss = Level.Next (10, tag);
			// When this boss arrives, there must be a bomb within one unit of its height.
			if (tag == "JefeMagdalena") {
				Vector3 at = boss.transform.position;
				Assert.Contains (Object.FindObjectsOfType<GameObject> (), o => o.tag == "Bomba" && System.Math.Abs (o.transform.position.y - at.y) < 1);
			}
			Level.Kill (boss);
			if (tag == "JefeDonut") {
				// The donut boss hides its sprite once killed. Both of its pieces then have to be
				// killed before the next boss comes in.
				Assert.False (boss.GetComponent<SpriteRenderer> ().enabled);
				Level.Kill (Level.Next (10, "TrozoDonut"));
				Level.Kill (Level.Next (10, "TrozoDonut"));
			}
			if (tag == "JefeTarrina") {
				// This boss stays in place with a different sprite after it is killed.
				Assert.Equal ("JefeTarrinaPegote", boss.GetComponent<SpriteRenderer> ().sprite.name);
			}
		}
		Host.Wait (6);
		Assert.True (Game.Shown ("menuGanador"));
		// Level 100 stores its high score at index 99.
		Assert.True (Game.Saved ().highScoreOfLevels [99] > 0);
	}
}
