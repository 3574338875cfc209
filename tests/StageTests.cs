using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The older stage path in the lobby and the song scene, and the icon shop.
public class StageTests
{
	// The older stage list's lobby, once the requests of the lobby's entry have been answered.
	static void Lobby()
	{
		Game.EnterLobby("player");
		Game.Run("wait 1", "load sc003_stages", "wait 0.5");
	}

	// Makes the two stage buttons of section 0 as the stage list does: ButtonController, its stage, then its songs.
	static void StageButtons()
	{
		Lobby();
		Game.Run("add Button_item_00_00 ButtonController ; send Button_item_00_00 ChangeLabelNum 0 0 0 1 0 ; send StageInfo_DDO GiveSongSerialNum 0 0",
			"add Button_item_00_01 ButtonController ; send Button_item_00_01 ChangeLabelNum 0 1 1 1 2 ; send StageInfo_DDO GiveSongSerialNum 0 1",
			"wait 0.1");
	}

	[Fact]
	public void StageButtonsCycleTheirSongsAndPickAStage()
	{
		StageButtons();
		// Song 3 is past its disable date, so stage 0 has songs 1 and 2 and stage 1 only song 4.
		Assert.Equal("Morning Song", Game.Label("Label_SoungName_0_0"));
		Assert.Equal("1/2", Game.Label("label_num_0_0"));
		Assert.Equal("1/1", Game.Label("label_num_0_1"));
		Assert.Equal("02", Game.Label("Label_StageNum_0_1"));
		Game.Run("click Change_Songs_Button_0_0");
		Assert.Equal("Evening Song", Game.Label("Label_SoungName_0_0"));
		Assert.Equal(2, Avatar.instance().NowSongSerialNum);
		Game.Run("click Change_Songs_Button_0_0");
		Assert.Equal("1/2", Game.Label("label_num_0_0"));

		Game.Run("click Button_item_00_01", "wait 1");
		Assert.Equal(4, Avatar.instance().NowSongSerialNum);
		Assert.Equal(1, Avatar.instance().NowStage);
		Assert.Equal("3|1~2", StageInfo.instance().Global_StageInfoArray[0]);
		Assert.Equal("Spring Song", Game.Label("Label_SongName"));
		Assert.Equal("02", Game.Label("Label_StageNo"));
		TweenPosition title = GameObject.Find("Panel_Friend_Rank_Title").GetComponent<TweenPosition>();
		TweenPosition rank = GameObject.Find("Panel_Rank_view").GetComponent<TweenPosition>();

		// Play slides the start panel, the rank list and the rank title away, and closes the start panel.
		Game.Run("click ImageButton_Play", "wait 0.5");
		Assert.Equal(1200f, title.to.y);
		Assert.Equal(1200f, rank.to.y);
		Assert.Null(GameObject.Find("Panel_Play"));
	}

	[Fact]
	public void StageFriendsOpenAndCloseForTheirOwnStage()
	{
		StageButtons();
		Game.Run("click StageFriendIcon_0_1");
		Assert.Equal(1, Avatar.instance().NowStage);
		Assert.Equal(10000, Singleton<ErrorFlagSingleton>.instance().errorFlag);
		// The stage's ranking comes with the player in it.
		Game.Until(() => Avatar.instance().ThisStageFriendsRankList.Count > 0, 10);
		// Another stage's close leaves the list; its own clears it.
		Game.Run("click ThisStageFriends_0_0");
		Assert.NotEmpty(Avatar.instance().ThisStageFriendsRankList);
		Game.Run("click ThisStageFriends_0_1");
		Assert.Empty(Avatar.instance().ThisStageFriendsRankList);
		// The rank rows close the wait box; where the lobby's row prefab is missing, close it here.
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 20000;
		Game.Run("wait 0.1");
	}

	[Fact]
	public void StageGoalsShowAndFinishInTheSongScene()
	{
		StageButtons();
		Game.Run("click Button_item_00_00", "wait 0.7", "load sc004", "add StageGoals StageController", "wait 0.1");
		// Goal 1 is the score (target x1000), goal 2 collects 3 stars.
		Assert.Equal("50000", Game.Label("Condition_Label_0"));
		Assert.Equal("0/3", Game.Label("Condition_Label_1"));
		Assert.Null(GameObject.Find("Condition_Label_2"));
		StageController stage = GameObject.Find("StageGoals").GetComponent<StageController>();
		Game.Run("send StageGoals ChangeStageLable 2 3");
		Assert.Equal("3/3", Game.Label("Condition_Label_1"));
		Assert.False(stage.IsStageFinish());
		Game.Run("send StageGoals ChangeStageLable 1 50000");
		Assert.True(stage.IsStageFinish());
		Assert.Equal("1", Avatar.instance().StageLimitInfoDict["Condition2"]["Success"]);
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
	}

	[Fact]
	public void StageSelectPartsReadTheTables()
	{
		Lobby();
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
}
