/*
 * Holds the friend entry for one slot of the ask-for-power page and, on click, hands that friend,
 * the slot and the stored ID to the Avatar singleton along with flag 16.
 */
using UnityEngine;

public class FriendsButton_AskFriendPower : MonoBehaviour {

	string ID;
	string FBID;
	int count;
	// Use this for initialization
	void Start () {
	
	}
	
	
	public void GetButtonID ( int countNum, string ThisBtnFBID )
	{
		count = countNum;
		// The entry is resolved at setup, so AskFriendsPowerIndex must already point at the
		// current page; an index of 10 with slot 2 reads entry 12.
		ID = Singleton<Avatar>.instance().MailBox_AskFriendsPowerList[(Singleton<Avatar>.instance().AskFriendsPowerIndex + countNum)]["ID"].ToString();
		FBID = ThisBtnFBID;
	}
	
	
	private void OnClick()
	{
		Singleton<ErrorFlagSingleton>.instance().errorMessage =  "贈送好友1點體力";
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 16;	// 16 send friend power
	
		Singleton<Avatar>.instance().strActiveWithFriendID = ID;
		Singleton<Avatar>.instance().intActiveWithFriendIndex = count;
		Singleton<Avatar>.instance().SendPowerToThisFBID = FBID;	// CALL send power by this FBID
	}
}
