using UnityEngine;

/// <summary>
/// Previous-page button for the stamina friend list.
/// </summary>
public class Panel_Friend_PageUp : MonoBehaviour {
	public  CreateAskFriendsPowerButtonMgr 	CreateAskFriendsPowerButtonMgr_MailBox_Grid;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	void OnClick(){
		// Click PageUp
		AudioController.AudioMgr.PlaySound ("02_buttom", false, 0.0f);
		CreateAskFriendsPowerButtonMgr_MailBox_Grid.OnClickFrontPage();
		
	}   
	
}
