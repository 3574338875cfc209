/*
 * Holds one FB invite row's target and, on click, posts a prompt with flag 25 and copies the
 * target's ID and slot count into Avatar.
 */
using UnityEngine;

public class FriendsButton_InviteFriendFromFB : MonoBehaviour {	
	string ID;
	int count;
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// The ID is read from entry FBFriendsButtonIndex + countNum at call time, e.g. index 6 and
	/// countNum 2 read entry 8; after a page change the button needs another call.
	/// </summary>
	public void GetButtonID(int countNum){
		
		count = countNum;
		ID = Singleton<Avatar>.instance().MailBox_InviteMyFBFriends[Singleton<Avatar>.instance().FBFriendsButtonIndex + countNum]["uid"].ToString();
	}
	
	void OnClick() {
        // Remaining stamina-earning invites today, e.g. limit 5 with 3 used shows 2; usage past
        // the limit shows 0.
        int RemainingTimes = Mathf.Max(0, Singleton<Avatar>.instance().INVITE_FB_TOGETPOWER - Singleton<Avatar>.instance().TodayInviteFBFriendsTimes);
        Singleton<ErrorFlagSingleton>.instance().errorMessage = "邀請好友們前來 9Tap 較量?" + "\n\n邀請好友可額外獲得1點體力值" + "\n今日可獲得體力剩餘次數:" + RemainingTimes + "次";
		Singleton<ErrorFlagSingleton>.instance ().errorFlag = 25;
		Singleton<Avatar>.instance().strInviteFBFriendsID = ID;
		Singleton<Avatar>.instance().intCountOfInviteFBFriendsID = count;
	}
	
}
