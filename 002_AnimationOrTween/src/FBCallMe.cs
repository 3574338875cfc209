using UnityEngine;
using System.Collections.Generic;
using MiniJSON;

/// <summary>
/// Static bridge to the Facebook plugin: an app request to one friend (stamina gifts and invites),
/// and the friend list of the invite panel, Avatar.MailBox_InviteMyFBFriends, which
/// AvatarInfoMgr.Update turns into buttons once iamflag_FBFriendsList is 1.
/// </summary>
public static class FBCallMe
{
	/// <summary>
	/// Gifts pass the text and "2" as data; invites (flag 25) pass both empty.
	/// </summary>
	public static void PushToFBID(string toFBID, string message, string param)
	{
		if (string.IsNullOrEmpty(toFBID))
			return;

		Dictionary<string, string> requestDictionary = new Dictionary<string, string>();
		requestDictionary.Add("to", toFBID);
		requestDictionary.Add("message", message);
		if (!string.IsNullOrEmpty(param))
			requestDictionary.Add("data", param);
		FacebookAndroid.showDialog("apprequests", requestDictionary);
	}

	/// <summary>
	/// Without a session there is no friend list: the login answers later, so the player is
	/// offered a retry (flag 85) while intCountReloginFBGetFriendsTime lasts (LoadMenu sets it to 1),
	/// then told to try later.
	/// </summary>
	public static void GetNewFriends()
	{
		if (!FacebookAndroid.isSessionValid())
		{
			FacebookAndroid.logout();
			FacebookAndroid.login();
		}

		if (!FacebookAndroid.isSessionValid())
		{
			if (Singleton<Avatar>.instance().intCountReloginFBGetFriendsTime > 0)
			{
				Singleton<ErrorFlagSingleton>.instance().errorMessage = "無法取得Facebook好友名單\n按確定重新登入Facebook";
				Singleton<ErrorFlagSingleton>.instance().errorFlag = 85;
			}
			else
			{
				Singleton<ErrorFlagSingleton>.instance().errorMessage = "無法取得Facebook好友名單\n請稍後再試";
				Singleton<ErrorFlagSingleton>.instance().errorFlag = 9;
			}
			return;
		}

		Facebook.instance.fql("SELECT uid, name FROM user WHERE uid IN (SELECT uid2 FROM friend WHERE uid1 = me())", delegate(string error, object result)
		{
			if (error != null)
			{
				Singleton<ErrorFlagSingleton>.instance().errorMessage = "無法取得Facebook好友名單\n請稍後再試";
				Singleton<ErrorFlagSingleton>.instance().errorFlag = 9;
				return;
			}
			SetFriends(result as List<object>);
		});
	}

	public static void ReGetNewFriends()
	{
		Singleton<Avatar>.instance().intCountReloginFBGetFriendsTime--;
		GetNewFriends();
	}

	/// <summary>
	/// friends are Facebook's rows {"uid", "name"}. An invite already sent keeps CanInvite 0 from
	/// the list that Button_ErrorMsgBox saved to "GetInviteFBFriendsData"; the others get 1.
	/// </summary>
	static void SetFriends(List<object> friends)
	{
		Dictionary<string, int> savedCanInvite = new Dictionary<string, int>();
		string saved = PlayerPrefs.GetString("GetInviteFBFriendsData");
		List<object> savedList = saved == string.Empty ? null : Json.Deserialize(saved) as List<object>;
		if (savedList != null)
		{
			foreach (object item in savedList)
			{
				Dictionary<string, object> savedFriend = item as Dictionary<string, object>;
				if (savedFriend != null && savedFriend.ContainsKey("uid") && savedFriend.ContainsKey("CanInvite"))
					savedCanInvite[savedFriend["uid"].ToString()] = System.Convert.ToInt32(savedFriend["CanInvite"]);
			}
		}

		List<Dictionary<string, object>> inviteList = new List<Dictionary<string, object>>();
		foreach (object item in friends)
		{
			Dictionary<string, object> friend = item as Dictionary<string, object>;
			string uid = friend["uid"].ToString();
			Dictionary<string, object> r = new Dictionary<string, object>();
			r.Add("uid", uid);
			r.Add("name", friend["name"].ToString());
			r.Add("CanInvite", savedCanInvite.ContainsKey(uid) ? savedCanInvite[uid] : 1);
			inviteList.Add(r);
		}

		// A new list starts again from its first page.
		Singleton<Avatar>.instance().MailBox_InviteMyFBFriends = inviteList;
		Singleton<Avatar>.instance().FBFriendsButtonIndex = 0;
		Singleton<Avatar>.instance().FBFriendsButtonPages = 0;
		Singleton<Avatar>.instance().iamflag_FBFriendsList = 1;
	}
}
