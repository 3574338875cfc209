/*
 * Opens the check-mail panel, empties the received-power list and asks AvatarInfoMgr on
 * AvatarInfo_DDO to fetch that list again.
 */
using UnityEngine;

public class Click_ImageButton_AskPower : MonoBehaviour
{
	GameObject 	Panel_Friend;
	void Start ()
	{
		
	}
	
	void OnClick()
	{
		AudioController.AudioMgr.PlaySound("02_buttom");
		
		Panel_Friend = GameObject.Find("Panel_Friend");
		Panel_Friend_MenuControll Panel_Friend_MC  = Panel_Friend.GetComponent<Panel_Friend_MenuControll>();
		
		Panel_Friend_MC.Set_Panel_FriendsMain(false);
		Panel_Friend_MC.Set_Panel_FriendSystem(false);
		Panel_Friend_MC.Set_Panel_CheckMail(true);
		Panel_Friend_MC.Set_Panel_InviteFriends(false);
		// Drops every entry of the receive list, which the reply below fills again.
		Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList.RemoveRange(0, Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList.Count);
			
		// AvatarInfo_DDO must exist in the scene and carry AvatarInfoMgr; it is looked up again on
		// each click.
		GameObject AvatarHandle = GameObject.Find("AvatarInfo_DDO");
		AvatarInfoMgr AvatarInfo_MGR = AvatarHandle.GetComponent<AvatarInfoMgr>();
		AvatarInfo_MGR.CBGetReceivePowerFriendList();		
	}
}
