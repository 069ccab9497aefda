// Stand-in for the Google Play Games plug-in and Unity's Social API (GooglePlayGames,
// UnityEngine.SocialPlatforms, Social): no games service is reached; the local user signs in
// unless told to refuse, and the best score of each leaderboard and the achievements' progress
// are kept here and printed when their screens are opened.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms {

	public interface ILocalUser {

		bool authenticated { get; }

		void Authenticate (Action<bool> callback);
	}
}

namespace GooglePlayGames {

	public class PlayGamesPlatform {

		/// <summary>
		/// Set by Activate; Social's calls go to it.
		/// </summary>
		public static PlayGamesPlatform Instance { get; set; }

		/// <summary>
		/// When true, a sign-in is refused.
		/// </summary>
		public static bool refuseSignIn;

		public readonly LocalUser localUser = new LocalUser ();
		public readonly SortedDictionary<string, long> bestScores = new SortedDictionary<string, long> ();
		public readonly SortedDictionary<string, double> achievements = new SortedDictionary<string, double> ();

		public static PlayGamesPlatform Activate () {
			if (Instance == null) {
				Instance = new PlayGamesPlatform ();
			}
			return Instance;
		}

		public void ShowLeaderboardUI () {
			Console.WriteLine ("[play games] leaderboards:");
			foreach (KeyValuePair<string, long> score in bestScores) {
				Console.WriteLine ("  " + score.Key + " " + score.Value);
			}
		}

		public void ShowAchievementsUI () {
			Console.WriteLine ("[play games] achievements:");
			foreach (KeyValuePair<string, double> achievement in achievements) {
				Console.WriteLine ("  " + achievement.Key + " " + achievement.Value + "%");
			}
		}

		public class LocalUser : ILocalUser {

			public bool authenticated { get; private set; }

			public void Authenticate (Action<bool> callback) {
				authenticated = !refuseSignIn;
				Console.WriteLine ("[play games] sign-in " + (authenticated ? "done" : "refused"));
				callback (authenticated);
			}
		}
	}
}

namespace UnityEngine {

	public static class Social {

		public static ILocalUser localUser {
			get { return GooglePlayGames.PlayGamesPlatform.Instance.localUser; }
		}

		/// <summary>
		/// Keeps the leaderboard's best score; refused while the user is not signed in.
		/// </summary>
		public static void ReportScore (long score, string board, Action<bool> callback) {
			var platform = GooglePlayGames.PlayGamesPlatform.Instance;
			bool signedIn = platform.localUser.authenticated;
			if (signedIn && (!platform.bestScores.TryGetValue (board, out long best) || score > best)) {
				platform.bestScores [board] = score;
			}
			callback (signedIn);
		}

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			var platform = GooglePlayGames.PlayGamesPlatform.Instance;
			bool signedIn = platform.localUser.authenticated;
			if (signedIn) {
				platform.achievements [achievementID] = progress;
			}
			callback (signedIn);
		}
	}
}
