using UnityEngine;

/// <summary>
/// Asks the player to confirm deleting this system friend and records the ID in Avatar.
/// </summary>
public class FriendsButton_DeleteSystemFriend : MonoBehaviour {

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
		Singleton<ErrorFlagSingleton>.instance().errorMessage =  "您是否確定要刪除這位系統好友?";
		// Flag 17 with the ID stored below asks the player to confirm the delete.
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 17;

		Singleton<Avatar>.instance().strActiveWithFriendID = ID;
	}
}
