/*
 * Plays the click sound and calls OnClickNextPage on the CreateAskFriendsPowerButtonMgr assigned
 * to the public field.
 */
using UnityEngine;

public class Panel_Friend_PageDown : MonoBehaviour {
	public  CreateAskFriendsPowerButtonMgr 	CreateAskFriendsPowerButtonMgr_MailBox_Grid;
	// Use this for initialization
	void Start () {
		
	}

	void OnClick(){
		// Click PageDown Sound
		AudioController.AudioMgr.PlaySound ("02_buttom", false, 0.0f);
		CreateAskFriendsPowerButtonMgr_MailBox_Grid.OnClickNextPage();
		
	}   
}
