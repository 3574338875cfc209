using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The results scene sc005: the result, the record, the leaderboard and challenge, the share, next song and play again.
public class ResultsTests
{
	static Avatar Me { get { return Singleton<Avatar>.instance(); } }
	static ErrorFlagSingleton Flags { get { return Singleton<ErrorFlagSingleton>.instance(); } }

	// Enters sc005 as a played song does. With no song chosen (NowStage -1) it goes to the lobby and takes
	// the first song of the server's random list as the lobby's song button sets it; otherwise it plays
	// the same song again. MainCtrl.LoadFinalScenes then leaves the result and loads sc005 with the ad.
	// Swap for the lobby and song scenes' own path once they are in.
	static void PlaySong(int score, int stars)
	{
		if (Me.NowStage < 0) {
			if (Application.loadedLevelName != "sc003") Game.EnterLobby("player");
			Me.PlayerStageInfo_New.Clear();
			GameObject.Find("AvatarInfo_DDO").GetComponent<AvatarInfoMgr>().CBGetPreParingRandomPlayGameInfo();
			Game.Until(() => Me.PlayerStageInfo_New.Count > 0, 10);
			Dictionary<string, object> song = Me.PlayerStageInfo_New[0];
			Me.NowSection = 0;
			Me.NowStage = int.Parse(song["Index"].ToString());
			Me.NowSongSerialNum = int.Parse(song["ID"].ToString());
			Me.NowPlayingStage_InfoDict = new Dictionary<string, object>(song);
			Me.needPower = song["Power"].ToString();
		}
		Me.AvatarStageInfo["StarLevel"] = stars;
		Me.AvatarStageInfo["Score"] = score;
		Me.AvatarStageInfo["Max_Combo"] = 120;
		Me.AvatarStageInfo["Perfect"] = 90;
		Me.AvatarStageInfo["Good"] = 30;
		Me.AvatarStageInfo["Bad"] = 4;
		Me.AvatarStageInfo["Miss"] = 2;
		Application.LoadLevel("sc005");
		TapjoyPlugin.GetDisplayAd();
		Game.Run("wait 0.1");
	}

	// Waits for the record reply (the base maps' tweens move), then sends the intro's end event.
	static void ShowResult()
	{
		Game.Until(() => GameObject.Find("TiledSprite_UI_BaseMap_25").GetComponent<TweenPosition>().tweenFactor > 0, 10);
		Game.Run("send FinalScene StartPlayScene");
		Game.Until(() => GameObject.Find("Stage_Succes") != null || GameObject.Find("Stage_Faild") != null, 15);
	}

	// A fresh start as "player" with no scores yet and full power; the next PlaySong chooses a song.
	static void NewPlayer()
	{
		Game.EnterLobby("player");
		lock (Game.Server.Game) {
			GameServer.Player p = Game.Server.FindPlayer("player");
			p.Records.Clear();
			p.Power = Game.Server.Game.PowerLimit;
		}
		Me.NowStage = -1;
	}

	static GameServer.Record RecordOf(string account)
	{
		lock (Game.Server.Game) return Game.Server.FindPlayer(account).RecordOf(Me.NowSection, Me.NowStage);
	}

	[Fact]
	public void ResultCountsUpAndMarksOnlyANewBest()
	{
		NewPlayer();
		PlaySong(45678, 3);
		ShowResult();
		Assert.Equal("120", Game.Label("Cond_Label_1"));
		Assert.Equal("2", Game.Label("Cond_Label_5"));
		Assert.Equal("45678", Game.Label("Label_score"));
		Assert.NotNull(GameObject.Find("Sprite_ui05013"));
		Assert.NotNull(GameObject.Find("SartLevel3"));
		Assert.NotNull(GameObject.Find("Stage_Succes"));
		Assert.Equal(45678, RecordOf("player").Score);

		PlaySong(30000, 0);
		ShowResult();
		Assert.Equal("30000", Game.Label("Label_score"));
		Assert.Null(GameObject.Find("Sprite_ui05013"));
		Assert.Null(GameObject.Find("SartLevel1"));
		Assert.NotNull(GameObject.Find("Stage_Faild"));
		Assert.Equal(45678, RecordOf("player").Score);
		Assert.Equal(3, RecordOf("player").Star);
	}

	// Gives a friend a score on the song now played and, when they have none, a Facebook id.
	static GameServer.Player Friend(string account, int score)
	{
		lock (Game.Server.Game) {
			GameServer.Player f = Game.Server.FindPlayer(account);
			GameServer.Record r = new GameServer.Record();
			r.Score = score;
			f.Records[Me.NowSection + ":" + Me.NowStage] = r;
			if (f.FBID == 0) f.FBID = 1000 + f.AccNum;
			return f;
		}
	}

	static void OpenLeaderboard()
	{
		Game.Until(() => GameObject.Find("TiledSprite_UI_BaseMap_25").GetComponent<TweenPosition>().tweenFactor > 0, 10);
		Game.Run("send Button_UI_Button_12 ShowExitParticle");
		Game.Until(() => GameObject.Find("Panel_Rank_Grid") != null && GameObject.Find("Panel_Rank_Grid").transform.childCount > 0, 10);
		Game.Run("wait 0.1");
	}

	[Fact]
	public void LeaderboardRanksFriendsAndChallengesOneOnFacebook()
	{
		NewPlayer();
		PlaySong(45678, 3);
		GameServer.Player amy = Friend("amy", 52000), ben = Friend("ben", 31000);
		PlayerPrefs.SetInt("openurl", 0);
		OpenLeaderboard();
		string row = "Panel_Rank_Grid/BillBoard_00000_" + amy.AccNum;
		Assert.NotNull(GameObject.Find(row));
		Assert.NotNull(GameObject.Find("Panel_Rank_Grid/BillBoard_00001_" + Me.AccNum));
		Assert.NotNull(GameObject.Find("Panel_Rank_Grid/BillBoard_00002_" + ben.AccNum));
		Assert.Equal("45678", Game.Label("Label_RankScore_" + Me.AccNum));
		Assert.Equal("1", Game.Label("Label_RankNum_" + amy.AccNum));
		Assert.Null(GameObject.Find("Button_UI_Button_15"));
		Assert.Null(GameObject.Find("BillBoard_00001_" + Me.AccNum + "/Button_inviteFB"));

		Assert.Equal(201, Flags.errorClickFlag);
		int from = Host.Log.Count;
		Game.Run("click Button_OK");
		Assert.True(Game.Logged("OpenURL: market://details?id=", from));
		Assert.Equal(1, PlayerPrefs.GetInt("openurl"));

		Game.Run("click " + row + "/Button_inviteFB", "wait 0.3");
		Assert.True(Game.Logged("FacebookAndroid: dialog feed sent: to=" + amy.FBText, from));
		Assert.True(Game.Logged(Me.NowPlayingStage_InfoDict["SongName"] + " 獲得 45678 高分", from));
		from = Host.Log.Count;
		Game.Run("click " + row + "/Button_inviteFB", "wait 0.3");
		Assert.False(Game.Logged("dialog feed", from));
	}

	[Fact]
	public void ShareSignsInAnewAsksToPublishAndPostsTheScore()
	{
		NewPlayer();
		PlaySong(45678, 3);
		FacebookAndroid.loginWithReadPermissions(new string[] { "email" });
		int from = Host.Log.Count;
		Game.Run("click Button_UI_Button_15");
		Game.Until(() => Game.Logged("EtceteraAndroid: alert", from), 10);
		// An open session is closed first, then each step waits for the one before.
		string[] steps = { "FacebookAndroid: logout", "FacebookAndroid: signed in with email", "FacebookAndroid: granted publish_actions",
			"Facebook: posted \"我在 ", "挑戰歌曲 " + Me.NowPlayingStage_InfoDict["SongName"] + " 獲得 45678 分", "EtceteraAndroid: alert 已將此次成績訊息發佈至塗鴨牆" };
		int at = from;
		foreach (string step in steps) {
			while (at < Host.Log.Count && !Host.Log[at].Contains(step)) at++;
			Assert.True(at < Host.Log.Count, step);
		}
	}

	[Fact]
	public void NextSongReturnsToTheLobbyWithFreshSongs()
	{
		NewPlayer();
		PlaySong(45678, 3);
		OpenLeaderboard();
		int from = Host.Log.Count;
		Game.Run("click Button_Next");
		Game.Until(() => Application.loadedLevelName == "sc003", 10);
		Assert.True(Game.Logged("TapjoyPlugin: display ad hidden", from));
		Assert.Equal(-1, Me.NowStage);
		Game.Until(() => Me.PlayerStageInfo_New.Count == 3, 10);
		lock (Game.Server.Game) Assert.Equal(3, Game.Server.FindPlayer("player").Songs.Count);
	}

	[Fact]
	public void PlayAgainSpendsTwiceThePowerOrAsksForPower()
	{
		NewPlayer();
		PlaySong(45678, 3);
		OpenLeaderboard();
		int need = int.Parse(Me.needPower) * 2;
		Assert.Equal(need.ToString(), Game.Label("Label_Select11_Again_power"));
		GameServer.Player p = Game.Server.FindPlayer("player");
		lock (Game.Server.Game) p.Power = need - 1;
		Game.Run("click Button_Again");
		Game.Until(() => Flags.errorClickFlag == 3, 10);
		Assert.Equal("sc005", Application.loadedLevelName);
		Assert.Equal(need - 1, p.Power);

		// The prompt's OK buys full power; then the same song starts again.
		int full = Game.Server.Game.PowerLimit, stage = Me.NowStage;
		Game.Run("click Button_OK");
		Game.Until(() => p.Power == full, 10);
		Game.Run("wait 0.2", "click Button_Again");
		Game.Until(() => Application.loadedLevelName == "sc004", 10);
		Assert.Equal(full - need, p.Power);
		Assert.Equal(full - need, Me.PowerOfHeart);
		Assert.Equal(stage, Me.NowStage);
	}

	// Sends this result as the results scene does and returns the server's answer (0 = new record).
	static string SendResult(int score, int stars)
	{
		Me.AvatarStageInfo["Score"] = score;
		Me.AvatarStageInfo["StarLevel"] = stars;
		Me.NewRecord = "";
		GameObject.Find("AvatarInfo_DDO").GetComponent<AvatarInfoMgr>().CBSetFinalGameData();
		Game.Until(() => Me.NewRecord != "", 10);
		return Me.NewRecord;
	}

	[Fact]
	public void RecordIsOnlyAHigherScoreAndKeepsTheBestStars()
	{
		NewPlayer();
		PlaySong(40000, 1);
		Assert.Equal("1", SendResult(40000, 3));
		Assert.Equal("1", SendResult(39999, 0));
		Assert.Equal(40000, RecordOf("player").Score);
		Assert.Equal(3, RecordOf("player").Star);
		Assert.Equal("0", SendResult(40001, 2));
		Assert.Equal(40001, RecordOf("player").Score);
		Assert.Equal(3, RecordOf("player").Star);
	}

	[Fact]
	public void RankingHoldsFriendsWhoPlayedBestFirstTiesByAccount()
	{
		NewPlayer();
		PlaySong(31000, 1);
		GameServer.Player ben = Friend("ben", 31000), cat = Friend("cat", 99999), amy = Friend("amy", 0);
		lock (Game.Server.Game) amy.Records.Remove(Me.NowSection + ":" + Me.NowStage);
		OpenLeaderboard();
		Assert.Equal(2, Me.ThisStageFriendsRankList.Count);
		Assert.Equal(Me.AccNum.ToString(), Me.ThisStageFriendsRankList[0]["ID"].ToString());
		Assert.Equal(ben.AccNum.ToString(), Me.ThisStageFriendsRankList[1]["ID"].ToString());
		Assert.Equal("1", Me.ThisStageFriendsRankList[1]["Rank"].ToString());
		Assert.DoesNotContain(Me.ThisStageFriendsRankList, delegate(Dictionary<string, object> r) { return r["ID"].ToString() == cat.AccNum.ToString(); });
	}
}
