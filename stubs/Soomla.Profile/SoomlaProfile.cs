// Stand-in for the Soomla Profile plug-in (Soomla.Profile): no social network is reached; a login,
// a status update and a logout succeed and fire their events at once, unless a test makes the
// login or the post fail or be cancelled, which fires the matching event instead.
using System;
using System.Collections.Generic;

namespace Soomla.Profile {

	public enum Provider {
		FACEBOOK,
		TWITTER
	}

	public enum SocialActionType {
		UPDATE_STATUS
	}

	/// <summary>
	/// What a login or a post comes to.
	/// </summary>
	public enum Outcome {
		Done,
		Failed,
		Cancelled
	}

	public class UserProfile {

		public Provider Provider;
	}

	public static class ProfileEvents {

		public static event Action<Provider, string, bool, string> OnLoginFailed;
		public static event Action<Provider, bool, string> OnLoginCancelled;
		public static event Action<UserProfile, bool, string> OnLoginFinished;
		public static event Action<Provider> OnLogoutFinished;
		public static event Action<Provider, string> OnLogoutFailed;
		public static event Action<Provider, SocialActionType, string> OnSocialActionFinished;
		public static event Action<Provider, SocialActionType, string, string> OnSocialActionFailed;
		public static event Action<Provider, SocialActionType, string> OnSocialActionCancelled;

		internal static void LoginFailed (Provider provider, string message, string payload) {
			OnLoginFailed?.Invoke (provider, message, false, payload);
		}

		internal static void LoginCancelled (Provider provider, string payload) {
			OnLoginCancelled?.Invoke (provider, false, payload);
		}

		internal static void LoginFinished (Provider provider, string payload) {
			OnLoginFinished?.Invoke (new UserProfile { Provider = provider }, false, payload);
		}

		internal static void LogoutFinished (Provider provider) {
			OnLogoutFinished?.Invoke (provider);
		}

		internal static void LogoutFailed (Provider provider, string message) {
			OnLogoutFailed?.Invoke (provider, message);
		}

		internal static void ActionFinished (Provider provider, SocialActionType action, string payload) {
			OnSocialActionFinished?.Invoke (provider, action, payload);
		}

		internal static void ActionFailed (Provider provider, SocialActionType action, string message, string payload) {
			OnSocialActionFailed?.Invoke (provider, action, message, payload);
		}

		internal static void ActionCancelled (Provider provider, SocialActionType action, string payload) {
			OnSocialActionCancelled?.Invoke (provider, action, payload);
		}
	}

	public static class SoomlaProfile {

		static bool initialized;
		static readonly HashSet<Provider> loggedIn = new HashSet<Provider> ();

		/// <summary>
		/// What the next logins and posts come to; Done unless a test sets another.
		/// </summary>
		public static Outcome loginOutcome, postOutcome;

		public static void Initialize () {
			initialized = true;
			loggedIn.Clear ();
		}

		public static bool IsLoggedIn (Provider provider) {
			return loggedIn.Contains (provider);
		}

		public static void Login (Provider provider, string payload, object reward) {
			if (!initialized || loginOutcome == Outcome.Failed) {
				ProfileEvents.LoginFailed (provider, initialized ? "login failed" : "not initialized", payload);
			} else if (loginOutcome == Outcome.Cancelled) {
				ProfileEvents.LoginCancelled (provider, payload);
			} else {
				loggedIn.Add (provider);
				Console.WriteLine ("[profile] logged in to " + provider);
				ProfileEvents.LoginFinished (provider, payload);
			}
		}

		public static void Logout (Provider provider) {
			if (loggedIn.Remove (provider)) {
				Console.WriteLine ("[profile] logged out of " + provider);
				ProfileEvents.LogoutFinished (provider);
			} else {
				ProfileEvents.LogoutFailed (provider, "not logged in");
			}
		}

		public static void UpdateStatus (Provider provider, string status, string payload, object reward, bool showConfirmation) {
			if (!loggedIn.Contains (provider) || postOutcome == Outcome.Failed) {
				ProfileEvents.ActionFailed (provider, SocialActionType.UPDATE_STATUS, "post failed", payload);
			} else if (postOutcome == Outcome.Cancelled) {
				ProfileEvents.ActionCancelled (provider, SocialActionType.UPDATE_STATUS, payload);
			} else {
				Console.WriteLine ("[profile] " + provider + " status: " + status);
				ProfileEvents.ActionFinished (provider, SocialActionType.UPDATE_STATUS, payload);
			}
		}

		public static void OpenAppRatingPage () {
			Console.WriteLine ("[profile] the store's rating page is opened");
		}
	}
}
