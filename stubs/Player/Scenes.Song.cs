// Part of the scene table (see Scenes.cs).
using UnityEngine;

public static partial class Scenes
{
	// song play sc004: its objects and scripts; registers the prefabs it instantiates
	static string[] Song()
	{
		// A note's icon and button (the prefab roots' scale is the sprite's size in UI pixels).
		Host.AddPrefab("Prefabs/UI/Fly_Button", "=UISprite,Animation", ":Transform.localScale='172,172,1'");
		// The drag button's tween, at the end of each hop, has the root's GraphicPath move it on to the next point.
		Host.AddPrefab("Prefabs/Drag_Point", "=DragHit,GraphicPath,UISprite,TweenPosition,BoxCollider", ":BoxCollider.size='128,128,1'",
			":TweenPosition.eventReceiver=", ":TweenPosition.callWhenFinished='ChangePointTween'");
		Host.AddPrefab("Prefabs/Press_Point", "=PressHit,GraphicPath,UISprite,TweenPosition,BoxCollider", ":BoxCollider.size='128,128,1'");
		Host.AddPrefab("Prefabs/Point_Change", "=UISprite,TweenPosition");
		Host.AddPrefab("Prefabs/Drag_Line", "=UISprite,TweenScale");
		Host.AddPrefab("Prefabs/Press_Change", "=UISprite,TweenPosition");
		Host.AddPrefab("Prefabs/Press_Line", "=UISprite,TweenScale");
		Host.AddPrefab("Prefabs/SwipeType", "Sprite_UI_Object_34=UISprite");
		Host.AddPrefab("prefabs/UI/Panel_Combo", "Label_BtnCombo=UILabel");
		// The countdown after continue; its animation calls ContinueGame when it ends.
		Host.AddPrefab("Prefabs/Scene/UIReciprocal", "=ReciprocalGameContinue,UISprite");

		return new string[] {
			// The UI camera: one world unit is one pixel of the 640x960 screen.
			"Main Camera=Camera,UICamera",
			"Main Camera:Camera.orthographicSize='480'",
			"MainCtrl=MainCtrl,SwipeHit,BackGroundMove",
			"Top_ToolBar/Label_SongName=UILabel",
			"Top_ToolBar/Label_Score_CHTNub=UILabel",
			"Bottom_ToolBar=Hp_Init",
			"Bottom_ToolBar/FilledSprite_UI_Object_08=UIFilledSprite,HPControl",
			"Bottom_ToolBar/FilledSprite_UI_Object_38=UIFilledSprite",
			"Bottom_ToolBar/Sprite_UI_Object_08Light=UISprite",
			"Bottom_ToolBar/Sprite_UI_Object_38Light=UISprite",
			"Bottom_ToolBar/HP_Light=UISprite",
			"Texture_UI_BackGround=UITexture,TweenPosition,TweenScale",
			// The loading panel: bar, its light, the tip.
			"UI_GameLoading/FilledSprite_UI_Object_08Light02=UIFilledSprite",
			"UI_GameLoading/Sprite_UI_Object_39=UISprite",
			"UI_GameLoading/Label_Tip=UILabel,LoadingTip",
			// The HP bar's rise effect (found after the loading panel has gone).
			"Bottom_ToolBar/Sprite_UI_Object_39=ParticleSystem",
			"Label_lyrics=UILabel,ShowLyrics",
			"Panel_SongInfo=ShowCondition,InvisibleSelf",
			"Panel_SongInfo/Label_condition1=UILabel",
			"Panel_SongInfo/Label_condition2=UILabel",
			"Panel_SongInfo/Label_condition3=UILabel",
			"Panel_SongInfo/Texture_Album=UITexture,DestroyConditionBG",
			// The intro: its animation calls PlayMusic.StartPlayMusic at its end.
			"Panel_open=PlayMusic",
			"Panel_open/StarGate=ParticleSystem,OpenPlayParticle",
			"Panel_close=ClosePlayParticle",
			"Panel_close/CloseParticle=ParticleSystem",
			"LoadHitPoint=LoadHitPoint",
			"AssetBundleMgr=LoadAssetBundle",
			// The effect pool's originals.
			"EffectMgr=EffectMgr",
			"EffectMgr/Blue_Start=UISlicedSprite,UISpriteAnimation",
			"EffectMgr/Blue_End=UISlicedSprite,UISpriteAnimation",
			"EffectMgr/Green_Start=UISlicedSprite,UISpriteAnimation",
			"EffectMgr/Green_End=UISlicedSprite,UISpriteAnimation",
			"EffectMgr/Red=UISlicedSprite,UISpriteAnimation",
			"EffectMgr/Yellow/SlicedSprite_animation_TouchEffect_Yellow=UISlicedSprite,UISpriteAnimation",
			"EffectMgr:EffectMgr.Blue_Start=EffectMgr/Blue_Start",
			"EffectMgr:EffectMgr.Blue_End=EffectMgr/Blue_End",
			"EffectMgr:EffectMgr.Green_Start=EffectMgr/Green_Start",
			"EffectMgr:EffectMgr.Green_End=EffectMgr/Green_End",
			"EffectMgr:EffectMgr.Red=EffectMgr/Red",
			"EffectMgr:EffectMgr.Yellow=EffectMgr/Yellow",
			// The 3x3 pads with their effect slots; MainTouchButton gives each its icon and advance icon.
			"Panel_Touch=MainTouchButton",
			"Panel_Touch/Advance_Icon=UISprite,TweenScale",
			"Panel_Touch:MainTouchButton.Advance_Icon=Panel_Touch/Advance_Icon",
			"Panel_Touch/TouchBtn0=ButtonTouch,SphereCollider",
			"Panel_Touch/TouchBtn1=ButtonTouch,SphereCollider",
			"Panel_Touch/TouchBtn2=ButtonTouch,SphereCollider",
			"Panel_Touch/TouchBtn3=ButtonTouch,SphereCollider",
			"Panel_Touch/TouchBtn4=ButtonTouch,SphereCollider",
			"Panel_Touch/TouchBtn5=ButtonTouch,SphereCollider",
			"Panel_Touch/TouchBtn6=ButtonTouch,SphereCollider",
			"Panel_Touch/TouchBtn7=ButtonTouch,SphereCollider",
			"Panel_Touch/TouchBtn8=ButtonTouch,SphereCollider",
			"Panel_Touch/Effect0", "Panel_Touch/Effect1", "Panel_Touch/Effect2",
			"Panel_Touch/Effect3", "Panel_Touch/Effect4", "Panel_Touch/Effect5",
			"Panel_Touch/Effect6", "Panel_Touch/Effect7", "Panel_Touch/Effect8",
			"Label_BGCombo=UILabel,TweenScale",
			// "ready" / "let's go" before the first note.
			"Reciprocal=Reciprocal",
			"Reciprocal/UIReciprocal=UISprite",
			// The pause panel (before the pause button, which hides it).
			"Panel_STOP/Button_Continue=GameContinue,BoxCollider",
			"Panel_STOP/Button_Exit=GameExit,BoxCollider",
			"Button_Pause=GamePause,BoxCollider"
		};
	}
}
