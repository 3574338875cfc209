/*
 * Keeps a friend's account ID and FBID and, on click, posts a prompt with flag 15 and copies both
 * into Avatar, the FBID as SendPowerToThisFBID.
 */
using UnityEngine;

public class FriendsButton_SendFriendPower : MonoBehaviour {	
	string ID,FBID;
	// Use this for initialization
	void Start () {
	
	}
	
	public void GetButtonID(string AccNum,string ThisBtnFBID){
		ID = AccNum;
		FBID = ThisBtnFBID;
	}
	
	void OnClick() {
		Singleton<ErrorFlagSingleton>.instance().errorMessage = "贈送好友體力";
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 15;
		Singleton<Avatar>.instance().strActiveWithFriendID = ID;
		Singleton<Avatar>.instance().SendPowerToThisFBID = FBID;
	}
	
}
