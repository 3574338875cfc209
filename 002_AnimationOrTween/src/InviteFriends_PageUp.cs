/*
 * Plays the click sound and calls OnClickFrontPage_FBInvite on the CreateFriendsButtonMgr assigned
 * to the public field.
 */
using UnityEngine;

public class InviteFriends_PageUp : MonoBehaviour {
	public  CreateFriendsButtonMgr 	CreateFriendsButtonMgr_MailBox_Grid;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnClick(){
		// Click PageUp
		AudioController.AudioMgr.PlaySound("02_buttom", false, 0.0f);
        CreateFriendsButtonMgr_MailBox_Grid.OnClickFrontPage_FBInvite(); 
	}
}
