// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no ad network is reached; an
// ad is ready once initialized, and showing one prints a line and reports the result at once.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult {
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions {

		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement {

		static bool initialized;

		/// <summary>
		/// What the next ads report; Finished unless a test sets another.
		/// </summary>
		public static ShowResult result = ShowResult.Finished;

		public static void Initialize (string gameId, bool testMode) {
			initialized = true;
		}

		public static bool IsReady () {
			return initialized;
		}

		public static void Show (string placementId, ShowOptions options) {
			Console.WriteLine ("[ads] an ad is shown: " + result);
			if (options != null && options.resultCallback != null) {
				options.resultCallback (result);
			}
		}
	}
}
