using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The older stage path: the stage list's lobby (sc003_stages) by clicks, its goals in the song scene, the icon
// shop; then the rules they rest on.
public class StageTests
{
	static Avatar Me { get { return Avatar.instance(); } }

	// A new player of the server, with no results yet.
	static string NewPlayer()
	{
		Game.Init();
		string account = "stages" + Guid.NewGuid().ToString("N").Substring(0, 8);
		lock (Game.Server.Game) Game.Server.Game.CreatePlayer(account, "Stan");
		return account;
	}

	// A result the server keeps, as CBSetFinalGameData stores it.
	static void SetRecord(string account, int section, int stage, int star)
	{
		GameServer.Record r = new GameServer.Record();
		r.Score = 10000;
		r.Star = star;
		lock (Game.Server.Game) Game.Server.FindPlayer(account).Records[section + ":" + stage] = r;
	}

	// The older stage list's lobby, once its builder has had the player's stage data.
	static void Stages(string account)
	{
		Game.EnterLobby(account);
		Game.Run("wait 1");
		Reload();
	}

	static void Reload()
	{
		Game.Run("load sc003_stages");
		Game.Until(() => Game.Label("Label_OverStage_0") != "", 10);
	}

	static string Rows()
	{
		return "[" + string.Join(",", Me.PlayerStageInfo.Select(r => "[" + string.Join(",", r) + "]").ToArray()) + "]";
	}

	[Fact]
	public void SectionsOpenTheirOwnStageButtonsAndCountFromTheStageData()
	{
		Stages(NewPlayer());
		// A new player has the first stage of each section open, and the count reads the open ones.
		Assert.Equal("1/2", Game.Label("Label_OverStage_0"));
		Assert.Equal("1/1", Game.Label("Label_OverStage_1"));
		Assert.Equal("0/0", Game.Label("Label_OverStage_2"));
		Assert.False(Game.Shown("Button_item_00_00"));
		Game.Run("click ImageButton_ui03021");
		Assert.True(Game.Shown("Button_item_00_00") && Game.Shown("Button_item_00_01"));
		Assert.False(Game.Shown("Button_item_01_00"));
		Assert.Equal(0, Me.NowSection);
		Game.Run("click ImageButton_ui03022");
		Assert.True(Game.Shown("Button_item_01_00"));
		Assert.False(Game.Shown("Button_item_00_00") || Game.Shown("Button_item_00_01"));
		Assert.Equal(1, Me.NowSection);
	}

	[Fact]
	public void StageButtonsShowTheirStageSongLockBadgeAndStars()
	{
		string account = NewPlayer();
		SetRecord(account, 1, 0, 2);
		Stages(account);
		Game.Run("click ImageButton_ui03021", "wait 0.1");
		Assert.Equal("01", Game.Label("Label_StageNum_0_0"));
		Assert.Equal("Morning Song", Game.Label("Label_SoungName_0_0"));
		Assert.Equal("1/2", Game.Label("label_num_0_0"));
		Assert.NotNull(Game.Obj("Texture_Icon_Object_Album_0_0").GetComponent<UITexture>().mainTexture);
		// The first stage is open and unplayed: the new badge; the second is locked: the lock, no badge.
		Assert.True(Game.Shown("Child_ui03038_0_0"));
		Assert.False(Game.Shown("Sprite_ui03009_a_0_0") || Game.Shown("Sprite_ui03032_0_0"));
		Assert.True(Game.Shown("Sprite_ui03009_a_0_1"));
		Assert.False(Game.Shown("Child_ui03038_0_1"));
		// Clicking the locked stage opens nothing.
		Game.Run("click Button_item_00_01", "wait 0.7");
		Assert.False(Game.Shown("Panel_Play"));
		// The arrow cycles the stage's songs within their dates (song 3 is past its date).
		Game.Run("click Change_Songs_Button_0_0");
		Assert.Equal("Evening Song", Game.Label("Label_SoungName_0_0"));
		Assert.Equal("2/2", Game.Label("label_num_0_0"));
		Game.Run("click Change_Songs_Button_0_0");
		Assert.Equal("Morning Song", Game.Label("Label_SoungName_0_0"));
		// The second section's stage was cleared with 2 stars.
		Game.Run("click ImageButton_ui03022", "wait 0.1");
		Assert.True(Game.Shown("Sprite_ui03028_1_1_0"));
		Assert.False(Game.Shown("Sprite_ui03028_2_1_0") || Game.Shown("Child_ui03038_1_0"));
		// A pick takes its own button's shown song, though another button's arrow was clicked after it.
		Game.Run("click Change_Songs_Button_1_0", "click ImageButton_ui03021", "click Change_Songs_Button_0_0", "click ImageButton_ui03022", "click Button_item_01_00", "wait 0.7");
		Assert.Equal("Morning Song", Game.Label("Label_SongName"));
		Assert.Equal(1, Me.NowSongSerialNum);
	}

	[Fact]
	public void PickOpensTheStartAndRankPanelsAndFriendsOpenFromTheList()
	{
		Stages("player");
		// amy's result on the first stage (another test may have taken it from the shared server)
		SetRecord("amy", 0, 0, 2);
		Game.Run("click ImageButton_ui03021");
		int from = Host.Log.Count;
		// Play is in the start panel: before a pick there is none.
		Game.Run("click ImageButton_Play");
		Assert.True(Game.Logged("no active object ImageButton_Play", from));
		// The friend icon opens the stage's ranking from the list; another stage's close leaves it, its own removes it.
		string amy = Game.Server.FindPlayer("amy").AccNum.ToString();
		Game.Run("click StageFriendIcon_0_0");
		Game.Until(() => Me.ThisStageFriendsRankList.Exists(r => r["ID"].ToString() == amy), 10);
		Game.Run("wait 0.1");
		string row = "Button_FriendsRank_SendPower_" + Convert.ToInt32(Me.ThisStageFriendsRankList.Find(r => r["ID"].ToString() == amy)["Rank"]).ToString("00000") + "_" + amy;
		Assert.True(Game.Shown(row));
		Assert.Equal(20000, Singleton<ErrorFlagSingleton>.instance().errorFlag);
		Game.Run("click ThisStageFriends_0_1");
		Assert.True(Game.Shown(row));
		Game.Run("click ThisStageFriends_0_0");
		Assert.False(Game.Shown(row));
		Assert.False(Game.Shown("Panel_Play"));
		// A pick opens the start and rank panels with its stage's ranking.
		Game.Run("click Button_item_00_00", "wait 0.7");
		Assert.Equal("Morning Song", Game.Label("Label_SongName"));
		Assert.Equal("01", Game.Label("Label_StageNo"));
		Game.Until(() => Game.Shown(row), 10);
		// Play slides the rank title away and closes the start panel.
		TweenPosition title = GameObject.Find("Panel_Friend_Rank_Title").GetComponent<TweenPosition>();
		Game.Run("click ImageButton_Play", "wait 0.5");
		Assert.Equal(1200f, title.to.y);
		Assert.False(Game.Shown("Panel_Play"));
	}

	[Fact]
	public void ASongClearedInTheLobbyShowsOnTheStageList()
	{
		string account = NewPlayer();
		Game.EnterLobby(account);
		// The random list's song of stage index 0 (the random flow's section is 0); new songs until it comes.
		Game.Run("click 0_ImageButton_ui09000");
		Game.Until(() => Game.Obj("Button_RandomSong_2") != null, 10);
		while (Me.PlayerStageInfo_New.FindIndex(s => s["Index"].ToString() == "0") < 0) {
			List<Dictionary<string, object>> before = Me.PlayerStageInfo_New;
			Game.Run("wait 0.6", "click Button_RandomSong_WantNewSongs");
			Game.Until(() => Game.Shown("Button_OK"), 10);
			Game.Run("click Button_OK");
			Game.Until(() => Me.PlayerStageInfo_New != before, 10);
			Game.Run("wait 0.1");
		}
		Game.Run("wait 0.6", "click Button_RandomSong_" + Me.PlayerStageInfo_New.FindIndex(s => s["Index"].ToString() == "0"), "wait 0.8");
		Assert.Equal(0, Me.NowStage);
		// Cleared with 3 stars (SongTests play a song): the results scene sends its section and stage.
		Me.AvatarStageInfo["StarLevel"] = 3;
		Me.AvatarStageInfo["Score"] = 45678;
		Me.AvatarStageInfo["Max_Combo"] = 120;
		Me.AvatarStageInfo["Perfect"] = 90;
		Me.AvatarStageInfo["Good"] = 30;
		Me.AvatarStageInfo["Bad"] = 4;
		Me.AvatarStageInfo["Miss"] = 2;
		Me.NewRecord = "";
		Game.Run("load sc005");
		Game.Until(() => Me.NewRecord != "", 10);
		Reload();
		Assert.Equal("2/2", Game.Label("Label_OverStage_0"));
		Game.Run("click ImageButton_ui03021", "wait 0.1");
		Assert.True(Game.Shown("Sprite_ui03028_2_0_0"));
		Assert.False(Game.Shown("Child_ui03038_0_0"));
		Assert.True(Game.Shown("Child_ui03038_0_1"));
		Assert.False(Game.Shown("Sprite_ui03009_a_0_1"));
	}

	[Fact]
	public void StageGoalsShowAndAnIconOnAPadIsTakenByATap()
	{
		Stages(NewPlayer());
		// The stage's pick gives the goals; the song starts from the lobby's list.
		Game.Run("click ImageButton_ui03021", "click Button_item_00_00", "wait 0.7", "load sc003", "click 0_ImageButton_ui09000");
		Game.Until(() => Game.Obj("Button_RandomSong_0") != null, 10);
		Game.Run("wait 0.6", "click Button_RandomSong_0", "wait 0.8", "click ImageButton_Start");
		Game.Until(() => Game.Shown("Panel_open"), 20);
		// StageController is handed the pads and their icons, as its caller does.
		Game.Run("add MainCtrl StageController", "send MainCtrl AdvanceArrayCache " + string.Join(",", Enumerable.Range(0, 9).Select(i => "TouchBtn" + i + "_Advance").ToArray()));
		for (int i = 0; i < 9; i++) Game.Run("send MainCtrl CacheButtonIconObject TouchBtn" + i + " TouchBtn" + i + "_Icon " + i);
		Game.Run("wait 0.1");
		// Goal 1 is the score (target x1000), goal 2 collects 3 stars.
		Assert.Equal("50000", Game.Label("Condition_Label_0"));
		Assert.Equal("0/3", Game.Label("Condition_Label_1"));
		Game.Run("send MainCtrl ChangeStageLable 2 1", "send MainCtrl StartCreateRandomIcon", "send Panel_open StartPlayMusic");
		Assert.Equal("1/3", Game.Label("Condition_Label_1"));
		// A star comes on a pad at a random time in the song; a tap on that pad takes it.
		Game.Until(() => {
			for (int i = 0; i < 9; i++)
				foreach (Transform icon in Game.Obj("TouchBtn" + i).transform)
					if (icon.name == "Icon_Star(Clone)" && icon.gameObject.activeInHierarchy) Game.Run("press TouchBtn" + i);
			return Game.Label("Condition_Label_1") == "2/3";
		}, 20);
		StageController stage = GameObject.Find("MainCtrl").GetComponent<StageController>();
		Assert.False(stage.IsStageFinish());
		Game.Run("send MainCtrl ChangeStageLable 2 3", "send MainCtrl ChangeStageLable 1 50000");
		Assert.True(stage.IsStageFinish());
		Assert.Equal("1", Me.StageLimitInfoDict["Condition2"]["Success"]);
	}

	[Fact]
	public void ShopPageCyclesTheHitIconsBothWays()
	{
		Game.EnterLobby("player");
		Game.Run("send SencesMgr OpenShopPage", "wait 0.1");
		Assert.True(GameObject.Find("Panel_Shop").activeSelf);
		// The middle slot shows the first hit icon, the left one the last.
		Assert.Equal("Flower", GameObject.Find("ShopIcon_1").GetComponent<UISprite>().spriteName);
		Assert.Equal("Drum", GameObject.Find("ShopIcon_0").GetComponent<UISprite>().spriteName);
		Game.Run("click Select_Right");
		Assert.Equal("Drum", Avatar.instance().ButtonFlowerYoung);
		Game.Run("click Select_Left", "click Select_Left");
		Assert.Equal("Bell", Avatar.instance().ButtonFlowerYoung);
		Assert.Equal("Flower", GameObject.Find("ShopIcon_0").GetComponent<UISprite>().spriteName);
		// The older shop buttons' script fills its slots at its start too.
		Game.Run("add Old_Shop Shopping_Button", "wait 0.1", "send Old_Shop OnPress_RightButton");
		Assert.Equal("Drum", Avatar.instance().ButtonFlowerYoung);
	}

	[Fact]
	public void StageSelectPartsReadTheTables()
	{
		Stages("player");
		// The old confirm dialog starts hidden; its cancel closes it and drops the chosen song.
		GameObject check = GameObject.Find("DoubleCheck").GetComponent<DoubleCheckMgr>().UI_DoubleCheck;
		Assert.False(check.activeSelf);
		check.SetActive(true);
		Avatar.instance().iChooseASongButton = true;
		Game.Run("click Button_DoubleCheck_Cancel");
		Assert.False(check.activeSelf);
		Assert.False(Avatar.instance().iChooseASongButton);
		Assert.Null(GameObject.Find("Sprite_ui03009_SelectBtnLock_01"));
		int from = Host.Log.Count;
		Game.Run("click Select_To_Left");
		Assert.True(Game.Logged("Sound: 02_buttom", from));

		LoadMenuData data = GameObject.Find("StageInfo_DDO").GetComponent<LoadMenuData>();
		Assert.Equal(2, data.CountItem(0));
		Assert.Equal(1, data.CountItem(1));
		Assert.Equal("atlas_ui01001/Bell", data.GetPictureNum("5"));
		Assert.Equal("1;1", data.GetPictureSize("5"));
		Assert.Null(data.GetPictureNum("9"));
		List<List<string>> hit = data.GetSelectButtons();
		Assert.Equal(new string[] { "4", "5", "6" }, hit.ConvertAll(r => r[0]).ToArray());
		// The carousels show the hit icons, three round.
		Assert.Equal("Flower", GameObject.Find("Select_Button3").GetComponent<UISprite>().spriteName);
		Game.Run("send Select_Button_Grid MoveButton Right", "wait 1.2");
		Assert.Equal(-200f, GameObject.Find("ButtonShow0").transform.localPosition.x);
		// A direction other than Left or Right moves nothing.
		Game.Run("send Select_Button_Grid MoveButton Up", "wait 1.2");
		Assert.Equal(-200f, GameObject.Find("ButtonShow0").transform.localPosition.x);
		Game.Run("click Select_Picture_Left");
		Assert.Equal(-200f, GameObject.Find("Select_Button_Grid").transform.localPosition.x);
	}

	// ---- the rules the jobs rest on ----

	// Each section's group holds its rows of the Stage table in order: section 1's stage 0 is the table's third
	// row (songs 2|1); a section with no stages opens none and hides the others.
	[Fact]
	public void SectionsGroupTheStageTableRowsInOrder()
	{
		Stages(NewPlayer());
		Game.Run("click ImageButton_ui03022");
		Assert.Equal("Evening Song", Game.Label("Label_SoungName_1_0"));
		Assert.Equal("1/2", Game.Label("label_num_1_0"));
		Assert.Equal(-240f, Game.Obj("Button_item_00_01").transform.localPosition.y);
		Game.Run("click ImageButton_ui03023");
		Assert.Equal(2, Me.NowSection);
		Assert.False(Game.Shown("Button_item_01_00") || Game.Shown("Button_item_00_00"));
		Game.Run("click ImageButton_ui03022", "click Button_item_01_00", "wait 0.7");
		Assert.Equal(1, Me.NowSection);
		Assert.Equal(0, Me.NowStage);
		Assert.Equal(2, Me.NowSongSerialNum);
	}

	// A row a stage of the table: section, stage, played (a result came), won (the stage is open), stars.
	[Fact]
	public void StageDataRowsComeFromThePlayersResults()
	{
		string account = NewPlayer();
		Stages(account);
		Assert.Equal("[[0,0,0,1,0],[0,1,0,0,0],[1,0,0,1,0]]", Rows());
		// A failed song (no star) is played, not won: the next stays locked.
		SetRecord(account, 0, 0, 0);
		Reload();
		Assert.Equal("[[0,0,1,1,0],[0,1,0,0,0],[1,0,0,1,0]]", Rows());
	}

	// A stage is open when it is the first of its section, when it was cleared, or when the one before was.
	[Fact]
	public void AStageOpensWhenFirstClearedOrAfterACleared()
	{
		string account = NewPlayer();
		SetRecord(account, 0, 1, 3);
		Stages(account);
		Assert.Equal("[[0,0,0,1,0],[0,1,1,1,3],[1,0,0,1,0]]", Rows());
		SetRecord(account, 0, 1, 0);
		SetRecord(account, 0, 0, 1);
		Reload();
		Assert.Equal("[[0,0,1,1,1],[0,1,1,1,0],[1,0,0,1,0]]", Rows());
		Assert.Equal("2/2", Game.Label("Label_OverStage_0"));
	}
}
