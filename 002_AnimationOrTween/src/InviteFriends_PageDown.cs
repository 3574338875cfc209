using UnityEngine;

/// <summary>
/// Next-page button for the invite list; plays the click sound then delegates to the grid manager
/// assigned in the inspector.
/// </summary>
public class InviteFriends_PageDown : MonoBehaviour {
	public  CreateFriendsButtonMgr 	CreateFriendsButtonMgr_MailBox_Grid;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnClick(){
		// Click PageDown Sound
		AudioController.AudioMgr.PlaySound("02_buttom", false, 0.0f);
		CreateFriendsButtonMgr_MailBox_Grid.OnClickNextPage_FBInvite();
		
	}
}
