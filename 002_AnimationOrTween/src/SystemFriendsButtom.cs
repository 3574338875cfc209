/*
 * Binds one row to entry count of MailBox_NonAPFriendList. It finds the name label and delete
 * button by their plain prefab names and fills in the name. It renames both with the entry's ID so
 * the next row's Find calls reach their own copies, and passes that ID to the
 * FriendsButton_DeleteSystemFriend on the button.
 */
using UnityEngine;

public class SystemFriendsButtom : MonoBehaviour {
	
	GameObject Button_Delete;
	string FriendsAccNum = string.Empty;
	// Use this for initialization
	void Start () {
		
	}
	
	public void GiveSystemFriendsButtonInfo(int count, string ID) {
		
		// FriendsAccNum stores the ID argument, while the names and button ID use the list entry's
		// ID field instead.
		FriendsAccNum = ID;
		
		GameObject Label_FriendName = GameObject.Find ("Label_FriendName");
		if(Label_FriendName == null){
			MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Label_FriendName");
		}
		Label_FriendName.name = "Label_FriendName_" + Singleton<Avatar>.instance().MailBox_NonAPFriendList[count]["ID"].ToString();
		UILabel Label_FriendName_text = Label_FriendName.GetComponent<UILabel>();
		Label_FriendName_text.text = Singleton<Avatar>.instance().MailBox_NonAPFriendList[count]["Name"].ToString() ;
		
		//=============
		
		Button_Delete = GameObject.Find ("Button_Delete");
		if(Button_Delete == null){
			MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Button_Delete");
		}
		
		Button_Delete.name = "Button_Delete_" + Singleton<Avatar>.instance().MailBox_NonAPFriendList[count]["ID"].ToString();
		FriendsButton_DeleteSystemFriend Button_Delete_Control = Button_Delete.GetComponent<FriendsButton_DeleteSystemFriend>();
		Button_Delete_Control.GetButtonID(Singleton<Avatar>.instance().MailBox_NonAPFriendList[count]["ID"].ToString());
	}
}
