/*
 * On click, plays a button sound and tells the linked system-friends grid manager to show the
 * previous page.
 */
using UnityEngine;

public class FriendSystem_PageUp : MonoBehaviour {
	
	public CreateSystemFriendsButtonMgr CreateSystemFriendsButtonMgr_MailBox_Grid;
	
	// Use this for initialization
	void Start () {
	
	}
	
	private void OnClick () {
		AudioController.AudioMgr.PlaySound("02_buttom");
		CreateSystemFriendsButtonMgr_MailBox_Grid.OnClickFrontPage_SystemFriends();
	}
}
