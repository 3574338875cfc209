// Part of the scene table (see Scenes.cs).
using UnityEngine;

public static partial class Scenes
{
	// the icon shop in the lobby
	static string[] StageSelect()
	{
		return new string[] {
			// the icon shop page (MenuSencesMgr.OpenShopPage shows it)
			"Load_Icon_Table=Load_Icon_Table",
			"Panel_Shop=Shop,TweenPosition",
			"Panel_Shop/ShopIcon_0=UISprite,TweenScale",
			"Panel_Shop/ShopIcon_1=UISprite,TweenScale",
			"Panel_Shop/ShopIcon_2=UISprite,TweenScale",
			"Panel_Shop/Select_Left=Select_Left,BoxCollider",
			"Panel_Shop/Select_Right=Select_Right,BoxCollider",
		};
	}

	// the older stage path's stage list: the lobby as it was before the random songs ("sc003_stages"); its
	// stage buttons' parts bear the names that the random song rows look up, so the two lists are not in one scene;
	// registers the prefabs it instantiates
	static string[] StageList()
	{
		// a stage button (ButtonMainController builds one a stage; ButtonController renames its parts after its stage)
		Host.AddPrefab("Prefabs/UI/Button_item", "=ButtonController,BoxCollider",
			"Label_StageName=UILabel",
			"Label_StageNum=UILabel",
			"Label_SoungName=UILabel",
			"Label_Num=UILabel",
			"Child_ui03038=UISprite",
			"Child_Sprite_UI_BaseMap_05=Change_Songs,BoxCollider",
			"StageFriendIcon=ClickLookUpMyFriends,BoxCollider",
			"ThisStageFriends=CloseLookUpMyFriends,BoxCollider",
			"Texture_Icon_Object_Album=UITexture",
			"Sprite_UI_Object_02=UISprite",
			"Sprite_UI_BaseMap_07=UISprite",
			"Sprite_UI_BaseMap_07/Sprite_ui03028_0=UISprite",
			"Sprite_UI_BaseMap_07/Sprite_ui03028_1=UISprite",
			"Sprite_UI_BaseMap_07/Sprite_ui03028_2=UISprite",
			"ButtonClick_ChoiceStage=ParticleSystem");
		return new string[] {
			// the stage list's builder on the lobby's list grid, section buttons, the finished/total counts (the builder
			// gives each its section), the picture carousels and their arrows
			"Panel_Stage/Diff_Panel_Main/Panel_easy_view/Panel_easy_UIGrid=ButtonMainController",
			"Panel_Stage/Diff_Panel_Main/Panel_easy_view/Panel_easy_UIGrid:ButtonMainController.Panel_play=Panel_Play",
			"Panel_Stage/Diff_Panel_Main/Panel_easy_view/Panel_easy_UIGrid:ButtonMainController.Panel_Start=Panel_Start",
			"ImageButton_ui03021=SelectDifficulty,BoxCollider",
			"ImageButton_ui03022=SelectDifficulty,BoxCollider",
			"ImageButton_ui03023=SelectDifficulty,BoxCollider",
			"Sprite_ui03009_SelectBtnLock_01=UISprite",
			"Sprite_ui03009_SelectBtnLock_02=UISprite",
			"Label_OverStage_0=UILabel",
			"Label_OverStage_1=UILabel",
			"Label_OverStage_2=UILabel",
			"Select_Button_Grid=Move_Select_Button",
			"Select_Button_Grid/ButtonShow0=TweenPosition",
			"Select_Button_Grid/ButtonShow0/Select_Button0=UISprite",
			"Select_Button_Grid/ButtonShow1=TweenPosition",
			"Select_Button_Grid/ButtonShow1/Select_Button1=UISprite",
			"Select_Button_Grid/ButtonShow2=TweenPosition",
			"Select_Button_Grid/ButtonShow2/Select_Button2=UISprite",
			"Select_Button_Grid/ButtonShow3=TweenPosition",
			"Select_Button_Grid/ButtonShow3/Select_Button3=UISprite",
			"Select_Button_Grid/ButtonShow4=TweenPosition",
			"Select_Button_Grid/ButtonShow4/Select_Button4=UISprite",
			"Select_Carousel_Old=Move_Select_Btn",
			"Select_Picture_Left=Select_Picture_Left,BoxCollider",
			"Select_To_Left=Select_To_Left,BoxCollider",
			"Select_To_Right=Select_To_Right,BoxCollider",
			// the older play button in the start panel with its own effect, and the old confirm dialog
			"Panel_Play/ImageButton_StartPanel_AtBottom/ImageButton_Play=Press_Play_Button,BoxCollider",
			"Panel_Play/ImageButton_StartPanel_AtBottom/ImageButton_Play/ButtonClick_wave1_yellow_03036=ParticleSystem",
			"Panel_Start=Panel_Start_Controller",
			"Panel_Stage/Diff_Panel_Main/Panel_easy_view/Panel_easy_UIGrid:CreateRandomButtonMgr.Panel_Start=Panel_Start",
			"DoubleCheck=DoubleCheckMgr",
			"UI_DoubleCheck/Button_DoubleCheck_Cancel=DoubleCheck_Cancel,BoxCollider",
			"DoubleCheck:DoubleCheckMgr.UI_DoubleCheck=UI_DoubleCheck",
			"UI_DoubleCheck/Button_DoubleCheck_Cancel:DoubleCheck_Cancel.UI_DoubleCheck_Cancel=UI_DoubleCheck",
		};
	}

	// the older stage path's objects in the song scene: its objects and scripts; registers the prefabs it instantiates
	static string[] StagePlay()
	{
		// the function and collect icons that StageController puts on the buttons, one a sprite of the icon table
		foreach (string sprite in new string[] { "Score", "Star", "Heart" })
			Host.AddPrefab("Prefabs/UI/Icon_" + sprite, "=UISprite,TweenScale", ":UISprite.spriteName='" + sprite + "'");
		// the goal icons and labels on the left
		return new string[] {
			"Condition_0=UISprite", "Condition_Label_0=UILabel",
			"Condition_1=UISprite", "Condition_Label_1=UILabel",
			"Condition_2=UISprite", "Condition_Label_2=UILabel",
			"Condition_3=UISprite", "Condition_Label_3=UILabel",
			"Condition_4=UISprite", "Condition_Label_4=UILabel",
		};
	}
}
