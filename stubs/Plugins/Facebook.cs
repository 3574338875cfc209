// Stand-ins of the Facebook and alert plugins (FacebookAndroid, Facebook, EtceteraAndroid) for Android:
// a plain sign-in stand-in. login signs in at once, the permissions asked are granted, logout ends the
// session; the friends come from the setting FACEBOOK_FRIENDS ("uid:name;uid:name", none without it).
// Nothing goes to the network: posts, requests and dialogs print what they carry.
using System;
using System.Collections.Generic;

public enum FacebookSessionDefaultAudience { None, OnlyMe, Friends, Everyone }

public class FacebookAndroid
{
	static bool session;
	static List<object> granted = new List<object>();

	public static void init(bool printDebug) { UnityEngine.Debug.Log("FacebookAndroid: init"); }
	public static bool isSessionValid() { return session; }
	public static void login() { loginWithReadPermissions(new string[0]); }

	public static void logout()
	{
		session = false;
		granted.Clear();
		UnityEngine.Debug.Log("FacebookAndroid: logout");
	}

	public static void loginWithReadPermissions(string[] permissions)
	{
		session = true;
		Grant(permissions);
		UnityEngine.Debug.Log("FacebookAndroid: signed in with " + string.Join(",", permissions));
	}

	public static void reauthorizeWithPublishPermissions(string[] permissions, FacebookSessionDefaultAudience audience)
	{
		if (!session) { UnityEngine.Debug.Log("FacebookAndroid: reauthorize without a session"); return; }
		Grant(permissions);
		UnityEngine.Debug.Log("FacebookAndroid: granted " + string.Join(",", permissions) + " for " + audience);
	}

	static void Grant(string[] permissions)
	{
		foreach (string p in permissions) if (!granted.Contains(p)) granted.Add(p);
	}

	public static List<object> getSessionPermissions() { return new List<object>(granted); }

	public static void showDialog(string dialogType, Dictionary<string, string> options)
	{
		string text = "";
		foreach (KeyValuePair<string, string> pair in options) text += " " + pair.Key + "=" + pair.Value;
		UnityEngine.Debug.Log("FacebookAndroid: dialog " + dialogType + (session ? " sent:" : " without a session:") + text);
	}
}

public class Facebook
{
	public static readonly Facebook instance = new Facebook();

	public void postMessageWithLinkAndLinkToImage(string message, string link, string linkName, string linkToImage, string caption, Action<string, object> completionHandler)
	{
		if (!FacebookAndroid.isSessionValid() || !FacebookAndroid.getSessionPermissions().Contains("publish_actions"))
		{
			UnityEngine.Debug.Log("Facebook: post refused: no session with publish_actions");
			if (completionHandler != null) completionHandler("no publish permission", null);
			return;
		}
		UnityEngine.Debug.Log("Facebook: posted \"" + message + "\" with link " + link);
		if (completionHandler != null) completionHandler(null, "posted");
	}

	// An FQL query of the signed-in user's friends: rows {"uid", "name"} from FACEBOOK_FRIENDS.
	public void fql(string query, Action<string, object> completionHandler)
	{
		if (!FacebookAndroid.isSessionValid()) { completionHandler("no session", null); return; }
		List<object> rows = new List<object>();
		// The query text is only logged: every call gives the same rows, read from
		// FACEBOOK_FRIENDS at that moment, whatever it asks, where the real plugin sends the query
		// to Facebook and returns its result.
		foreach (string friend in (Environment.GetEnvironmentVariable("FACEBOOK_FRIENDS") ?? "").Split(';'))
		{
			int colon = friend.IndexOf(':');
			if (colon <= 0) continue;
			Dictionary<string, object> row = new Dictionary<string, object>();
			row["uid"] = friend.Substring(0, colon).Trim();
			row["name"] = friend.Substring(colon + 1).Trim();
			rows.Add(row);
		}
		UnityEngine.Debug.Log("Facebook: fql " + query + " -> " + rows.Count + " rows");
		completionHandler(null, rows);
	}
}

public class EtceteraAndroid
{
	public static void showAlert(string title, string message, string positiveButton)
	{
		UnityEngine.Debug.Log("EtceteraAndroid: alert " + title + ": " + message + " [" + positiveButton + "]");
	}
}
