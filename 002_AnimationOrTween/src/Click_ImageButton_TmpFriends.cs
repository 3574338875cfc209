/*
 * Switches the friend panel to the friend-system view alone, then calls CBGetMyTmpFriends on the
 * AvatarInfoMgr of AvatarInfo_DDO.
 */
using UnityEngine;

public class Click_ImageButton_TmpFriends : MonoBehaviour
{
	GameObject 	Panel_Friend;
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
	
	void OnClick()
	{
		AudioController.AudioMgr.PlaySound("02_buttom");
		
		Panel_Friend = GameObject.Find("Panel_Friend");
		Panel_Friend_MenuControll Panel_Friend_MC  = Panel_Friend.GetComponent<Panel_Friend_MenuControll>();
		
		Panel_Friend_MC.Set_Panel_FriendsMain(false);
		Panel_Friend_MC.Set_Panel_FriendSystem(true);
		Panel_Friend_MC.Set_Panel_CheckMail(false);
		Panel_Friend_MC.Set_Panel_InviteFriends(false);
		
		// AvatarInfo_DDO must exist in the scene and carry AvatarInfoMgr.
		GameObject AvatarHandle = GameObject.Find("AvatarInfo_DDO");
		AvatarInfoMgr AvatarInfo_MGR = AvatarHandle.GetComponent<AvatarInfoMgr>();
						
		AvatarInfo_MGR.CBGetMyTmpFriends();
		// After the request is sent, posts a please-wait network message under error flag 10000.
		Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n"+"網路通訊中，請稍候...";
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 10000;
		
	}
}
