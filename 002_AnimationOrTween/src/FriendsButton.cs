/*
 * Fills one pending-friend row with the friend's name and ID. It finds the row's name label and
 * its add and delete buttons by their prefab names and renames each with the friend's ID suffix.
 * It then writes the friend's name into the label and hands the ID to the add and delete button
 * components. All data comes from MailBox_PendingFriendList at the index given by the caller.
 */
using UnityEngine;

public class FriendsButton : MonoBehaviour {

	private bool isCanSend;
	private GameObject Button_Add, Button_Add_Label ;
	private GameObject Button_Delete ;
	/// <summary>
	/// Holds the ID passed in by the caller.
	/// </summary>
	private string FriendsAccNum = string.Empty;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	
	public void GiveFriendsButtonInfo (int count, string ID)
	{
		FriendsAccNum = ID;
		
		//  ############# NAME
		GameObject Label_FriendName = GameObject.Find("Label_FriendName");
		// GameObject.Find searches the whole scene by name, so this needs the newest row's label
		// to be the only active object still called Label_FriendName.
		if (Label_FriendName == null) {
			print ("################################################# CreateFriendsButtonMgr : NO Label_FriendName");
		}
		// Renaming with the ID suffix takes this label out of the next row's search for the
		// default name.
		Label_FriendName.name = "Label_FriendName_" + Singleton<Avatar>.instance().MailBox_PendingFriendList[count]["ID"].ToString();
		
		UILabel Label_FriendName_text = Label_FriendName.GetComponent<UILabel>();
		// count indexes MailBox_PendingFriendList, so the caller must pass the entry's position in
		// that list.
		Label_FriendName_text.text = Singleton<Avatar>.instance().MailBox_PendingFriendList[count]["Name"].ToString();
		
		//  ############# BTN : YES
		Button_Add = GameObject.Find("Button_Add");
		if (Button_Add == null) {
			print ("################################################# CreateFriendsButtonMgr : NO Button_Add");
		}
		
		// The add button is renamed for the same reason as the label, so the next row's search
		// finds its own button.
		Button_Add.name = "Button_Add_" + Singleton<Avatar>.instance().MailBox_PendingFriendList[count]["ID"].ToString();
		
		FriendsButton_AddFriend Button_Add_Control = Button_Add.GetComponent <FriendsButton_AddFriend>();
		Button_Add_Control.GetButtonID(Singleton<Avatar>.instance().MailBox_PendingFriendList[count]["ID"].ToString() );
		
		//  ############# BTN : NO
		Button_Delete = GameObject.Find("Button_Delete");
		if (Button_Delete == null) {
			print ("################################################# CreateFriendsButtonMgr : NO Button_Delete");
		}
		
		// The delete button is renamed the same way and receives the same ID from the list entry.
		Button_Delete.name = "Button_Delete_" + Singleton<Avatar>.instance().MailBox_PendingFriendList[count]["ID"].ToString();
		FriendsButton_DeleteFriend Button_Delete_Control = Button_Delete.GetComponent <FriendsButton_DeleteFriend>();
		Button_Delete_Control.GetButtonID(Singleton<Avatar>.instance().MailBox_PendingFriendList[count]["ID"].ToString() );
	}
	
	
}
