/*
 * Tests for achievements and wait notices. Each test sets up the menu or a level, changes the
 * saved data or plays the level, waits on the host clock, and then checks the banner text, the
 * coin counter and the saved copy of the data.
 */
using System;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class AchievementTests {

	[Fact]
	public void ReachingALevelShowsTheBannerCountsTheCoinsUpToTheTotalAndSaves () {
		Game.ToMenu ();
		Game.Data.levels [10] = true;
		Host.Wait (0.1f);
		Assert.Equal ("Logro \" Completa el nivel 10 \" completado", Game.TextOf ("textoLogroDesc"));
		Assert.Equal ("LogrosAparecer", Game.Find ("LogrosControler").GetComponent<Animator> ().state);
		// At 1.3 seconds in, the coin counter must not show 50 yet. At 3.8 seconds it must show 50
		// and the banner must be leaving.
		Host.Wait (1.2f);
		Assert.NotEqual ("50", Game.TextOf ("textoMonedas"));
		Host.Wait (2.5f);
		Assert.Equal ("50", Game.TextOf ("textoMonedas"));
		Assert.Equal ("LogrosDesaparecer", Game.Find ("LogrosControler").GetComponent<Animator> ().state);
		GameController saved = Game.Saved ();
		Assert.True (saved.archievements [2]);
		Assert.Equal (50, saved.coins);
	}

	[Fact]
	public void TwoAchievementsDueTogetherEachAddTheirOwnCoins () {
		Game.ToMenu ();
		Game.Data.levels [10] = Game.Data.levels [30] = true;
		// Both levels are flagged in the same frame. A total of 150 shows that each achievement
		// added its own coins rather than one reward being counted twice.
		Host.Wait (8);
		GameController saved = Game.Saved ();
		Assert.True (saved.archievements [2] && saved.archievements [3]);
		Assert.Equal (50 + 100, saved.coins);
	}

	[Fact]
	public void BossFeatIsEarnedOnTheWayBackFromTheLevel () {
		// Level 20 is played without losing lives, so the feat is checked only after the level has
		// been left through botonPasarNivel.
		Level.Start (20);
		Level.Kill (Level.Next (10, "JefeCaramelo"));
		Host.Wait (5.2f);
		Assert.Equal (3, GamePlayController.instance.Lifes ());
		Game.Run ("press botonPasarNivel", "wait 0.1");
		Assert.Equal ("Logro \" Derrota al jefe del nivel 20 sin perder vidas \" completado", Game.TextOf ("textoLogroDesc"));
		Host.Wait (4);
		GameController saved = Game.Saved ();
		Assert.True (saved.archievements [12]);
		Assert.Equal (40 + 550, saved.coins);
	}

	[Fact]
	public void GamesServiceAchievementsOpenForASignedInPlayerOrStartASignIn () {
		Game.ToMenu ();
		// For the first 2.1 seconds of the menu, sign-in is refused. After that, the first press
		// prints that sign-in finished, and only the second press lists the achievements.
		PlayGamesPlatform.refuseSignIn = true;
		Host.Wait (2.1f);
		PlayGamesPlatform.refuseSignIn = false;
		Assert.Contains ("sign-in done", Game.Printed (() => Game.Press ("openAchivements")));
		Assert.Contains ("achievements:", Game.Printed (() => Game.Press ("openAchivements")));
	}

	[Fact]
	public void WaitNoticesGiveHoursWithTheHoursLabel () {
		Game.LocalNoon ();
		Game.ToMenu ();
		// All three times are set to 21 hours before now. Every notice must then read 3 hours.
		DateTime lastAfternoon = DateTime.Now.AddDays (-1).AddHours (3);
		Game.Data.DateTimeForPostingOnFacebook = Game.Data.DateTimeForPostingOnTwitter = Game.Data.DateTimeForWatchVideoRewarded = lastAfternoon;
		Game.Press ("botonFacebook");
		Assert.Equal ("Espera 3 horas", Game.TextOf ("textoLogroDesc"));
		Game.Press ("botonTwitter");
		Assert.Equal ("Espera 3 horas", Game.TextOf ("textoLogroDesc"));
		Game.Run ("press botonTienda", "press BotonVerVideo");
		Assert.Equal ("Espera 3 horas", Game.TextOf ("textoLogroDesc"));
	}
}
