/*
 * On click, plays a button sound and tells the linked system-friends grid manager to show the next
 * page.
 */
using UnityEngine;

public class FriendSystem_PageDown : MonoBehaviour {
	public CreateSystemFriendsButtonMgr CreateSystemFriendsButtonMgr_MailBox_Grid;
	// Use this for initialization
	void Start () {
	}
	
	private void OnClick () {
		AudioController.AudioMgr.PlaySound("02_buttom");
		CreateSystemFriendsButtonMgr_MailBox_Grid.OnClickNextPage_SystemFriends();
	}

}
