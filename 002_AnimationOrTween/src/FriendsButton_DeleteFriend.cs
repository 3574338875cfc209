using UnityEngine;

/// <summary>
/// Asks the player to confirm deleting this friend and records the ID in Avatar.
/// </summary>
public class FriendsButton_DeleteFriend : MonoBehaviour {

	int dontAgree;
	string ID;
	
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
		Singleton<ErrorFlagSingleton>.instance().errorMessage =  "您確定要刪除這位好友嗎?";
		// Flag 13 with the ID stored below asks the player to confirm the delete.
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 13;

		Singleton<Avatar>.instance().strActiveWithFriendID = ID;
	}
}
