// Stand-ins of the Facebook and alert plugins (FacebookAndroid, Facebook, EtceteraAndroid) for Android.
// There is no network and no Facebook session here: every call reports in the log what it would
// have done or posted, and a session never becomes valid.
using System;
using System.Collections.Generic;

public enum FacebookSessionDefaultAudience { None, OnlyMe, Friends, Everyone }

public class FacebookAndroid
{
	public static void init(bool printDebug) { UnityEngine.Debug.Log("FacebookAndroid: init (no Facebook here)"); }
	public static bool isSessionValid() { return false; }
	public static void login() { UnityEngine.Debug.Log("FacebookAndroid: login (no Facebook here)"); }
	public static void logout() { UnityEngine.Debug.Log("FacebookAndroid: logout"); }

	public static void loginWithReadPermissions(string[] permissions)
	{
		UnityEngine.Debug.Log("FacebookAndroid: login asking for " + string.Join(",", permissions) + " (no Facebook here)");
	}

	public static void reauthorizeWithPublishPermissions(string[] permissions, FacebookSessionDefaultAudience audience)
	{
		UnityEngine.Debug.Log("FacebookAndroid: reauthorize asking for " + string.Join(",", permissions) + " (no Facebook here)");
	}

	public static List<object> getSessionPermissions() { return new List<object>(); }

	public static void showDialog(string dialogType, Dictionary<string, string> options)
	{
		string text = "";
		foreach (KeyValuePair<string, string> pair in options) text += " " + pair.Key + "=" + pair.Value;
		UnityEngine.Debug.Log("FacebookAndroid: would show dialog " + dialogType + ":" + text);
	}
}

public class Facebook
{
	public static readonly Facebook instance = new Facebook();

	public void postMessageWithLinkAndLinkToImage(string message, string link, string linkName, string linkToImage, string caption, Action<string, object> completionHandler)
	{
		UnityEngine.Debug.Log("Facebook: would post \"" + message + "\" with link " + link);
		if (completionHandler != null) completionHandler("no network", null);
	}
}

public class EtceteraAndroid
{
	public static void showAlert(string title, string message, string positiveButton)
	{
		UnityEngine.Debug.Log("EtceteraAndroid: alert " + title + ": " + message + " [" + positiveButton + "]");
	}
}
