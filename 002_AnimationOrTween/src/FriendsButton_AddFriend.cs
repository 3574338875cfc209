using UnityEngine;

/// <summary>
/// Asks the player to confirm adding this friend and records the ID in Avatar.
/// </summary>
public class FriendsButton_AddFriend : MonoBehaviour {

	private string ID;
	private int Agree = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void GetButtonID ( string AccNum )
	{
		ID = AccNum;
	}

	private void OnClick()
	{
		// Flag 12 with this message asks for confirmation; the ID stored below says which friend
		// it is for.
		Singleton<ErrorFlagSingleton>.instance().errorMessage =  "您同意要加這位好友嗎?";
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 12;

		
		
		Singleton<Avatar>.instance().strActiveWithFriendID = ID;
	}
}
