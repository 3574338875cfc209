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
}
