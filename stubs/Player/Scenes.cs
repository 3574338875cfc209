// The scene table: which scripts the engine's scenes and prefabs hold on which named objects
// (the scene and prefab files are not part of the scripts, so this stands in for them).
using UnityEngine;

public static partial class Scenes
{
	static bool registered;

	public static void Register()
	{
		if (registered) return;
		registered = true;

		// Persistent objects that InstantiateMgr brings up; "^" keeps a prefab across scene loads.
		Host.AddPrefab("Init_Prefabs/AvatarInfo_DDO", "=AvatarInfoMgr");
		Host.AddPrefab("Init_Prefabs/StageInfo_DDO", "=StageInfoMgr,LoadMenuData");
		Host.AddPrefab("Init_Prefabs/SoundAsset", "=LoadSoundAsset");
		Host.AddPrefab("Init_Prefabs/FaceLoader", "^", "=FaceLoader");
		Host.AddPrefab("Init_Prefabs/AudioObject", "^");
		Host.AddPrefab("Init_Prefabs/UI_LoadingAndWaiting", "^");
		Host.AddPrefab("Init_Prefabs/ErrorMgr", "^", "=ErrorMgr",
			"MessageBox/Label_ErrorMsg=UILabel",
			"MessageBox/Button_OK=Button_ErrorMsgBox,BoxCollider",
			"MessageBox/Button_OK/Label_OK=UILabel",
			"MessageBox/Button_Later=BoxCollider",
			"MessageBox/Button_Later/Label_Later=UILabel",
			"MessageBox/Checkbox_X=BoxCollider",
			":ErrorMgr.messageBox=MessageBox",
			":ErrorMgr.errorUILabel=MessageBox/Label_ErrorMsg",
			":ErrorMgr.button1=MessageBox/Button_OK",
			":ErrorMgr.buttonUILabel=MessageBox/Button_OK/Label_OK",
			":ErrorMgr.button2=MessageBox/Button_Later",
			":ErrorMgr.buttonUILabel2=MessageBox/Button_Later/Label_Later",
			":ErrorMgr.Checkbox_X=MessageBox/Checkbox_X",
			"MessageBox/Button_OK:Button_ErrorMsgBox.messageBox=MessageBox");

		// 0: boot, platform sign-in; its relogin button starts the sign-in again when it failed
		Host.AddScene("APLogin",
			"Login=APLogin",
			"Button_Relogin=OnClickRelogin,BoxCollider",
			"MuseControler=MuseControler",
			"InstantiateMgr=InstantiateMgr",
			"UI_Home=Show_9tap");
		// title: log in to the game server, download the sounds, tap to start
		Host.AddScene("sc002",
			"LoadMenuScenes=LoadMenu",
			"UI_GameLoading/FilledSprite_UI_Object_08Light02=UIFilledSprite",
			"Scenes2=Set_Scenes2_Patricle",
			"!UI_EnterName");
		// new player: name and tutorial
		Host.AddScene("sc001",
			"Scenes1=CreateScenes1",
			"UI_EnterName/Label_Avatar_Name=UILabel",
			"UI_EnterName/Button_EnterName=InputAvatarName,BoxCollider",
			"UI_Loading",
			"Torturial=TorturialControl,BoxCollider",
			"UI_Toturial/Texture_Toturial=UITexture",
			"UI_Toturial/left",
			"UI_Toturial/right",
			"UI_GameLoading/FilledSprite_UI_Object_08Light02=UIFilledSprite",
			"Label_Loading_Step=UILabel",
			"Sprite_UI_Object_39");
		// lobby with its friends pages, song play, results (Scenes.Lobby.cs, Scenes.Friends.cs, Scenes.Song.cs,
		// Scenes.Results.cs); the older stage path adds its shop to the lobby and its goals to the song, and has
		// its own lobby, the older stage list (Scenes.Stages.cs)
		string[] lobby = Join(Lobby(), FriendPages(), StageSelect());
		Host.AddScene("sc003", lobby);
		Host.AddScene("sc004", Join(Song(), StagePlay()));
		Host.AddScene("sc005", Results());
		Host.AddScene("sc003_stages", Join(lobby, StageList()));
	}

	static string[] Join(params string[][] parts)
	{
		System.Collections.Generic.List<string> all = new System.Collections.Generic.List<string>();
		foreach (string[] part in parts) all.AddRange(part);
		return all.ToArray();
	}
}
