/*
 * Drives the share, rating, video, ad and leaderboard buttons. Outcomes are set through static
 * fields that Game.Boot resets to success, and Game.Printed captures what the buttons print.
 */
using System;
using GooglePlayGames;
using Soomla.Profile;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class ServiceTests {

	[Fact]
	public void FirstShareEarnsTheAchievementLaterOnesCoinsAndTooSoonWaits () {
		Game.ToMenu ();
		// The first Facebook share prints the status and a logout, shows the achievement notice
		// after 0.1 s and sets achievement 1. It then saves 1000 coins after about 1.1 s.
		string printed = Game.Printed (() => Game.Press ("botonFacebook"));
		Assert.Contains ("FACEBOOK status: " + IdiomController.instance.publishon (), printed);
		Assert.Contains ("logged out of FACEBOOK", printed);
		Host.Wait (0.1f);
		Assert.Equal ("Logro \" Comparte el juego en Facebook \" completado", Game.TextOf ("textoLogroDesc"));
		Assert.True (Game.Data.archievements [1]);
		Host.Wait (1.1f);
		Assert.Equal (1000, Game.Saved ().coins);

		Game.ToMenu (Game.folder);
		Game.Press ("botonFacebook");
		// A second share within a day is refused. Setting the last post three days back allows it
		// and adds 300 (1000 to 1300).
		Assert.Equal ("Espera 24 horas", Game.TextOf ("textoLogroDesc"));
		Game.Data.DateTimeForPostingOnFacebook = DateTime.Now.AddDays (-3);
		Game.Press ("botonFacebook");
		Assert.Equal (1300, Game.Saved ().coins);

		Game.ToMenu (Game.folder);
		// The first Twitter share sets achievement 0 and adds 1000 (1300 to 2300).
		Game.Press ("botonTwitter");
		Host.Wait (1.2f);
		Assert.True (Game.Data.archievements [0]);
		Assert.Equal (2300, Game.Saved ().coins);
	}

	[Fact]
	public void FailedOrCancelledLoginAndPostShowANoticeAndEarnNothing () {
		Game.ToMenu ();
		// Failed or cancelled logins only show a notice. Failed or cancelled posts leave both post
		// dates at default with no achievement and no coins.
		SoomlaProfile.loginOutcome = Outcome.Failed;
		Game.Press ("botonTwitter");
		Assert.Equal ("Login Failed", Game.TextOf ("textoLogroDesc"));
		SoomlaProfile.loginOutcome = Outcome.Cancelled;
		Game.Press ("botonTwitter");
		Assert.Equal ("Login Canceled", Game.TextOf ("textoLogroDesc"));
		SoomlaProfile.loginOutcome = Outcome.Done;
		SoomlaProfile.postOutcome = Outcome.Failed;
		Game.Press ("botonTwitter");
		SoomlaProfile.postOutcome = Outcome.Cancelled;
		Game.Press ("botonFacebook");
		Host.Wait (1.2f);
		Assert.Equal (new DateTime (), Game.Data.DateTimeForPostingOnTwitter);
		Assert.Equal (new DateTime (), Game.Data.DateTimeForPostingOnFacebook);
		Assert.False (Game.Data.archievements [0] || Game.Data.archievements [1]);
		Assert.Equal (0, Game.Data.coins);
	}

	[Fact]
	public void ThumbOpensTheRatingPage () {
		Game.ToMenu ();
		Assert.Contains ("rating page", Game.Printed (() => Game.Press ("botonPulgar")));
	}

	[Fact]
	public void RewardedVideoGivesCoinsOnceADay () {
		Game.ToMenu ();
		Game.Run ("press botonTienda");
		// A finished video adds 500 coins and saves them. After a reboot a second video the same
		// day is refused and the coins stay at 500.
		string printed = Game.Printed (() => Game.Press ("BotonVerVideo"));
		Assert.Contains ("an ad is shown", printed);
		Assert.Equal ("500", Game.TextOf ("totalMonedas"));
		Assert.Equal ("Gracias por ver el video, has ganado 500 monedas", Game.TextOf ("textoLogroDesc"));
		Assert.Equal (500, Game.Saved ().coins);

		Game.ToMenu (Game.folder);
		Game.Run ("press botonTienda", "press BotonVerVideo");
		Assert.Equal ("Espera 24 horas", Game.TextOf ("textoLogroDesc"));
		Assert.Equal (500, Game.Data.coins);
	}

	[Fact]
	public void SkippedVideoGivesNothing () {
		Game.ToMenu ();
		// A skipped video pays nothing and leaves the video date at default.
		Advertisement.result = ShowResult.Skipped;
		Game.Run ("press botonTienda", "press BotonVerVideo");
		Assert.Equal (0, Game.Data.coins);
		Assert.Equal (new DateTime (), Game.Data.DateTimeForWatchVideoRewarded);
	}

	[Fact]
	public void SixthLevelSelectVisitShowsAnAdOnTheWayBackThatGivesAPower () {
		Game.ToMenu ();
		// Of six level select round trips, only the sixth return prints an ad.
		for (int visit = 1; visit <= 6; visit++) {
			Game.Run ("press BotonPlay", "wait 0.1");
			Assert.Equal ("MenuNiveles", Application.loadedLevelName);
			string printed = Game.Printed (() => Game.Run ("press Atras", "wait 0.1"));
			Assert.Equal (visit == 6, printed.Contains ("an ad is shown"));
		}
		// The ad adds 5 uses to one power: 3 × 5 + 5 = 20.
		Assert.Equal (20, Game.Data.habilities [0] + Game.Data.habilities [1] + Game.Data.habilities [2]);
		Assert.Equal ("Has ganado 5 usos de un poder al azar", Game.TextOf ("textoLogroDesc"));
	}

	[Fact]
	public void LeaderboardsSignInAfterTwoSecondsAndPostEveryBestScore () {
		Game.ToMenu ();
		// Sign-in completes between 1.8 and 2.1 s after reaching the menu.
		Host.Wait (1.8f);
		Assert.False (Social.localUser.authenticated);
		Host.Wait (0.3f);
		Assert.True (Social.localUser.authenticated);
		Game.Data.highScoreOfLevels [0] = 4000;
		Game.Data.highScoreOfLevels [4] = 700;
		string printed = Game.Printed (() => Game.Press ("botonClasificaciones"));
		// Only the two scores that were set are posted, each under its level's leaderboard id.
		Assert.Equal (2, PlayGamesPlatform.Instance.bestScores.Count);
		Assert.Equal (4000, PlayGamesPlatform.Instance.bestScores [LeaderBoardController.leaderboard_level_1_score]);
		Assert.Equal (700, PlayGamesPlatform.Instance.bestScores [LeaderBoardController.leaderboard_nivel_5_puntuacin]);
		Assert.Contains ("leaderboards", printed);
	}

	[Fact]
	public void RefusedSignInShowsANoticeAndLeaderboardsStartASignIn () {
		Game.ToMenu ();
		// A refused sign-in shows a failure notice. Pressing leaderboards afterwards signs in
		// instead of opening them.
		PlayGamesPlatform.refuseSignIn = true;
		Host.Wait (2.1f);
		Assert.Equal (IdiomController.instance.failedtologin (), Game.TextOf ("textoLogroDesc"));
		PlayGamesPlatform.refuseSignIn = false;
		string printed = Game.Printed (() => Game.Press ("botonClasificaciones"));
		Assert.Contains ("sign-in done", printed);
		Assert.DoesNotContain ("leaderboards", printed);
		Assert.True (Social.localUser.authenticated);
	}
}
