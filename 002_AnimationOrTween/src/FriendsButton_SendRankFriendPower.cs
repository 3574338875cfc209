/*
 * Holds one friend's account ID and FB ID for a send-power button. When clicked, it writes them
 * into the avatar and posts message flag 18 to the error singleton.
 */
using UnityEngine;

public class FriendsButton_SendRankFriendPower : MonoBehaviour {
	private string ID;
	private string FBID;

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void GetButtonID(string AccNum, string ThisBtnFBID) {
	    ID = AccNum;
	    FBID = ThisBtnFBID;
	}

	void OnClick()
    {
        Singleton<ErrorFlagSingleton>.instance().errorMessage = "贈送好友1點體力";
        Singleton<ErrorFlagSingleton>.instance().errorFlag = 18;
        // These fields hold whatever GetButtonID last stored; both are null if it was never
        // called.
        Singleton<Avatar>.instance().strActiveWithFriendID = ID;
        Singleton<Avatar>.instance().SendPowerToThisFBID = FBID;
    }
}
