/*
 * Connects the game to Google Play Games. One persistent instance is kept across scenes; it
 * activates the Play Games platform in Start and tries to sign in two seconds later. Each level's
 * best score maps to a leaderboard by its position in RankingsOrden, and achievements map by
 * position in LogrosGoogle. Opening the leaderboard or achievements screen needs a signed-in user;
 * otherwise the call only starts a sign-in attempt, and a failed attempt shows a localized message
 * through LogrosControler and IdiomController. Before the leaderboard screen opens, every positive
 * high score held by GameController is reported again.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class LeaderBoardController : MonoBehaviour {

	/// <summary>
	/// Assigned in Awake by the first copy; later copies destroy themselves, so this one keeps the
	/// sign-in coroutine.
	/// </summary>
	public static LeaderBoardController instance;

	/// <summary>
	/// Position is level minus one: index 0 is the level 1 board and index 99 the level 100 board,
	/// and both ReportScore and checkIfPublishScore rely on that order. The identifiers below are
	/// declared in no particular order, so only the order in this list matters. Because the array
	/// is public on a MonoBehaviour, Unity serializes it, and values saved in the scene or prefab
	/// replace this initializer.
	/// </summary>
	public string[] RankingsOrden = {
	    leaderboard_level_1_score,
		leaderboard_level_2_score,
		leaderboard_nivel_3_puntuacin,
		leaderboard_nivel_4_puntuacin,
		leaderboard_nivel_5_puntuacin,
		leaderboard_nivel_6_puntuacion,
		leaderboard_nivel_7_puntuacion,
		leaderboard_nivel_8_puntuacion,
		leaderboard_nivel_9_puntuacion,
		leaderboard_nivel_10_puntuacion, 
		leaderboard_nivel_11_puntuacion, 
		leaderboard_nivel_12_puntuacion, 
		leaderboard_nivel_13_puntuacion, 
		leaderboard_nivel_14_puntuacion,  
		leaderboard_nivel_15_puntuacion,
		leaderboard_nivel_16_puntuacion,
		leaderboard_nivel_17_puntuacion,
		leaderboard_nivel_18_puntuacion,
		leaderboard_nivel_19_puntuacion,
		leaderboard_nivel_20_puntuacion,
		leaderboard_nivel_21_puntuacion,
		leaderboard_nivel_22_puntuacion,
		leaderboard_nivel_23_puntuacion,
		leaderboard_nivel_24_puntuacion,
		leaderboard_nivel_25_puntuacion,
		leaderboard_nivel_26_puntuacion,
		leaderboard_nivel_27_puntuacion,
		leaderboard_nivel_28_puntuacion,
		leaderboard_nivel_29_puntuacion,
		leaderboard_nivel_30_puntuacion,
		leaderboard_nivel_31_puntuacion,
		leaderboard_nivel_32_puntuacion,
		leaderboard_nivel_33_puntuacion,
		leaderboard_nivel_34_puntuacion,
		leaderboard_nivel_35_puntuacion,
		leaderboard_nivel_36_puntuacion,
		leaderboard_nivel_37_puntuacion,
		leaderboard_nivel_38_puntuacion,
		leaderboard_nivel_39_puntuacion,
		leaderboard_nivel_40_puntuacion,
		leaderboard_nivel_41_puntuacion,
		leaderboard_nivel_42_puntuacion,
		leaderboard_nivel_43_puntuacion,
		leaderboard_nivel_44_puntuacion,
		leaderboard_nivel_45_puntuacion,
		leaderboard_nivel_46_puntuacion,
		leaderboard_nivel_47_puntuacion,
		leaderboard_nivel_48_puntuacion,
		leaderboard_nivel_49_puntuacion,
		leaderboard_nivel_50_puntuacion,
		leaderboard_nivel_51_puntuacin,
		leaderboard_nivel_52_puntuacin,
		leaderboard_nivel_53_puntuacin,
		leaderboard_nivel_54_puntuacin,
		leaderboard_nivel_55_puntuacin,
		leaderboard_nivel_56_puntuacin,
		leaderboard_nivel_57_puntuacin,
		leaderboard_nivel_58_puntuacin,
		leaderboard_nivel_59_puntuacin,
		leaderboard_nivel_60_puntuacin,
		leaderboard_nivel_61_puntuacin,
		leaderboard_nivel_62_puntuacin,
		leaderboard_nivel_63_puntuacin,
		leaderboard_nivel_64_puntuacin,
		leaderboard_nivel_65_puntuacin,
		leaderboard_nivel_66_puntuacin,
		leaderboard_nivel_67_puntuacin,
		leaderboard_nivel_68_puntuacin,
		leaderboard_nivel_69_puntuacin,
		leaderboard_nivel_70_puntuacin,
		leaderboard_nivel_71_puntuacin,
		leaderboard_nivel_72_puntuacin,
		leaderboard_nivel_73_puntuacin,
		leaderboard_nivel_74_puntuacin,
		leaderboard_nivel_75_puntuacin,
		leaderboard_nivel_76_puntuacin,
		leaderboard_nivel_77_puntuacin,
		leaderboard_nivel_78_puntuacin,
		leaderboard_nivel_79_puntuacin,
		leaderboard_nivel_80_puntuacin,
		leaderboard_nivel_81_puntuacin,
		leaderboard_nivel_82_puntuacin,
		leaderboard_nivel_83_puntuacin,
		leaderboard_nivel_84_puntuacin,
		leaderboard_nivel_85_puntuacin,
		leaderboard_nivel_86_puntuacin,
		leaderboard_nivel_87_puntuacin,
		leaderboard_nivel_88_puntuacin,
		leaderboard_nivel_89_puntuacin,
		leaderboard_nivel_90_puntuacin,
		leaderboard_nivel_91_puntuacin,
		leaderboard_nivel_92_puntuacin,
		leaderboard_nivel_93_puntuacin,
		leaderboard_nivel_94_puntuacin,
		leaderboard_nivel_95_puntuacin,
		leaderboard_nivel_96_puntuacin,
		leaderboard_nivel_97_puntuacin,
		leaderboard_nivel_98_puntuacin,
		leaderboard_nivel_99_puntuacin,
		leaderboard_nivel_100_puntuacin};

	/// <summary>
	/// Addressed by index in UnlockAchivements: 0 first play, 1 game completed, 2 half completed, 3
	/// all achievements, 4 voted. Reordering changes which achievement an index unlocks, and the
	/// same serialization rule as RankingsOrden applies.
	/// </summary>
	public string[] LogrosGoogle = {achievement_first_time_to_play,
		achievement_completed_the_game, achievement_completed_half_of_the_game,
		achievement_completed_all_achievements, achievement_voted_the_game};

	/// <summary>
	/// Service-side identifiers for leaderboards and achievements, referenced by name from the two
	/// arrays above; being const, they are fixed at compile time and shared by every instance.
	/// </summary>
	public const string leaderboard_nivel_98_puntuacin = "CgkI_rzH96oXEAIQZw";
	public const string leaderboard_nivel_97_puntuacin = "CgkI_rzH96oXEAIQZg";
	public const string leaderboard_nivel_35_puntuacion = "CgkI_rzH96oXEAIQKA";
	public const string achievement_voted_the_game = "CgkI_rzH96oXEAIQIw";
	public const string leaderboard_nivel_96_puntuacin = "CgkI_rzH96oXEAIQZQ";
	public const string leaderboard_nivel_83_puntuacin = "CgkI_rzH96oXEAIQWA";
	public const string leaderboard_nivel_95_puntuacin = "CgkI_rzH96oXEAIQZA";
	public const string leaderboard_nivel_82_puntuacin = "CgkI_rzH96oXEAIQVw";
	public const string leaderboard_nivel_94_puntuacin = "CgkI_rzH96oXEAIQYw";
	public const string leaderboard_nivel_81_puntuacin = "CgkI_rzH96oXEAIQVg";
	public const string leaderboard_nivel_93_puntuacin = "CgkI_rzH96oXEAIQYg";
	public const string leaderboard_nivel_48_puntuacion = "CgkI_rzH96oXEAIQNQ";
	public const string leaderboard_nivel_26_puntuacion = "CgkI_rzH96oXEAIQGg";
	public const string leaderboard_nivel_80_puntuacin = "CgkI_rzH96oXEAIQVQ";
	public const string leaderboard_level_2_score = "CgkI_rzH96oXEAIQAg";
	public const string leaderboard_nivel_30_puntuacion = "CgkI_rzH96oXEAIQHg";
	public const string achievement_first_time_to_play = "CgkI_rzH96oXEAIQHw";
	public const string leaderboard_nivel_39_puntuacion = "CgkI_rzH96oXEAIQLA";
	public const string leaderboard_nivel_69_puntuacin = "CgkI_rzH96oXEAIQSg";
	public const string leaderboard_nivel_43_puntuacion = "CgkI_rzH96oXEAIQMA";
	public const string leaderboard_nivel_21_puntuacion = "CgkI_rzH96oXEAIQFQ";
	public const string leaderboard_nivel_6_puntuacion = "CgkI_rzH96oXEAIQBg";
	public const string leaderboard_nivel_10_puntuacion = "CgkI_rzH96oXEAIQCg";
	public const string leaderboard_nivel_61_puntuacin = "CgkI_rzH96oXEAIQQg";
	public const string leaderboard_nivel_19_puntuacion = "CgkI_rzH96oXEAIQEw";
	public const string leaderboard_nivel_88_puntuacin = "CgkI_rzH96oXEAIQXQ";
	public const string leaderboard_nivel_87_puntuacin = "CgkI_rzH96oXEAIQXA";
	public const string leaderboard_nivel_99_puntuacin = "CgkI_rzH96oXEAIQaA";
	public const string leaderboard_nivel_34_puntuacion = "CgkI_rzH96oXEAIQJw";
	public const string leaderboard_nivel_12_puntuacion = "CgkI_rzH96oXEAIQDA";
	public const string leaderboard_nivel_86_puntuacin = "CgkI_rzH96oXEAIQWw";
	public const string leaderboard_nivel_73_puntuacin = "CgkI_rzH96oXEAIQTg";
	public const string leaderboard_nivel_85_puntuacin = "CgkI_rzH96oXEAIQWg";
	public const string leaderboard_nivel_72_puntuacin = "CgkI_rzH96oXEAIQTQ";
	public const string leaderboard_nivel_84_puntuacin = "CgkI_rzH96oXEAIQWQ";
	public const string leaderboard_nivel_71_puntuacin = "CgkI_rzH96oXEAIQTA";
	public const string leaderboard_nivel_47_puntuacion = "CgkI_rzH96oXEAIQNA";
	public const string leaderboard_nivel_25_puntuacion = "CgkI_rzH96oXEAIQGQ";
	public const string leaderboard_nivel_70_puntuacin = "CgkI_rzH96oXEAIQSw";
	public const string leaderboard_nivel_92_puntuacin = "CgkI_rzH96oXEAIQYQ";
	public const string leaderboard_nivel_38_puntuacion = "CgkI_rzH96oXEAIQKw";
	public const string leaderboard_nivel_16_puntuacion = "CgkI_rzH96oXEAIQEA";
	public const string leaderboard_nivel_100_puntuacin = "CgkI_rzH96oXEAIQaQ";
	public const string leaderboard_nivel_42_puntuacion = "CgkI_rzH96oXEAIQLw";
	public const string leaderboard_nivel_20_puntuacion = "CgkI_rzH96oXEAIQFA";
	public const string leaderboard_nivel_17_puntuacion = "CgkI_rzH96oXEAIQEQ";
	public const string leaderboard_nivel_79_puntuacin = "CgkI_rzH96oXEAIQVA";
	public const string leaderboard_nivel_78_puntuacin = "CgkI_rzH96oXEAIQUw";
	public const string leaderboard_nivel_77_puntuacin = "CgkI_rzH96oXEAIQUg";
	public const string leaderboard_nivel_33_puntuacion = "CgkI_rzH96oXEAIQJg";
	public const string leaderboard_nivel_11_puntuacion = "CgkI_rzH96oXEAIQCw";
	public const string leaderboard_nivel_76_puntuacin = "CgkI_rzH96oXEAIQUQ";
	public const string leaderboard_nivel_63_puntuacin = "CgkI_rzH96oXEAIQRA";
	public const string leaderboard_nivel_75_puntuacin = "CgkI_rzH96oXEAIQUA";
	public const string leaderboard_nivel_62_puntuacin = "CgkI_rzH96oXEAIQQw";
	public const string leaderboard_nivel_74_puntuacin = "CgkI_rzH96oXEAIQTw";
	public const string achievement_completed_all_achievements = "CgkI_rzH96oXEAIQIg";
	public const string leaderboard_nivel_18_puntuacion = "CgkI_rzH96oXEAIQEg";
	public const string leaderboard_nivel_46_puntuacion = "CgkI_rzH96oXEAIQMw";
	public const string leaderboard_nivel_24_puntuacion = "CgkI_rzH96oXEAIQGA";
	public const string leaderboard_nivel_9_puntuacion = "CgkI_rzH96oXEAIQCQ";
	public const string leaderboard_nivel_5_puntuacin = "CgkI_rzH96oXEAIQBQ";
	public const string leaderboard_nivel_50_puntuacion = "CgkI_rzH96oXEAIQNw";
	public const string leaderboard_nivel_4_puntuacin = "CgkI_rzH96oXEAIQBA";
	public const string leaderboard_nivel_13_puntuacion = "CgkI_rzH96oXEAIQDQ";
	public const string leaderboard_nivel_3_puntuacin = "CgkI_rzH96oXEAIQAw";
	public const string leaderboard_nivel_37_puntuacion = "CgkI_rzH96oXEAIQKg";
	public const string leaderboard_nivel_15_puntuacion = "CgkI_rzH96oXEAIQDw";
	public const string leaderboard_nivel_89_puntuacin = "CgkI_rzH96oXEAIQXg";
	public const string leaderboard_nivel_41_puntuacion = "CgkI_rzH96oXEAIQLg";
	public const string leaderboard_level_1_score = "CgkI_rzH96oXEAIQAQ";
	public const string leaderboard_nivel_54_puntuacin = "CgkI_rzH96oXEAIQOw";
	public const string leaderboard_nivel_28_puntuacion = "CgkI_rzH96oXEAIQHA";
	public const string leaderboard_nivel_68_puntuacin = "CgkI_rzH96oXEAIQSQ";
	public const string leaderboard_nivel_67_puntuacin = "CgkI_rzH96oXEAIQSA";
	public const string leaderboard_nivel_32_puntuacion = "CgkI_rzH96oXEAIQJQ";
	public const string leaderboard_nivel_29_puntuacion = "CgkI_rzH96oXEAIQHQ";
	public const string leaderboard_nivel_66_puntuacin = "CgkI_rzH96oXEAIQRw";
	public const string achievement_completed_half_of_the_game = "CgkI_rzH96oXEAIQIQ";
	public const string leaderboard_nivel_53_puntuacin = "CgkI_rzH96oXEAIQOg";
	public const string leaderboard_nivel_65_puntuacin = "CgkI_rzH96oXEAIQRg";
	public const string leaderboard_nivel_52_puntuacin = "CgkI_rzH96oXEAIQOQ";
	public const string leaderboard_nivel_64_puntuacin = "CgkI_rzH96oXEAIQRQ";
	public const string leaderboard_nivel_51_puntuacin = "CgkI_rzH96oXEAIQOA";
	public const string leaderboard_nivel_45_puntuacion = "CgkI_rzH96oXEAIQMg";
	public const string leaderboard_nivel_23_puntuacion = "CgkI_rzH96oXEAIQFw";
	public const string leaderboard_nivel_8_puntuacion = "CgkI_rzH96oXEAIQCA";
	public const string leaderboard_nivel_36_puntuacion = "CgkI_rzH96oXEAIQKQ";
	public const string leaderboard_nivel_14_puntuacion = "CgkI_rzH96oXEAIQDg";
	public const string leaderboard_nivel_40_puntuacion = "CgkI_rzH96oXEAIQLQ";
	public const string leaderboard_nivel_60_puntuacin = "CgkI_rzH96oXEAIQQQ";
	public const string leaderboard_nivel_91_puntuacin = "CgkI_rzH96oXEAIQYA";
	public const string leaderboard_nivel_59_puntuacin = "CgkI_rzH96oXEAIQQA";
	public const string leaderboard_nivel_49_puntuacion = "CgkI_rzH96oXEAIQNg";
	public const string leaderboard_nivel_27_puntuacion = "CgkI_rzH96oXEAIQGw";
	public const string leaderboard_nivel_90_puntuacin = "CgkI_rzH96oXEAIQXw";
	public const string leaderboard_nivel_58_puntuacin = "CgkI_rzH96oXEAIQPw";
	public const string leaderboard_nivel_57_puntuacin = "CgkI_rzH96oXEAIQPg";
	public const string leaderboard_nivel_31_puntuacion = "CgkI_rzH96oXEAIQJA";
	public const string leaderboard_nivel_56_puntuacin = "CgkI_rzH96oXEAIQPQ";
	public const string leaderboard_nivel_55_puntuacin = "CgkI_rzH96oXEAIQPA";
	public const string achievement_completed_the_game = "CgkI_rzH96oXEAIQIA";
	public const string leaderboard_nivel_44_puntuacion = "CgkI_rzH96oXEAIQMQ";
	public const string leaderboard_nivel_22_puntuacion = "CgkI_rzH96oXEAIQFg";
	public const string leaderboard_nivel_7_puntuacion = "CgkI_rzH96oXEAIQBw";

	void Awake() {
		// Settles the singleton as soon as the component loads.
		MakeSingleton ();
	}

	void OnLevelWasLoaded() {
		if (Application.loadedLevelName == "MenuNiveles") {
		}
		if (Application.loadedLevelName == "Menu") {
		}
	}

	// Use this for initialization
	void Start () {

		// Makes Play Games the active Social platform, so the later Social.localUser,
		// Social.ReportScore and Social.ReportProgress calls go through it; it must run before the
		// sign-in coroutine fires.
		GooglePlayGames.PlayGamesPlatform.Activate();

		StartCoroutine (conexion ());
	}

	IEnumerator conexion() {
		// WaitForSeconds uses scaled time, so the two-second delay stretches if Time.timeScale is
		// lowered, and sign-in never starts while it is 0. The coroutine also stops if this
		// GameObject is destroyed or deactivated before it finishes.
		yield return new WaitForSeconds (2f);
		logInGooglePlayGames ();
	}
	
	// Update is called once per frame
	void Update () {

	}

	void MakeSingleton() {
		// Same persistence scheme as IdiomController: the surviving instance lives for the rest of
		// the run and any later copy removes its GameObject.
		if (instance != null) {
			Destroy (gameObject);
		} else {
			instance = this;
			DontDestroyOnLoad (gameObject);
		}		
	}

	public void openLeaderBoards() {
		// When signed in, all stored high scores are sent first, then the leaderboard UI opens.
		// Otherwise only a sign-in attempt is made and no UI opens, so the player must trigger it
		// again after signing in.
		if (Social.localUser.authenticated) {
            checkIfPublishScore();
            GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI ();
		} else {
			logInGooglePlayGames ();
		}
	}

	public void openAchivements() {
		// Same rule as openLeaderBoards: a call made while signed out only starts sign-in and
		// opens nothing.
		if (Social.localUser.authenticated) {
			GooglePlayGames.PlayGamesPlatform.Instance.ShowAchievementsUI ();
		} else {
			logInGooglePlayGames ();
		}
	}
	
	public void logInGooglePlayGames() {
		// Does nothing when already signed in, so repeated calls do not authenticate again.
		if (Social.localUser.authenticated) {
		} else {
			Social.localUser.Authenticate((bool success) => {
				if(success)
				{
				}
				else
				{	
					// Failure shows the localized failedtologin text through LogrosControler, with
					// an empty second argument. Both LogrosControler.instance and
					// IdiomController.instance must exist when this callback runs.
					LogrosControler.instance.notification(IdiomController.instance.failedtologin(), string.Empty);
				}
			});
		}
	}

	void ReportScore(int score, int level) {
            // level is the zero-based index into RankingsOrden, so level 4 reports to the level 5
            // board. Nothing here checks sign-in, so callers check first, and the success flag is
            // not used.
            Social.ReportScore(score, RankingsOrden[level], (bool success) => {
        });
	}

	void UnlockAchivements(int index) {
        if (Social.localUser.authenticated) {
			// A progress of 100.0 marks the achievement fully unlocked in one call; for example,
			// index 1 unlocks achievement_completed_the_game. Nothing is reported when signed out.
			Social.ReportProgress (LogrosGoogle[index], 100.0, (bool success) => {
			if(success)
				{
				}
			});
		}
	}

    void checkIfPublishScore()
    {
        if (Social.localUser.authenticated)
        {
            // Loops over all 100 leaderboard positions, so
            // GameController.instance.highScoreOfLevels must have at least that many entries or
            // indexing throws.
            for (int i = 0; i < RankingsOrden.Length; i++)
            {
                // Only scores above zero are sent, so levels with a best of 0 or less are skipped.
                // A best of 1200 at index 4 is sent as 1200 to the level 5 board. Scores are sent
                // again on every call, even if unchanged.
                if (GameController.instance.highScoreOfLevels[i] > 0)
                {
                    ReportScore(GameController.instance.highScoreOfLevels[i], i);
                }
            }
        }
    }

}
