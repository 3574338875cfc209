/*
 * Binds one row of the random-friend list to entry count of MailBox_RandomFriendList. It finds the
 * row's name label, invite button and button label by their plain prefab names and fills in the
 * name. It renames each part with the entry's ID so later rows' Find calls reach their own copies,
 * and gives that ID to the FriendsButton_InviteFriend on the button.
 */
using UnityEngine;

public class RandomFriendsButtom : MonoBehaviour {
	
	GameObject Button_invite, Button_invite_Label;
	string FriendsAccNum = string.Empty;
	bool isCanSend;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	public void GiveRandomFriendsButtonInfo(int count, string ID) {
		
		FriendsAccNum = ID;
		
		GameObject Label_FriendName = GameObject.Find ("Label_FriendName");
		if(Label_FriendName == null){
			MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Label_FriendName");
		}
		Label_FriendName.name = "Label_FriendName_" + Singleton<Avatar>.instance().MailBox_RandomFriendList[count]["ID"].ToString();
		UILabel Label_FriendName_text = Label_FriendName.GetComponent<UILabel>();
		Label_FriendName_text.text = Singleton<Avatar>.instance().MailBox_RandomFriendList[count]["Name"].ToString() ;
		
		//=============
		
		Button_invite = GameObject.Find ("Button_invite");
		if(Button_invite == null){
			MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Button_Add");
		}
		
			// The button is renamed with a Button_Add_ prefix, not Button_invite_, so finding this
			// row's button by name needs Button_Add_ plus the ID.
			Button_invite.name = "Button_Add_" + Singleton<Avatar>.instance().MailBox_RandomFriendList[count]["ID"].ToString();
			FriendsButton_InviteFriend Button_invite_Control = Button_invite.GetComponent<FriendsButton_InviteFriend>();
			Button_invite_Control.GetButtonID (Singleton<Avatar>.instance().MailBox_RandomFriendList[count]["ID"].ToString ());
		
		Button_invite_Label = GameObject.Find ("Button_invite_Label");
		if(Button_invite_Label == null){
			MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Button_Add_Label");
		}
		
		Button_invite_Label.name = "Button_invite_Label_" + Singleton<Avatar>.instance().MailBox_RandomFriendList[count]["ID"].ToString();
	}
}
