/*
 * Switches the friend panel to the check-mail view alone, then rebuilds that view by calling
 * CreateMail on the CreateMailBoxReceiverButton of the AskPower_Grid object.
 */
using UnityEngine;

public class Click_ImageButton_ReceiveFriendPowerList : MonoBehaviour
{
	GameObject 	Panel_Friend;
	
	GameObject  AskPower_Grid;
	CreateMailBoxReceiverButton partScript;
	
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


		// Both fields are refilled on each click, so the grid is looked up afresh every time and
		// must exist.
		AskPower_Grid = GameObject.Find("AskPower_Grid");
		partScript = AskPower_Grid.GetComponent<CreateMailBoxReceiverButton>();		
		partScript.CreateMail();
	}
}
