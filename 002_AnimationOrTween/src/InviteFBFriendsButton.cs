/*
 * Fills one row of the FB invite list from Avatar's MailBox_InviteMyFBFriends and sets whether its
 * invite button is clickable. The first pass (isCreated 0) finds the row's parts by their plain
 * prefab names and renames each with a _count suffix. Later passes find them by those suffixed
 * names and refresh the same row for another page, reading entry FBFriendsButtonIndex + count. The
 * first pass must come before any refresh or ReInitButton_inviteFB for that count, because only
 * then do the suffixed names exist.
 */
using UnityEngine;

public class InviteFBFriendsButton : MonoBehaviour {	
	
	GameObject Button_inviteFB;
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Re-enables row count's invite collider and puts back UI_Button_32, the pair the refresh pass
	/// uses when CanInvite is not "0"; the lookup is by suffixed name, so the first pass must have
	/// run for this count.
	/// </summary>
	public void ReInitButton_inviteFB(int count){
		
		GameObject Button_inviteFB_tmp = GameObject.Find("Button_inviteFB_" + count.ToString ());
		if(Button_inviteFB_tmp == null){
			MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Button_inviteFB");
		}
		BoxCollider Button_inviteFB_Box = Button_inviteFB_tmp.GetComponent<BoxCollider>();
		Button_inviteFB_Box.enabled = true;
				
		GameObject Button_inviteFB_Background_tmp = GameObject.Find ("Button_inviteFB_Background_" + count.ToString());
		if(Button_inviteFB_Background_tmp == null){
			MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Button_inviteFB_Background");
		}
		UISlicedSprite Button_inviteFB_Background = Button_inviteFB_Background_tmp.GetComponent<UISlicedSprite>();
		
		Button_inviteFB_Background.spriteName = "UI_Button_32";
	}
	
	/// <summary>
	/// count is the row slot on the page; isCreated 0 selects the first-time naming pass and any
	/// other value selects the refresh pass.
	/// </summary>
	public void InviteFBFriendsButtonInfo(int count, int isCreated){
		
		int numOfFBFriends = Singleton<Avatar>.instance().MailBox_InviteMyFBFriends.Count;
		
		if (isCreated == 0) {
			
			GameObject Texture_Button_FBInvite_tmp = GameObject.Find ("Texture_Button_FBInvite");
			if(Texture_Button_FBInvite_tmp == null){
				MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Texture_Button_FBInvite");
			}
			
			// Renaming takes the object out of reach of later Find calls on the plain name, so the
			// next row's setup finds its own copy, while the suffix lets the refresh pass find
			// this one again; e.g. count 3 gives Texture_Button_FBInvite_3.
			Texture_Button_FBInvite_tmp.name = "Texture_Button_FBInvite_" + count.ToString();
			
			// The count < numOfFBFriends checks let rows past the end of the list keep their
			// default content instead of indexing out of range; a uid of "0" also skips the face
			// request.
			if( count < numOfFBFriends && (Singleton<Avatar>.instance().MailBox_InviteMyFBFriends[count]["uid"].ToString() != "0")) {
				FaceManager.instance.ShowFromFBID(Singleton<Avatar>.instance().MailBox_InviteMyFBFriends[count]["uid"].ToString (), Texture_Button_FBInvite_tmp.name);
			}
			
			//=============
			GameObject Label_FBFriendName_tmp = GameObject.Find ("Label_FBFriendName");
			if(Label_FBFriendName_tmp == null){
				MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Label_FBFriendName");
			}
			Label_FBFriendName_tmp.name = "Label_FBFriendName_" + count.ToString(); 
			UILabel Label_FBFriendName = Label_FBFriendName_tmp.GetComponent<UILabel>();
			
			if( count < numOfFBFriends) {
				Label_FBFriendName.text = Singleton<Avatar>.instance().MailBox_InviteMyFBFriends[count]["name"].ToString() ;
			}
			
			GameObject Button_inviteFB_Background_tmp = GameObject.Find ("Button_inviteFB_Background");
			if(Button_inviteFB_Background_tmp == null){
				MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Button_inviteFB_Background");
			}
			Button_inviteFB_Background_tmp.name = "Button_inviteFB_Background_" + count.ToString();
			
			Button_inviteFB = GameObject.Find ("Button_inviteFB");
			if(Button_inviteFB == null){
				MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Button_inviteFB");
			}
			Button_inviteFB.name = "Button_inviteFB_" + count.ToString();
			
			FriendsButton_InviteFriendFromFB  Button_inviteFB_Control = Button_inviteFB.GetComponent<FriendsButton_InviteFriendFromFB>();
			if( count < numOfFBFriends) {
				// GetButtonID adds FBFriendsButtonIndex to count itself when it picks the ID.
				Button_inviteFB_Control.GetButtonID (count);
			}
			
			
			//=============
			if (count < numOfFBFriends && Singleton<Avatar>.instance().MailBox_InviteMyFBFriends[count]["CanInvite"].ToString () == "0") {
				// A CanInvite of "0" disables the click collider and switches to UI_Button_33; any
				// other value leaves the prefab's collider and sprite as they are.
				BoxCollider Button_inviteFB_Box = Button_inviteFB.GetComponent<BoxCollider>();
				Button_inviteFB_Box.enabled = false;
				
				UISlicedSprite Button_inviteFB_Background_control = Button_inviteFB_Background_tmp.GetComponent<UISlicedSprite>();
				Button_inviteFB_Background_control.spriteName = "UI_Button_33";
			}
		}
		else {
			
			GameObject Texture_Button_FBInvite_tmp = GameObject.Find ("Texture_Button_FBInvite_" + count.ToString ());
			if(Texture_Button_FBInvite_tmp == null){
				MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Texture_Button_FBInvite");
			}
			
			// Here the entry is offset by the page start, e.g. FBFriendsButtonIndex 6 and count 2
			// read entry 8, with no bounds check, so the caller must keep that sum inside the
			// list.
			if(Singleton<Avatar>.instance().MailBox_InviteMyFBFriends[Singleton<Avatar>.instance().FBFriendsButtonIndex + count]["uid"].ToString () != "0" ) {
				FaceManager.instance.ShowFromFBID(Singleton<Avatar>.instance().MailBox_InviteMyFBFriends[Singleton<Avatar>.instance().FBFriendsButtonIndex + count]["uid"].ToString (), Texture_Button_FBInvite_tmp.name);
			}
			else {
				// With uid "0" no face is fetched, so the texture is replaced with one loaded from
				// Resources path Data/03 rather than keeping the face the row showed for its
				// previous entry.
				UITexture Texture_Button_FBInvite_Control = Texture_Button_FBInvite_tmp.GetComponent<UITexture>();
				Texture_Button_FBInvite_Control.mainTexture = Resources.Load("Data/03") as Texture2D;
			}
			
			//=============
			
			GameObject Label_FBFriendName_tmp = GameObject.Find ("Label_FBFriendName_" + count.ToString()); 
			if(Label_FBFriendName_tmp == null){
				MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Label_FBFriendName");
			}
			
			UILabel Label_FBFriendName = Label_FBFriendName_tmp.GetComponent<UILabel>();
			Label_FBFriendName.text = Singleton<Avatar>.instance().MailBox_InviteMyFBFriends[Singleton<Avatar>.instance().FBFriendsButtonIndex + count]["name"].ToString() ;
			
			Button_inviteFB = GameObject.Find ("Button_inviteFB_" + count.ToString());
			if(Button_inviteFB == null){
				MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Button_inviteFB");
			}
			
			FriendsButton_InviteFriendFromFB  Button_inviteFB_Control = Button_inviteFB.GetComponent<FriendsButton_InviteFriendFromFB>();
			Button_inviteFB_Control.GetButtonID (count);
			
			GameObject Button_inviteFB_Background_tmp = GameObject.Find ("Button_inviteFB_Background_" + count.ToString());
			if(Button_inviteFB_Background_tmp == null){
				MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Button_inviteFB_Background");
			}
			
			//=============
			if (Singleton<Avatar>.instance().MailBox_InviteMyFBFriends[Singleton<Avatar>.instance().FBFriendsButtonIndex + count]["CanInvite"].ToString () == "0") {
				// Unlike the first pass, both outcomes are set here, because the row may still
				// hold the disabled state left by the entry it showed on the previous page.
				BoxCollider Button_inviteFB_Box = Button_inviteFB.GetComponent<BoxCollider>();
				Button_inviteFB_Box.enabled = false;
				
				UISlicedSprite Button_inviteFB_Background_control = Button_inviteFB_Background_tmp.GetComponent<UISlicedSprite>();
				Button_inviteFB_Background_control.spriteName = "UI_Button_33";
			}
			else {
				BoxCollider Button_inviteFB_Box = Button_inviteFB.GetComponent<BoxCollider>();
				Button_inviteFB_Box.enabled = true;
				
				UISlicedSprite Button_inviteFB_Background_control = Button_inviteFB_Background_tmp.GetComponent<UISlicedSprite>();
				Button_inviteFB_Background_control.spriteName = "UI_Button_32";
			}
		}

	}
}
