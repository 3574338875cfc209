// Part of the scene table (see Scenes.cs).
using UnityEngine;

public static partial class Scenes
{
	// results sc005: its objects and scripts; registers the prefabs it instantiates
	static string[] Results()
	{
		// A leaderboard row: face, name, score, rank, base, own-row highlight, challenge button.
		Host.AddPrefab("Prefabs/UI/FinalScene_BillBoard",
			"Texture_Button_SendPower=UITexture",
			"Label_RankName=UILabel",
			"Label_RankScore=UILabel",
			"Label_RankNum=UILabel",
			"Sprite_Icon_Object_BillBoard01=UISprite",
			"TiledSpecular_UI_Object_08Light_4=UISprite",
			"Button_inviteFB=PushToFB,BoxCollider",
			"Button_inviteFB/Button_inviteFB_Background=UISlicedSprite");
		// The intro (the base maps' tweens) ends in the scene event FinalScene.StartPlayScene, which hides
		// Close and counts the result up; Button_UI_Button_12 sends ShowExitParticle when pressed and
		// opens the leaderboard, where next song and play again are.
		return new string[] {
			"Scenes5=CreateScene5",
			"FinalScene=OpenFinalScene",
			"FinalScene/Close=UISprite",
			"FinalScene:OpenFinalScene.Close=FinalScene/Close",
			"TiledSprite_UI_BaseMap_25=UISprite,TweenPosition",
			"TiledSprite_UI_BaseMap_26=UISprite,TweenPosition",
			"FinalScenesCtrl=FinalScenes",
			"FinalScenesCtrl/Condition1/Cond_Label_1=UILabel",
			"FinalScenesCtrl/Condition2/Cond_Label_2=UILabel",
			"FinalScenesCtrl/Condition3/Cond_Label_3=UILabel",
			"FinalScenesCtrl/Condition4/Cond_Label_4=UILabel",
			"FinalScenesCtrl/Condition5/Cond_Label_5=UILabel",
			"FinalScenesCtrl/ScoreObject/Label_score=UILabel",
			"FinalScenesCtrl/ScoreObject/Sprite_ui05013=UISprite",
			"FinalScenesCtrl/ScoreObject/ScoreFirework=ParticleSystem",
			"FinalScenesCtrl/SartLevel1=UISprite",
			"FinalScenesCtrl/SartLevel2=UISprite",
			"FinalScenesCtrl/SartLevel3=UISprite",
			"FinalScenesCtrl/HpMax_FireworkRain=ParticleSystem",
			"FinalScenesCtrl/Stage_Succes=UISprite",
			"FinalScenesCtrl/Stage_Faild=UISprite",
			"Button_UI_Button_12=FinalSenceButton,BoxCollider",
			"Button_UI_Button_12/ButtonClick_Exit=ParticleSystem",
			"Button_UI_Button_15=PushToFB,BoxCollider",
			"Button_UI_Button_15/ButtonClick_Share=ParticleSystem",
			"Panel_BillBoard=ShowBillBoard",
			"Panel_BillBoard/Label_Friend_Rank_NOFriend_Tip=UILabel",
			"Panel_BillBoard/Panel_Rank_view/Panel_Rank_Grid=UIGrid",
			"Panel_BillBoard/Button_Next=Press_Next_Button,BoxCollider",
			"Panel_BillBoard/Button_Next/Press_Effect=ParticleSystem",
			"Panel_BillBoard/Button_Next:Press_Next_Button.Press_Effect=Panel_BillBoard/Button_Next/Press_Effect",
			"Panel_BillBoard/Button_Again=Play_This_Song_Again,BoxCollider",
			"Panel_BillBoard/Button_Again/Label_Select11_Again_power=UILabel",
			"Panel_BillBoard/Button_Again/ButtonClick_wave1_yellow_03036_Again=ParticleSystem"
		};
	}
}
