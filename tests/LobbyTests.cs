using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The lobby sc003: one short test a job through its scripts and the server stand-in, then the rules they rest on.
public class LobbyTests
{
	// A new player of the server (no name entry): its account.
	static string NewPlayer(string name, int power, int money)
	{
		Game.Init();
		string account = "lobby" + Guid.NewGuid().ToString("N").Substring(0, 8);
		lock (Game.Server.Game) {
			GameServer.Player p = Game.Server.Game.CreatePlayer(account, name);
			p.Power = power;
			p.Money = money;
		}
		return account;
	}

	static GameServer.Player Server(string account)
	{
		return Game.Server.FindPlayer(account);
	}

	// Only for objects that exist (GameObject.Find makes a missing one).
	static bool Active(string name)
	{
		return GameObject.Find(name) != null;
	}

	// The text of an active label, or null.
	static string Shown(string name)
	{
		foreach (string line in Host.Show().Split('\n'))
			if (line.StartsWith(name + ": ")) return line.Substring(name.Length + 2);
		return null;
	}

	// Opens the first section and waits for its three songs.
	static void OpenSongs()
	{
		Game.Run("click 0_ImageButton_ui09000");
		Game.Until(() => Shown("Label_SoungName_2") != null, 10);
	}

	// Clicks the message box's button once it shows the given prompt.
	static void Answer(string prompt)
	{
		Game.Until(() => Active("Button_OK") && Game.Label("Label_ErrorMsg") == prompt, 10);
		Game.Run("click Button_OK");
	}

	[Fact]
	public void StatusShowsNameCoinsAndPowerThatRecovers()
	{
		string account = NewPlayer("Stella", 4, 100);
		Game.EnterLobby(account);
		Assert.Equal("Stella", Game.Label("Label_Name"));
		Assert.Equal("100", Game.Label("Label_Money"));
		Assert.Equal("4/10", Game.Label("Label_Power"));
		Assert.Matches("^0[45]:[0-5][0-9]$", Game.Label("Label_Time"));
		// the countdown gives a point when it ends
		Avatar.instance().RepairPowerOfHeartTime = DateTime.Now.AddSeconds(1).ToString();
		Game.Until(() => Game.Label("Label_Power") == "5/10", 10);
		// away for 12 minutes past the due time: one point and one per 5 minutes
		Game.Run("focus off");
		DateTime due = DateTime.Now.AddMinutes(-12);
		Avatar.instance().RepairPowerOfHeartTime = due.ToString();
		Game.Run("focus on", "wait 0.1");
		Assert.Equal("8/10", Game.Label("Label_Power"));
		CountsDownTo(due, 15);
		// at a 10-minute interval, 12 minutes late gives 2 points and the next in 8 minutes (on return, and on focus alone)
		Avatar.instance().POWER_RECOVER_TIME_LIMIT = 600;
		foreach (string resume in new string[] { "focus on", "send Power OnApplicationFocus True" }) {
			if (resume == "focus on") Game.Run("focus off");
			Avatar.instance().PowerOfHeart = 4;
			due = DateTime.Now.AddMinutes(-12);
			Avatar.instance().RepairPowerOfHeartTime = due.ToString();
			Game.Run(resume, "wait 0.1");
			Assert.Equal("6/10", Game.Label("Label_Power"));
			CountsDownTo(due, 20);
		}
		Avatar.instance().POWER_RECOVER_TIME_LIMIT = 300;
	}

	// The countdown shows what is left until that many minutes after the due time, read now: the stored
	// times drop their fraction of a second, and a slow frame after the return counts too.
	static void CountsDownTo(DateTime due, int minutes)
	{
		double left = (due.AddMinutes(minutes) - DateTime.Now).TotalSeconds;
		string shown = Game.Label("Label_Time");
		Assert.InRange(int.Parse(shown.Substring(0, 2)) * 60 + int.Parse(shown.Substring(3, 2)), left - 3, left + 2);
	}

	[Fact]
	public void BarsOpenThePagesAndBackReturns()
	{
		Game.EnterLobby(NewPlayer("Nora", 10, 100));
		// today's Facebook-import prompt has been answered (the friends page's own test has it)
		PlayerPrefs.SetString("ImportFacebookFriendsTime", DateTime.Now.ToString("yyMMdd"));
		int from = Host.Log.Count;
		// on the main page the back button is off
		Game.Run("click ImageButton_UI_Button_01");
		Assert.True(Game.Logged("ignored: its collider is disabled", from));
		Game.Run("click ImageButton_UI_Button_03", "wait 0.2");
		Assert.True(Active("Panel_Friend"));
		Assert.False(Active("Panel_Main"));
		Game.Run("click ImageButton_UI_Button_01", "wait 0.2");
		Assert.True(Active("Panel_Main") && Active("Panel_Stage"));
		Assert.False(Active("Panel_Friend"));
		Game.Run("click Button_Top_Setting", "wait 0.6");
		Assert.True(Active("Panel_System"));
		Game.Run("click Button_X", "wait 0.2");
		Assert.True(Active("Panel_Main"));
		Assert.False(Active("Panel_System"));
		from = Host.Log.Count;
		Game.Run("click ImageButton_UI_Button_02", "click Button_Top_Shop", "wait 0.6");
		Assert.Equal(2, Host.Log.GetRange(from, Host.Log.Count - from).FindAll(l => l.Contains("the web store is not available")).Count);
		Game.Run("key Escape", "wait 0.2");
		Assert.Equal("您確定要離開遊戲？", Game.Label("Label_ErrorMsg"));
		Assert.Equal("確定離開", Game.Label("Label_OK"));
		// its OK would end the test process
		Singleton<ErrorFlagSingleton>.instance().errorClickFlag = 0;
	}

	[Fact]
	public void SectionShowsRandomSongsThatMoreSongAndNewSongsChange()
	{
		string account = NewPlayer("Sami", 10, 100);
		Game.EnterLobby(account);
		OpenSongs();
		List<Dictionary<string, object>> songs = Avatar.instance().PlayerStageInfo_New;
		Assert.Equal(3, songs.Count);
		Assert.Equal(songs[0]["SongName"].ToString(), Shown("Label_SoungName_0"));
		Assert.Equal(songs[0]["Power"].ToString(), Shown("Label_NeedPower_0"));
		Assert.Equal(new string[] { "Normal", "Hard", "Expert" }[Convert.ToInt32(songs[0]["Diff"])], Shown("label_hard_0"));
		// no stars yet on any song
		Assert.False(Active("Sprite_ui03028_0_0"));
		Assert.Equal("1", Shown("Label_Money_Button_item_002"));
		Assert.Equal("5", Shown("Label_Money_Button_item_003"));
		// the album picture comes from the download host
		string album = "cw" + songs[0]["ID"] + "_Ps";
		Game.Until(() => GameObject.Find("Texture_Icon_Object_Album_0").GetComponent<UITexture>().mainTexture.name == album, 10);
		// one more song costs a point of power, up to 8 songs
		for (int n = 4; n <= 8; n++) {
			Game.Run("click Button_RandomSong_AddMoreSongs");
			Answer("是否確認要耗費體力加一首歌？");
			Game.Until(() => Shown("Label_SoungName_" + (n - 1)) != null, 10);
		}
		Assert.Equal(5, Server(account).Power);
		Assert.Equal("5/10", Game.Label("Label_Power"));
		Game.Run("click Button_RandomSong_AddMoreSongs");
		Answer("增加歌曲已達上限！");
		Assert.Equal(8, Avatar.instance().PlayerStageInfo_New.Count);
		// new songs cost coins and replace the list
		Game.Run("click Button_RandomSong_WantNewSongs");
		Answer("是否確認要花費金幣刷新歌曲？");
		Game.Until(() => Game.Label("Label_Money") == "95", 10);
		Assert.Equal(3, Avatar.instance().PlayerStageInfo_New.Count);
		Assert.Null(Shown("Label_SoungName_3"));
		Assert.Equal(95, Server(account).Money);
		// back slides the sections in again
		Game.Run("click ImageButton_UI_Button_01", "wait 0.3");
		Assert.Equal(0f, GameObject.Find("Diff_Panel_Main").transform.localPosition.x);
		Assert.False(Active("Button_RandomSong_0"));
	}

	[Fact]
	public void PickedSongShowsTheStageRankingWhereAFriendGetsPower()
	{
		string account = NewPlayer("Pia", 10, 100);
		string friend = NewPlayer("Fay", 10, 100);
		int me, fay;
		lock (Game.Server.Game) {
			GameServer.Player p = Server(account), f = Server(friend);
			Game.Server.Game.MakeFriends(p, f);
			foreach (GameServer.Stage s in Game.Server.Game.Stages) {
				GameServer.Record r = new GameServer.Record();
				r.Score = 1000 + s.Index;
				f.Records["0:" + s.Index] = r;
			}
			me = p.AccNum;
			fay = f.AccNum;
		}
		Game.EnterLobby(account);
		OpenSongs();
		Game.Run("click Button_RandomSong_1");
		Game.Until(() => Shown("Label_RankFriendsName_" + me) != null, 10);
		Dictionary<string, object> song = Avatar.instance().PlayerStageInfo_New[1];
		Assert.Equal(song["Power"].ToString(), Game.Label("Label_Select11"));
		Assert.False(Active("Button_RandomSong_0"));
		Assert.Equal("Fay", Shown("Label_RankFriendsName_" + fay));
		Assert.Equal("1", Shown("Label_RankNum_" + fay));
		Assert.Equal((1000 + Convert.ToInt32(song["Index"])).ToString(), Shown("Label_RankScore_" + fay));
		Assert.Equal("2", Shown("Label_RankNum_" + me));
		Assert.False(Active("Button_SendPower_" + me));
		Assert.True(Active("Label_Friend_Rank_LessFriend_Tip"));
		Game.Run("click Button_SendPower_" + fay);
		Answer("贈送好友1點體力");
		Game.Until(() => !GameObject.Find("Button_SendPower_" + fay).GetComponent<BoxCollider>().enabled, 10);
		Assert.Contains(me, Server(friend).PowerFrom);
		int from = Host.Log.Count;
		Game.Run("click Button_SendPower_" + fay);
		Assert.True(Game.Logged("ignored: its collider is disabled", from));
		// exit brings the songs back; the start button spends the power and loads the song
		Game.Run("click ImageButton_Exit", "wait 0.5");
		Assert.True(Active("Button_RandomSong_0"));
		Assert.False(Active("Panel_Play"));
		Game.Run("click Button_RandomSong_1");
		Game.Until(() => Active("ImageButton_Start"), 10);
		Game.Run("click ImageButton_Start");
		Game.Until(() => Application.loadedLevelName == "sc004", 10);
		Assert.Equal(10 - Convert.ToInt32(song["Power"]), Server(account).Power);
	}

	[Fact]
	public void SettingsKeepVolumesRefusalAndVibration()
	{
		string account = NewPlayer("Seth", 10, 100);
		Game.EnterLobby(account);
		Game.Run("click ImageButton_UI_Button_04", "wait 0.2",
			"set Setting_Music UISlider sliderValue 0.8", "set Setting_Sound UISlider sliderValue 0.3", "wait 0.1");
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("Music_Volume"));
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("Sound_Volume"));
		Assert.Equal(0.8f, MusicController.MusicMgr.getMusicVolume);
		Game.Run("click Checkbox_Friend", "click Checkbox_Vibrate");
		Game.Until(() => Server(account).CloseUnknownFriend, 10);
		Assert.Equal(0, Avatar.instance().Vibrate);
		// kept over a new start
		Game.EnterLobby(account);
		Game.Run("click ImageButton_UI_Button_04", "wait 0.2");
		Assert.True(GameObject.Find("Checkbox_Friend").GetComponent<UICheckbox>().isChecked);
		Assert.False(GameObject.Find("Checkbox_Vibrate").GetComponent<UICheckbox>().isChecked);
		Assert.Equal(0.8f, GameObject.Find("Setting_Music").GetComponent<UISlider>().sliderValue);
		Game.Run("click Checkbox_Friend");
		Game.Until(() => !Server(account).CloseUnknownFriend, 10);
	}

	[Fact]
	public void TooLittlePowerOffersARefillThatCostsCoins()
	{
		string account = NewPlayer("Cora", 0, 15);
		Game.EnterLobby(account);
		OpenSongs();
		Game.Run("click Button_RandomSong_0");
		Game.Until(() => Active("ImageButton_Start"), 10);
		Game.Run("click ImageButton_Start");
		Game.Until(() => Active("Button_OK") && Game.Label("Label_OK") == "購買體力", 10);
		Game.Run("click Button_OK");
		Answer("購買完成，體力已補滿！");
		Assert.Equal("10/10", Game.Label("Label_Power"));
		Assert.Equal("5", Game.Label("Label_Money"));
		Assert.Equal(5, Server(account).Money);
		Assert.Equal("sc003", Application.loadedLevelName);
		// the second refill finds too little money: the store opens and awards nothing
		lock (Game.Server.Game) Server(account).Power = 0;
		Game.Run("click ImageButton_Exit", "wait 0.5", "click Button_RandomSong_AddMoreSongs");
		Answer("是否確認要耗費體力加一首歌？");
		Game.Until(() => Active("Button_OK") && Game.Label("Label_OK") == "購買體力", 10);
		Game.Run("click Button_OK");
		Game.Until(() => Active("Button_OK") && Game.Label("Label_OK") == "儲值", 10);
		int from = Host.Log.Count;
		Game.Run("click Button_OK");
		Assert.True(Game.Logged("the web store is not available", from));
		Assert.Equal(5, Server(account).Money);
		Assert.Equal(0, Server(account).Power);
		Assert.Equal(3, Avatar.instance().PlayerStageInfo_New.Count);
		// coins the platform grants come back with the money refresh
		lock (Game.Server.Game) Server(account).Money = 42;
		Game.Run("send AvatarInfo_DDO OnGetAwardCallback");
		Game.Until(() => Game.Label("Label_Money") == "42", 10);
	}

	// Catch-up on return: one point once due, one more per 5 minutes late, never past the limit; the
	// countdown shows what is left of the running 5-minute interval (that many minutes after the due time).
	[Theory]
	[InlineData(2, 0.5, "3/10", 5)]
	[InlineData(2, 5.1, "4/10", 10)]
	[InlineData(8, 12, "10/10", 0)]
	public void PowerEarnedWhileAway(int power, double minutesLate, string shown, int minutes)
	{
		Game.EnterLobby(NewPlayer("Ava", power, 100));
		// the replies of the lobby's entry land first (they set the due time from the server's)
		Game.Run("wait 1", "focus off");
		DateTime due = DateTime.Now.AddMinutes(-minutesLate);
		Avatar.instance().RepairPowerOfHeartTime = due.ToString();
		Game.Run("focus on", "wait 0.1");
		Assert.Equal(shown, Game.Label("Label_Power"));
		if (minutes == 0) Assert.Equal("Full", Game.Label("Label_Time"));
		else CountsDownTo(due, minutes);
	}

	[Fact]
	public void NewSongsWithTooLittleMoneyKeepTheListAndTheCoins()
	{
		string account = NewPlayer("Max", 10, 4);
		Game.EnterLobby(account);
		OpenSongs();
		string first = Shown("Label_SoungName_0");
		Game.Run("click Button_RandomSong_WantNewSongs");
		Answer("是否確認要花費金幣刷新歌曲？");
		Game.Until(() => Active("Button_OK") && Game.Label("Label_OK") == "儲值", 10);
		Game.Run("click Button_OK");
		Assert.Equal(4, Server(account).Money);
		Assert.Equal("4", Game.Label("Label_Money"));
		Assert.Equal(first, Shown("Label_SoungName_0"));
		Assert.False(Avatar.instance().iChooseASongButton);
	}
}
