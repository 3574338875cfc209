/*
 * Binds one row of the power mailbox to entry count of Avatar's MailBox_ReceiveFriendPowerList. It
 * finds the row's texture, name label and two buttons by their plain prefab names. It renames each
 * with the entry's ID so later rows' Find calls reach their own copies. It hands that ID, plus the
 * FBID for sending, to the button scripts. The button fields are set only here, so
 * Set_Button_ReceivePower and Set_Button_SendPower must be called after it.
 */
using UnityEngine;

public class PowerFriendsButton : MonoBehaviour {
	
	GameObject Button_ReceivePower, Button_SendPower;
	string FriendsAccNum = string.Empty;
	
	// Use this for initialization
	void Start () {
		
	}
	
	public void Set_Button_ReceivePower(bool condi) {
		Button_ReceivePower.SetActive(condi);
	}
	
	public void Set_Button_SendPower(bool condi) {
		Button_SendPower.SetActive(condi);
	}
	
	public void GivePowerFriendsButtonInfo(int count, string ID) {
		
		// FriendsAccNum keeps the ID argument, while every rename and button ID below uses the
		// list entry's own ID field.
		FriendsAccNum = ID;
		
		GameObject Texture_Power_tmp = GameObject.Find ("Texture_Power");
		if(Texture_Power_tmp == null){
			MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Texture_Button_SendPower");
		}
		Texture_Power_tmp.name = "Texture_Power_" + Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList[count]["ID"].ToString();
		
		// An FBID of "0" skips the face request and leaves the prefab's texture in place.
		if(Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList[count]["FBID"].ToString() != "0") {
			FaceManager.instance.ShowFromFBID(Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList[count]["FBID"].ToString(), Texture_Power_tmp.name);
		}
		
		GameObject Label_FriendName = GameObject.Find ("Label_FriendName");
		if(Label_FriendName == null){
			MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Label_FriendName");
		}
		Label_FriendName.name = "Label_FriendName_" + Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList[count]["ID"].ToString();
		UILabel Label_FriendName_text = Label_FriendName.GetComponent<UILabel>();
		Label_FriendName_text.text = Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList[count]["Name"].ToString() ;
		
		Button_ReceivePower = GameObject.Find("Button_ReceivePower");
		if(Button_ReceivePower == null){
			MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Button_Add");
		}
		
		// E.g. an entry with ID 57 turns this object into Button_ReceivePower_57.
		Button_ReceivePower.name = "Button_ReceivePower_" + Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList[count]["ID"].ToString();
		FriendsButton_ReceiveFriendPower Button_ReceivePower_Control = Button_ReceivePower.GetComponent<FriendsButton_ReceiveFriendPower>();
		Button_ReceivePower_Control.GetButtonID(Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList[count]["ID"].ToString());
				
		Button_SendPower = GameObject.Find("Button_SendPower");
		if(Button_SendPower == null){
			MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Button_Add_Label");
		}
		
		Button_SendPower.name = "Button_SendPower_" + Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList[count]["ID"].ToString();
		FriendsButton_SendFriendPower Button_SendPower_Control = Button_SendPower.GetComponent<FriendsButton_SendFriendPower>();
		Button_SendPower_Control.GetButtonID(Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList[count]["ID"].ToString(),Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList[count]["FBID"].ToString());
		// The send button starts hidden; only Set_Button_SendPower(true) shows it again.
		Button_SendPower.SetActive(false);
	}
}
