using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Playing a song (sc004): start, load, notes, pause, continue, exit, clear and fail; then the rules they rest on.
public class SongTests
{
	static Avatar Me { get { return Avatar.instance(); } }

	// Enters sc004 as the lobby does: the section button (DifficultyButton2) sets section 0, a song button
	// (RandomButtonController) copies the chosen song of the random list, the start button sends the
	// preparation (CBSendPreParingPlayGameInfo) and AvatarInfoMgr loads sc004 on the reply.
	// Swap for the lobby's clicks once the lobby scene holds them.
	static Dictionary<string, object> EnterSong(int pick)
	{
		Game.EnterLobby("player");
		AvatarInfoMgr mgr = GameObject.Find("AvatarInfo_DDO").GetComponent<AvatarInfoMgr>();
		Me.NowSection = 0;
		Me.PlayerStageInfo_New.Clear();
		mgr.CBGetPreParingRandomPlayGameInfo();
		Game.Until(() => Me.PlayerStageInfo_New.Count > pick, 10);
		Dictionary<string, object> song = Me.PlayerStageInfo_New[pick];
		Me.NowStage = int.Parse(song["Index"].ToString());
		Me.NowSongSerialNum = int.Parse(song["ID"].ToString());
		Me.NowSongBPM = float.Parse(song["BPM"].ToString());
		Me.NowSongAbility = int.Parse(song["Diff"].ToString());
		Me.NowPlayingStage_InfoDict = new Dictionary<string, object>(song);
		Me.needPower = song["Power"].ToString();
		mgr.CBSendPreParingPlayGameInfo();
		Game.Until(() => Application.loadedLevelName == "sc004", 10);
		return song;
	}

	[Fact]
	public void Explore()
	{
		int from = Host.Log.Count;
		EnterSong(0);
		Game.Until(() => GameObject.Find("Panel_open") != null, 15);
		Game.Run("show", "send Panel_open StartPlayMusic", "wait 6", "show", "press TouchBtn4", "wait 2", "show", "swipe 320 480 320 700", "wait 18", "show");
		System.IO.File.WriteAllLines("/tmp/t7/log.txt", Host.Log.GetRange(from, Host.Log.Count - from).ToArray());
	}
}
