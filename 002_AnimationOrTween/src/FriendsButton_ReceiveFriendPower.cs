/*
 * Keeps a friend's account ID and, on click, posts a prompt with flag 14 and sets that ID as
 * Avatar's strActiveWithFriendID.
 */
using UnityEngine;

public class FriendsButton_ReceiveFriendPower : MonoBehaviour {	
	string ID;
	// Use this for initialization
	void Start () {
	
	}
	
	public void GetButtonID(string AccNum){
		ID = AccNum;
	}
	
	void OnClick() {
        Singleton<ErrorFlagSingleton>.instance().errorMessage = "接收好友贈送的1點體力";
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 14;
		Singleton<Avatar>.instance().strActiveWithFriendID = ID;
	}
	
}
