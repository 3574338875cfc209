// Part of the scene table (see Scenes.cs).
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	// lobby sc003: status, bars, sections, random songs, start panel, settings: its objects and scripts; registers the prefabs it instantiates
	static string[] Lobby()
	{
		// section button (Select_Diff_Controller), song row and the more-song / new-songs block
		// (CreateRandomButtonMgr), a friend's row of the stage ranking (CreateSendFriendsPowerButtonMgr)
		Host.AddPrefab("Prefabs/UI/ImageButton_ui090", "=DifficultyButton2,UIImageButton,BoxCollider",
			"Label_Stage_ui090=UILabel",
			"Sprite_Main_ui090=UISprite");
		Host.AddPrefab("Prefabs/UI/Button_item_001", "=RandomButtonController,BoxCollider",
			"Sprite_UI_BaseMap_05=UISprite",
			"Sprite_UI_BaseMap_07=UISprite",
			"Sprite_ui03028_0=UISprite",
			"Sprite_ui03028_1=UISprite",
			"Sprite_ui03028_2=UISprite",
			"Label_SoungName=UILabel",
			"Label_NeedPower=UILabel",
			"Label_change=UILabel",
			"Texture_Icon_Object_Album=UITexture",
			"ButtonClick_ChoiceStage=ParticleSystem",
			":RandomButtonController.ButtonClick_ChoiceStage=ButtonClick_ChoiceStage");
		Host.AddPrefab("Prefabs/UI/MoreFunction",
			"Button_RandomSong_AddMoreSongs=AddMoreRandomButton,BoxCollider",
			"Button_RandomSong_AddMoreSongs/Label_Money_Button_item_002=UILabel",
			"Button_RandomSong_AddMoreSongs/ButtonClick_ChoiceStage_Button_item_002=ParticleSystem",
			"Button_RandomSong_WantNewSongs=WantNewSongs,BoxCollider",
			"Button_RandomSong_WantNewSongs/Label_Money_Button_item_003=UILabel",
			"Button_RandomSong_WantNewSongs/ButtonClick_ChoiceStage_Button_item_003=ParticleSystem");
		Host.AddPrefab("Prefabs/UI/Button_FriendsRank_SendPower", "=SendFriendsPowerButton",
			"Texture_Button_SendPower=UITexture",
			"Label_RankNum=UILabel",
			"Label_RankName=UILabel",
			"Label_RankScore=UILabel",
			"Sprite_Icon_Object_SendPower01=UISprite",
			"TiledSpecular_UI_Object_08Light_4=UISprite",
			"Button_SendPower=FriendsButton_SendRankFriendPower,BoxCollider",
			"Button_SendPower_Arrow=UISprite",
			"Button_SendPower_Background=UISlicedSprite");
		Host.AddPrefab("Prefabs/UI/Label_Friend_Rank_LessFriend_Tip", "=UILabel",
			":UILabel.text='Invite more friends to play this song!'");

		List<string> e = new List<string>(new string[] {
			"SencesMgr=MenuSencesMgr",
			// status and top bar (slides away while a song is picked)
			"UI_Top/Child_UIUP=TweenPosition",
			"UI_Top/Child_UIUP/SetPlayerInfo=SetPlayerInfo",
			"UI_Top/Child_UIUP/Label_Name=UILabel",
			"UI_Top/Child_UIUP/Label_Money=UILabel",
			"UI_Top/Child_UIUP/Texture_Icon_Object_10=UITexture", "UI_Top/Child_UIUP/Texture_Icon_Object_10:UITexture.mainTexture='Data/03'",
			"UI_Top/Child_UIUP/Power=Power",
			"UI_Top/Child_UIUP/Label_Power=UILabel",
			"UI_Top/Child_UIUP/Label_Time=UILabel",
			"UI_Top/Child_UIUP/ButtonClick_wave2_blue=ParticleSystem",
			"UI_Top/Child_UIUP/ButtonClick_wave2_purple=ParticleSystem",
			"UI_Top/Child_UIUP/ButtonClick_wave2_red=ParticleSystem",
			// bottom bar: back, shop, friends, settings
			"ImageButtonAtBottom",
			"ImageButtonAtBottom/ButtomClick_purple=ParticleSystem",
			"ImageButtonAtBottom/ButtomClick_green=ParticleSystem",
			"ImageButtonAtBottom/ButtomClick_yellow=ParticleSystem",
			"ImageButtonAtBottom/ButtomClick_blue=ParticleSystem",
			// main page; the stage panel slides from the sections (x 0) to the song list (x -800)
			"Panel_Main",
			"Panel_Stage/Diff_Panel_Main#Diff_Panel_Main=TweenPosition",
			"Panel_Stage/Diff_Panel_Main/ButtonClick_wave2_green=ParticleSystem",
			"Panel_Stage/Diff_Panel_Main/Select_Diff_view#Select_Diff_view=UIDraggablePanel",
			"Panel_Stage/Diff_Panel_Main/Select_Diff_view/Select_Diff_Grid=Select_Diff_Controller,UIGrid",
			"Panel_Stage/Diff_Panel_Main/Select_Diff_view/Select_Diff_Grid:UIGrid.arrangement='Vertical'",
			"Panel_Stage/Diff_Panel_Main/Select_Diff_view/Select_Diff_Grid:UIGrid.cellHeight='120'",
			"Panel_Stage/Diff_Panel_Main/Panel_easy_view=UIDraggablePanel",
			"Panel_Stage/Diff_Panel_Main/Panel_easy_view/Panel_easy_UIGrid#Panel_easy_UIGrid=UIGrid,CreateRandomButtonMgr,LoadMenuData",
			"Panel_Stage/Diff_Panel_Main/Panel_easy_view/Panel_easy_UIGrid:UIGrid.arrangement='Vertical'",
			"Panel_Stage/Diff_Panel_Main/Panel_easy_view/Panel_easy_UIGrid:UIGrid.cellHeight='240'",
			"Panel_Stage/Diff_Panel_Main/Panel_easy_ScrollBar#ScrollBar=UIScrollBar,ScrollBarController",
			"Panel_Stage/Diff_Panel_Main/HintScrollDownArrow=HintScrollDownArrow",
			"Panel_Stage/Diff_Panel_Main/HintScrollDownArrow/Sprite_UI_Button_29_Arrow=UISprite",
			"Panel_Stage/Diff_Panel_Main/HintScrollDownArrow:HintScrollDownArrow.Panel_easy_ScrollBar=Panel_Stage/Diff_Panel_Main/Panel_easy_ScrollBar",
			"Panel_Stage/Diff_Panel_Main/HintScrollDownArrow:HintScrollDownArrow.Sprite_UI_Button_29_Arrow=Panel_Stage/Diff_Panel_Main/HintScrollDownArrow/Sprite_UI_Button_29_Arrow",
			// start panel of the picked song with this stage's friend ranking
			"Panel_Play",
			"Panel_Play/ImageButton_StartPanel_AtBottom=TweenPosition",
			"Panel_Play/ImageButton_StartPanel_AtBottom/Label_Select11=UILabel",
			"Panel_Play/ImageButton_StartPanel_AtBottom/ImageButton_Start=Press_Play_Button_New,BoxCollider",
			"Panel_Play/ImageButton_StartPanel_AtBottom/ButtonClick_wave1_yellow_03036=ParticleSystem",
			"Panel_Play/ImageButton_StartPanel_AtBottom/ImageButton_Exit=Press_Exit_Button,BoxCollider",
			"Panel_Play/ImageButton_StartPanel_AtBottom/ButtonClick_wave1_yellow_03064=ParticleSystem",
			"Panel_Play/Panel_Friend_Rank_Title=TweenPosition",
			"Panel_Play/Panel_Rank_view=TweenPosition,UIDraggablePanel",
			"Panel_Play/Panel_Rank_view/Panel_Rank_Grid=CreateSendFriendsPowerButtonMgr,UIGrid",
			"Panel_Play/Panel_Rank_view/Panel_Rank_Grid:UIGrid.arrangement='Vertical'",
			"Panel_Play/Panel_Rank_view/Panel_Rank_Grid:UIGrid.cellHeight='130'",
			"Panel_Play/Panel_Rank_view/Panel_Rank_Grid:UIGrid.sorted='true'",
			"Panel_Play/Panel_Rank_view/Label_Friend_Rank_NOFriend_Tip=UILabel",
			"Panel_Play/Panel_Rank_view/Label_Friend_Rank_NOFriend_Tip:UILabel.text='No friend has played this song yet.'",
			// friends page: its content is Scenes.Friends.cs's
			"Panel_Friend",
			// settings page
			"Panel_System=Setting,TweenPosition",
			"Panel_System/Texture_AD=UITexture",
			"Panel_System/Setting_Music=UISlider",
			"Panel_System/Setting_Sound=UISlider",
			"Panel_System/Checkbox_Friend=UICheckbox,BoxCollider",
			"Panel_System/Checkbox_Friend:UICheckbox.eventReceiver=Panel_System",
			"Panel_System/Checkbox_Friend:UICheckbox.functionName='GetFriend'",
			"Panel_System/Checkbox_Vibrate=UICheckbox,BoxCollider",
			"Panel_System/Checkbox_Vibrate:UICheckbox.eventReceiver=Panel_System",
			"Panel_System/Checkbox_Vibrate:UICheckbox.functionName='Setting_DontVibrate'",
			"Panel_System/Button_X=PressXandExit,BoxCollider",
			// built later from prefabs, so not to be made when looked up before
			"!MoreFunction",
			"!Button_RandomSong_AddMoreSongs",
			"!Button_RandomSong_WantNewSongs",
			"!ButtonClick_ChoiceStage_Button_item_002",
			"!ButtonClick_ChoiceStage_Button_item_003",
			"!Label_Friend_Rank_LessFriend_Tip"
		});
		// The bottom buttons know each other's names (set in the inspector); the top bar's the same.
		string[] bottom = { "01", "02", "03", "04" };
		string[] bottomNames = { "Return_Button_Name", "Shop_Button_Name", "Friend_Button_Name", "Setting_Button_Name" };
		foreach (string n in bottom)
		{
			string b = "ImageButtonAtBottom/ImageButton_UI_Button_" + n;
			e.Add(b + "#BottomButton=BottomButtonController,UIImageButton,BoxCollider");
			e.Add(b + "/UI_Button_" + n + "=UISprite");
			for (int i = 0; i < bottom.Length; i++) e.Add(b + ":BottomButtonController." + bottomNames[i] + "='ImageButton_UI_Button_" + bottom[i] + "'");
		}
		string[] top = { "Shop", "Friend", "Setting" };
		foreach (string n in top)
		{
			string b = "UI_Top/Child_UIUP/Button_Top_" + n;
			e.Add(b + "=UpperButtonController,BoxCollider");
			foreach (string m in top) e.Add(b + ":UpperButtonController." + m + "_Button_Name='Button_Top_" + m + "'");
		}
		return e.ToArray();
	}
}
