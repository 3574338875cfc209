/*
 * Keeps the account ID given through GetButtonID and, on click, posts a prompt with flag 11 and
 * sets that ID as Avatar's strActiveWithFriendID.
 */
using UnityEngine;

public class FriendsButton_InviteFriend : MonoBehaviour {	
	string ID;
	// Use this for initialization
	void Start () {
	
	}
	
	public void GetButtonID(string AccNum){
		ID = AccNum;
	}
	
	void OnClick() {
		Singleton<ErrorFlagSingleton>.instance().errorMessage = "您是否邀請他作為您的好友?";
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 11;
		Singleton<Avatar>.instance().strActiveWithFriendID = ID;
	}
	
}
