// Part of the scene table (see Scenes.cs).
using UnityEngine;

public static partial class Scenes
{
	// the lobby's friends pages (Panel_Friend): its objects and scripts; registers the prefabs it instantiates
	static string[] FriendPages()
	{
		// rows of the give-power list (friends page), the mail box, the system friends and the Facebook invites;
		// each row finds its children by these names and renames them
		Host.AddPrefab("Prefabs/UI/Button_FriendList_AskPower001", "=AskFriendsPowerButton",
			"Texture_Button_AskPower=UITexture", "Texture_Button_AskPower:UITexture.mainTexture='Data/03'",
			"Label_AskPower_FriendName=UILabel",
			"Button_AskPower_Background=UISlicedSprite",
			"Button_AskPower=FriendsButton_AskFriendPower,BoxCollider",
			"Button_AskPower/Button_AskPower_Arrow=UISprite");
		Host.AddPrefab("Prefabs/UI/Button_FriendList003", "=PowerFriendsButton",
			"Texture_Power=UITexture", "Texture_Power:UITexture.mainTexture='Data/03'",
			"Label_FriendName=UILabel",
			"Button_ReceivePower=FriendsButton_ReceiveFriendPower,BoxCollider",
			"Button_SendPower=FriendsButton_SendFriendPower,BoxCollider");
		Host.AddPrefab("Prefabs/UI/Button_DataSend001", "=SendDataButton",
			"Label_SourceName=UILabel",
			"Label_DeadLine=UILabel",
			"Button_ReceiveData=SendDataButton_Receive,BoxCollider");
		Host.AddPrefab("Prefabs/UI/Button_FriendList001", "=FriendsButton",
			"Label_FriendName=UILabel",
			"Button_Add=FriendsButton_AddFriend,BoxCollider",
			"Button_Delete=FriendsButton_DeleteFriend,BoxCollider");
		Host.AddPrefab("Prefabs/UI/Button_FriendList002", "=RandomFriendsButtom",
			"Label_FriendName=UILabel",
			"Button_invite=FriendsButton_InviteFriend,BoxCollider",
			"Button_invite/Button_invite_Label=UILabel");
		Host.AddPrefab("Prefabs/UI/Button_SystemFriendList001", "=SystemFriendsButtom",
			"Label_FriendName=UILabel",
			"Button_Delete=FriendsButton_DeleteSystemFriend,BoxCollider");
		Host.AddPrefab("Prefabs/UI/Button_FriendFBInvite", "=InviteFBFriendsButton",
			"Texture_Button_FBInvite=UITexture", "Texture_Button_FBInvite:UITexture.mainTexture='Data/03'",
			"Label_FBFriendName=UILabel",
			"Button_inviteFB_Background=UISlicedSprite",
			"Button_inviteFB=FriendsButton_InviteFriendFromFB,BoxCollider");
		// what an empty list shows
		Host.AddPrefab("Prefabs/UI/NoAskFriendsPowerButtons");
		Host.AddPrefab("Prefabs/UI/NoMailBoxReceiverButtons");
		Host.AddPrefab("Prefabs/UI/NoSystemFriendsButtons");

		return new string[] {
			// the page and its four sub-pages (Panel_Friend_MenuControll hides all but the main one);
			// the back button stays over them and finds the mail badge while the main page is shown
			"Panel_Friend=Panel_Friend_MenuControll,TweenPosition",
			"Panel_Friend/Button_BackForward=Click_BackForward,BoxCollider",
			// main: the give-power list, the mail box button with its badge, the other pages' buttons
			"Panel_Friend/Panel_FriendsMain/MailBox_view/MailBox_Grid=UIGrid,CreateAskFriendsPowerButtonMgr",
			"Panel_Friend/Panel_FriendsMain/Panel_Friend_PageUp=Panel_Friend_PageUp,BoxCollider",
			"Panel_Friend/Panel_FriendsMain/Panel_Friend_PageDown=Panel_Friend_PageDown,BoxCollider",
			"Panel_Friend/Panel_FriendsMain/Panel_Friend_PageUp:Panel_Friend_PageUp.CreateAskFriendsPowerButtonMgr_MailBox_Grid=Panel_Friend/Panel_FriendsMain/MailBox_view/MailBox_Grid",
			"Panel_Friend/Panel_FriendsMain/Panel_Friend_PageDown:Panel_Friend_PageDown.CreateAskFriendsPowerButtonMgr_MailBox_Grid=Panel_Friend/Panel_FriendsMain/MailBox_view/MailBox_Grid",
			"Panel_Friend/Panel_FriendsMain/ImageButton_CheckMail=Click_ImageButton_ReceiveFriendPowerList,BoxCollider",
			"Panel_Friend/Panel_FriendsMain/ImageButton_CheckMail/UI_Button_22=UISprite",
			"Panel_Friend/Panel_FriendsMain/ImageButton_CheckMail/UI_Button_22Dark=UISprite",
			"Panel_Friend/Panel_FriendsMain/ImageButton_CheckMail/UI_Button_22Light=UISprite",
			"Panel_Friend/Panel_FriendsMain/ImageButton_CheckMail/Label_MailNumberCounter=UILabel",
			"Panel_Friend/Panel_FriendsMain/ImageButton_AskPower=Click_ImageButton_AskPower,BoxCollider",
			"Panel_Friend/Panel_FriendsMain/ImageButton_TmpFriends=Click_ImageButton_TmpFriends,BoxCollider",
			"Panel_Friend/Panel_FriendsMain/ImageButton_InviteFriends=Click_ImageButton_InviteFriends,BoxCollider",
			// mail box: friends' power gifts and mails
			"Panel_Friend/Panel_CheckMail/AskPower_view/AskPower_Grid=UIGrid,CreateMailBoxReceiverButton,CheckMailBox",
			"Panel_Friend/Panel_CheckMail/CheckMail_PageUp=CheckMail_PageUp,BoxCollider",
			"Panel_Friend/Panel_CheckMail/CheckMail_PageDown=CheckMail_PageDown,BoxCollider",
			"Panel_Friend/Panel_CheckMail/CheckMail_PageUp:CheckMail_PageUp.CreateMailBoxReceiverButton_MailBox_Grid=Panel_Friend/Panel_CheckMail/AskPower_view/AskPower_Grid",
			"Panel_Friend/Panel_CheckMail/CheckMail_PageDown:CheckMail_PageDown.CreateMailBoxReceiverButton_MailBox_Grid=Panel_Friend/Panel_CheckMail/AskPower_view/AskPower_Grid",
			// system friends: requests, random players, system friends and the "n/10" counter
			"Panel_Friend/Panel_FriendSystem/Label_SystemFriendCounter=UILabel",
			"Panel_Friend/Panel_FriendSystem/FriendSystem_view/FriendSystem_Grid=UIGrid,CreateSystemFriendsButtonMgr",
			"Panel_Friend/Panel_FriendSystem/FriendSystem_view/FriendSystem_Grid:CreateSystemFriendsButtonMgr.mailCounter=Panel_Friend/Panel_FriendSystem/Label_SystemFriendCounter",
			"Panel_Friend/Panel_FriendSystem/FriendSystem_PageUp=FriendSystem_PageUp,BoxCollider",
			"Panel_Friend/Panel_FriendSystem/FriendSystem_PageDown=FriendSystem_PageDown,BoxCollider",
			"Panel_Friend/Panel_FriendSystem/FriendSystem_PageUp:FriendSystem_PageUp.CreateSystemFriendsButtonMgr_MailBox_Grid=Panel_Friend/Panel_FriendSystem/FriendSystem_view/FriendSystem_Grid",
			"Panel_Friend/Panel_FriendSystem/FriendSystem_PageDown:FriendSystem_PageDown.CreateSystemFriendsButtonMgr_MailBox_Grid=Panel_Friend/Panel_FriendSystem/FriendSystem_view/FriendSystem_Grid",
			// Facebook invites
			"Panel_Friend/Panel_InviteFriends/Label_InviteFriends_NOFriend_Tip=UILabel",
			"Panel_Friend/Panel_InviteFriends/InviteFriends_view/InviteFriends_Grid=UIGrid,CreateFriendsButtonMgr",
			"Panel_Friend/Panel_InviteFriends/InviteFriends_PageUp=InviteFriends_PageUp,BoxCollider",
			"Panel_Friend/Panel_InviteFriends/InviteFriends_PageDown=InviteFriends_PageDown,BoxCollider",
			"Panel_Friend/Panel_InviteFriends/InviteFriends_PageUp:InviteFriends_PageUp.CreateFriendsButtonMgr_MailBox_Grid=Panel_Friend/Panel_InviteFriends/InviteFriends_view/InviteFriends_Grid",
			"Panel_Friend/Panel_InviteFriends/InviteFriends_PageDown:InviteFriends_PageDown.CreateFriendsButtonMgr_MailBox_Grid=Panel_Friend/Panel_InviteFriends/InviteFriends_view/InviteFriends_Grid"
		};
	}
}
