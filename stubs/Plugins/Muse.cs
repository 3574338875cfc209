// Stand-in of the sign-in platform SDK (muse). There is no platform here: doLogin signs in at once
// and hands a session key "<account>.<nonce>", the account coming from the environment variable
// MUSE_ACCOUNT (default "player"); a blank account fails with ERROR. When the key's lifetime
// (MUSE_SESSION_SECONDS, default 600) runs out, the platform asks the game for a new key through
// the session key updator. The web store (openInAppPurchaseWeb) is billing: it never awards.
using System;
using System.Threading;

namespace muse
{
	public enum CancelableResult { SUCCESS, USER_CANCEL, ERROR, FAILED, CANCELLED }

	public enum SimpleResult { SUCCESS, FAILURE, FAILED }

	public class Muse
	{
		public delegate void UpdateSessionKeyCallback(string newKey);
		public delegate void SessionKeyUpdator(UpdateSessionKeyCallback callback);
		public delegate void onCallbackListener(string name, string param);
		public delegate void onLogoutListener();
		public delegate void LoginCallback(CancelableResult status, string error);
		public delegate void LogoutCallback(SimpleResult status, string error);
		public delegate void MainThreadCallback();
		public delegate void GetAwardListener();

		static string sessionKey;
		static SessionKeyUpdator updator;
		static onLogoutListener logoutListener;
		static Timer sessionTimer;

		public static void initialize() { UnityEngine.Debug.Log("muse: initialize"); }
		public static void attachMenubar() {}
		public static void showMenubar() {}
		public static void hideMenubar() {}
		public static int getEnvironment() { return 0; }
		public static string getAppVersion() { return "1.0.0"; }
		public static string getAppId() { return "32001"; }
		public static string getSettings() { return "environment=0"; }
		public static string getSessionKey() { return sessionKey; }

		public static void setOnCallbackListener(onCallbackListener listener) {}
		public static void setOnLogoutListener(onLogoutListener listener) { logoutListener = listener; }
		public static void setSessionKeyUpdator(SessionKeyUpdator keyUpdator) { updator = keyUpdator; }
		public static void setOnGetAwardListener(GetAwardListener listener) {}

		public static void doLogin(LoginCallback callback)
		{
			string account = Environment.GetEnvironmentVariable("MUSE_ACCOUNT") ?? "player";
			if (account.Trim() == "") {
				UnityEngine.Debug.Log("muse: login failed, no account");
				callback(CancelableResult.ERROR, "no account");
				return;
			}
			sessionKey = NewKey(account);
			UnityEngine.Debug.Log("muse: signed in as " + account);
			StartSessionTimer(SynchronizationContext.Current);
			callback(CancelableResult.SUCCESS, null);
		}

		public static void doLogout(LogoutCallback callback)
		{
			sessionKey = null;
			if (sessionTimer != null) sessionTimer.Dispose();
			UnityEngine.Debug.Log("muse: signed out");
			callback(SimpleResult.SUCCESS, null);
			if (logoutListener != null) logoutListener();
		}

		public static void runOnMainThread(MainThreadCallback callback)
		{
			SynchronizationContext context = SynchronizationContext.Current;
			if (context == null) {
				callback();
			} else {
				context.Post(delegate(object state) { callback(); }, null);
			}
		}

		public static void openInAppPurchaseWeb() { UnityEngine.Debug.Log("muse: the web store is not available here; nothing is bought"); }
		public static void importFacebookFriends() { UnityEngine.Debug.Log("muse: importFacebookFriends (no Facebook here)"); }

		static string NewKey(string account)
		{
			return account + "." + Guid.NewGuid().ToString("N");
		}

		// The key expires after its lifetime; the platform then asks the game for a new one on the
		// thread that signed in, and takes what the game hands back.
		static void StartSessionTimer(SynchronizationContext context)
		{
			string seconds = Environment.GetEnvironmentVariable("MUSE_SESSION_SECONDS");
			int lifetime = seconds == null ? 600 : int.Parse(seconds);
			if (sessionTimer != null) sessionTimer.Dispose();
			sessionTimer = new Timer(delegate(object state) {
				if (updator == null || sessionKey == null) return;
				SendOrPostCallback ask = delegate(object s) {
					UnityEngine.Debug.Log("muse: session key expired, asking the game for a new one");
					updator(delegate(string newKey) {
						sessionKey = newKey;
						UnityEngine.Debug.Log("muse: session key updated to " + newKey);
					});
				};
				if (context == null) ask(null); else context.Post(ask, null);
			}, null, lifetime * 1000, lifetime * 1000);
		}
	}
}
