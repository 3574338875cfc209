/*
 * Switches the friend panel to the invite view alone, turning off the main, friend-system and
 * check-mail views, then calls FBCallMe.GetNewFriends.
 */
using UnityEngine;

public class Click_ImageButton_InviteFriends : MonoBehaviour
{	
	GameObject 	Panel_Friend;
	
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void OnClick()
	{
		AudioController.AudioMgr.PlaySound("02_buttom");
		
		// Found again on each click, so Panel_Friend must be in the scene.
		Panel_Friend = GameObject.Find("Panel_Friend");
		Panel_Friend_MenuControll Panel_Friend_MC  = Panel_Friend.GetComponent<Panel_Friend_MenuControll>();
		
		Panel_Friend_MC.Set_Panel_FriendsMain(false);
		Panel_Friend_MC.Set_Panel_FriendSystem(false);
		Panel_Friend_MC.Set_Panel_CheckMail(false);
		Panel_Friend_MC.Set_Panel_InviteFriends(true);
		
		FBCallMe.GetNewFriends();
	}	
}
