/*
 * Returns the friend panel to its main view and refreshes the mail-count badge. Awake looks up the
 * badge's label and its three images once. OnClick switches Panel_Friend_MenuControll to the main
 * panel alone. It then shows the badge with the sum of the MailBox_SendDataList and
 * MailBox_ReceiveFriendPowerList counts, or hides every badge part when that sum is zero.
 */
using UnityEngine;

public class Click_BackForward : MonoBehaviour
{
	GameObject 	Panel_Friend;
	
	GameObject Label_MailNumberCounter;
	GameObject	UI_Button_22;//圓圓的
	GameObject	UI_Button_22Dark;//UI_Button_22Dark 
	GameObject	UI_Button_22Light;// 陰影
	
	void Awake()
	{
		// GameObject.Find sees only active objects, so a badge part that is inactive at Awake
		// stays null here and every later click skips it.
		Label_MailNumberCounter = GameObject.Find("Label_MailNumberCounter");
		if(Label_MailNumberCounter==null)
		{
				print("################################################# CreateFriendsButtonMgr : NO Label_MailNumberCounter");
		}	
		UI_Button_22 = GameObject.Find("UI_Button_22");
		if(UI_Button_22==null)
		{
				print("################################################# CreateFriendsButtonMgr : NO UI_Button_22");
		}
		UI_Button_22Dark = GameObject.Find("UI_Button_22Dark");
		if(UI_Button_22Dark==null)
		{
				print("################################################# CreateFriendsButtonMgr : NO UI_Button_22Dark");
		}
		UI_Button_22Light = GameObject.Find("UI_Button_22Light");
		if(UI_Button_22Light==null)
		{
				print("################################################# CreateFriendsButtonMgr : NO UI_Button_22Light");
		}	
	}
	
	void Update ()
	{
		
	}
	
	void OnClick()
	{
		AudioController.AudioMgr.PlaySound("02_buttom");
		
		// Looked up on every click rather than cached; the scene must hold an object named
		// Panel_Friend that carries Panel_Friend_MenuControll.
		Panel_Friend = GameObject.Find("Panel_Friend");
		Panel_Friend_MenuControll Panel_Friend_MC  = Panel_Friend.GetComponent<Panel_Friend_MenuControll>();
		
		Panel_Friend_MC.Set_Panel_FriendsMain(true);
		Panel_Friend_MC.Set_Panel_FriendSystem(false);
		Panel_Friend_MC.Set_Panel_CheckMail(false);
		Panel_Friend_MC.Set_Panel_InviteFriends(false);
		
		if(Singleton<Avatar>.instance().MailBox_SendDataList.Count+Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList.Count >0)
		{			
			// A missing badge part is skipped, as in the else branch.
			if(UI_Button_22!=null)
				UI_Button_22.SetActive(true);
			if(Label_MailNumberCounter!=null)
				Label_MailNumberCounter.SetActive(true);	
			if(UI_Button_22Dark!=null)
				UI_Button_22Dark.SetActive(true);
			if(UI_Button_22Light!=null)
				UI_Button_22Light.SetActive(true);
			
			if(Label_MailNumberCounter!=null)
			{
			UILabel Mail_Num = Label_MailNumberCounter.GetComponent<UILabel>();
			// Example: 2 sent items and 3 received power entries make the label read 5.
			Mail_Num.text = (Singleton<Avatar>.instance().MailBox_SendDataList.Count+Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList.Count).ToString();			
			}
		}	
		else
		{
			if(UI_Button_22!=null)
				UI_Button_22.SetActive(false);	
					
			if(Label_MailNumberCounter!=null)
				Label_MailNumberCounter.SetActive(false);	
			
			if(UI_Button_22Dark!=null)
				UI_Button_22Dark.SetActive(false);	
			
			if(UI_Button_22Light!=null)
				UI_Button_22Light.SetActive(false);	
		}
	}
}
