/*
 * Runs the game's start-up from scene 0 as the tests' start command does: sign-in, the title
 * scene, name entry and tutorial for new accounts, and the retry box for failed requests. All
 * tests share the one server that Game.Init starts. Tests that stop the server start it again on
 * the same port in a finally, so the next test can still reach it. Most tests call Boot, then
 * UntilTitleReady, before touching the title or calling the game service directly.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// One short test a job, from scene 0 as the player's start command runs it.
public class JobTests
{
	static ErrorFlagSingleton Flags { get { return Singleton<ErrorFlagSingleton>.instance(); } }

	[Fact]
	public void BootSignsInAndLoadsTheTitle()
	{
		Game.Boot("player");
		// After sign-in, the LC code starts with the account name and a dot.
		Assert.StartsWith("player.", Avatar.instance().strLCCode);
		Assert.Contains("scene: sc002", Host.Show());
	}

	[Fact]
	public void FailedSignInStaysOnBootUntilTheReloginButton()
	{
		Game.Init();
		// A blank account makes sign-in fail, so scene 0 moves to APLogin instead of the title.
		Environment.SetEnvironmentVariable("MUSE_ACCOUNT", " ");
		Game.Run("load 0", "wait 0.5");
		Assert.Equal("APLogin", Application.loadedLevelName);
		Environment.SetEnvironmentVariable("MUSE_ACCOUNT", "player");
		// The relogin button signs in again with the account now set.
		Game.Run("click Button_Relogin");
		Game.Until(() => Application.loadedLevelName == "sc002", 10);
	}

	[Fact]
	public void LogInDownloadTheSoundsAndEnterTheLobby()
	{
		Game.Boot("player");
		Game.UntilTitleReady();
		// The Login reply was parsed into the session, the game service and the download hosts.
		Assert.Equal(Game.Server.BaseUrl + "PlayerService.asmx", WebServices.Instance.mGameService.Url);
		Assert.Equal(Game.Server.BaseUrl + "outside/", WebServices.Instance.DLUrl[1]);
		Assert.Equal(WebServices.Instance.sessionKey, Avatar.instance().strSessionKey);
		Assert.NotNull(LoadSoundAsset.SoundAssetBundle("17_Lobby_bg"));
		Game.Run("touch 320 480");
		Game.Until(() => Application.loadedLevelName == "sc003", 10);
		Assert.Equal("Player", Avatar.instance().name);
	}

	// Signs in a new account and goes from the title to the name entry.
	static string ToNameEntry()
	{
		// A random eight-character suffix gives an account the server has no player for.
		string account = "new" + Guid.NewGuid().ToString("N").Substring(0, 8);
		Game.Boot(account);
		Game.UntilTitleReady();
		Game.Run("touch 320 480");
		// The tap may land before or after the "no player yet" reply, so both outcomes end the
		// wait.
		Game.Until(() => Game.LoadMenuFlag("iamflag_goToCreateAvatar") == 1 || Application.loadedLevelName == "sc001", 10);
		// A tap that is still down when "no player yet" comes back goes on to the name entry.
		if (Application.loadedLevelName != "sc001") Game.Run("touch 320 480");
		Game.Until(() => Application.loadedLevelName == "sc001", 10);
		return account;
	}

	[Fact]
	public void NewPlayerIsNamedAfterConfirming()
	{
		string account = ToNameEntry();
		// An empty name is refused with the error message and no player is created.
		Game.Run("type Label_Avatar_Name ", "click Button_EnterName", "wait 0.2");
		Assert.Equal("名稱至少輸入一個字！", Game.Label("Label_ErrorMsg"));
		Game.Run("click Button_OK", "wait 0.5");
		Assert.Null(Game.Server.FindPlayer(account));

		// A real name asks for confirmation first; its OK creates the player and opens the
		// tutorial.
		Game.Run("type Label_Avatar_Name Alice", "click Button_EnterName", "wait 0.2");
		Assert.Contains("確認您的名稱是", Game.Label("Label_ErrorMsg"));
		Assert.Contains("Alice", Game.Label("Label_ErrorMsg"));
		Game.Run("click Button_OK");
		Game.Until(() => GameObject.Find("UI_EnterName") == null, 10);
		Assert.Equal("Alice", Game.Server.FindPlayer(account).Name);
		Assert.NotNull(GameObject.Find("UI_Toturial"));
	}

	[Fact]
	public void TutorialSwipesThroughSixPicturesAndEntersTheLobby()
	{
		ToNameEntry();
		Game.Run("type Label_Avatar_Name Bob", "click Button_EnterName", "wait 0.2", "click Button_OK");
		// The tutorial opens once all six loading steps are done and the name entry has closed.
		Game.Until(() => Game.Label("Label_Loading_Step") == "6/6" && GameObject.Find("UI_EnterName") == null, 10);
		UITexture picture = GameObject.Find("Texture_Toturial").GetComponent<UITexture>();
		Assert.Equal("Tip_1", picture.mainTexture.name);
		// A leftward swipe shows the next picture; a rightward one goes back.
		Game.Run("swipe 500 480 100 480", "wait 0.5");
		Assert.Equal("Tip_2", picture.mainTexture.name);
		Game.Run("swipe 100 480 500 480", "wait 0.5");
		Assert.Equal("Tip_1", picture.mainTexture.name);
		// Pressing before the last picture leaves the scene as it is.
		Game.Run("press Torturial", "wait 0.5");
		Assert.Equal("sc001", Application.loadedLevelName);
		// Five more swipes from Tip_1 reach Tip_6, where pressing enters the lobby.
		for (int i = 0; i < 5; i++) Game.Run("swipe 500 480 100 480", "wait 0.4");
		Assert.Equal("Tip_6", picture.mainTexture.name);
		Game.Run("press Torturial");
		Game.Until(() => Application.loadedLevelName == "sc003", 10);
	}

	[Fact]
	public void MessageBoxRetriesAGameCallAfterTheServerWasDown()
	{
		Game.Boot("player");
		Game.UntilTitleReady();
		Game.Server.Stop();
		try {
			// With the server stopped, the profile request fails and raises the box with prompt
			// -1.
			WebServices.Instance.mGameService.CBGetPlayerInfoAsyncEX(Avatar.instance().strSessionKey, Avatar.instance().strOTP, null);
			Game.Until(() => Flags.errorClickFlag == -1, 15);
			Game.Run("wait 0.1");
			Assert.Equal("連線異常，請確認您的網路連線狀態正常後，再重新嘗試。", Game.Label("Label_ErrorMsg"));
			Assert.Equal("重新嘗試", Game.Label("Label_OK"));
		} finally {
			// Restarted on the same port before OK, so the retried request reaches the server.
			Game.Server.Start(Game.Server.Port);
		}
		int from = Host.Log.Count;
		Game.Run("click Button_OK");
		// OK closes the box at once and sends the failed call again.
		Assert.Null(GameObject.Find("MessageBox"));
		Game.Until(() => Game.Logged("Player", from) || Avatar.instance().name == "Player", 10);
		Assert.Equal(0, Flags.errorClickFlag);
		// the stamina is asked again with the profile, so the start goes on
		Game.Until(() => Application.loadedLevelName == "sc003", 10);
	}

	[Fact]
	public void TitleTapWhileTheServerIsDownIsRetriedIntoTheLobby()
	{
		// A title tap while the server is down raises the same box; its OK after the restart
		// carries the start on to the lobby.
		Game.Boot("player");
		Game.UntilTitleReady();
		Game.Server.Stop();
		try {
			Game.Run("touch 320 480");
			Game.Until(() => Flags.errorClickFlag == -1, 15);
		} finally {
			Game.Server.Start(Game.Server.Port);
		}
		Game.Run("click Button_OK");
		Game.Until(() => Application.loadedLevelName == "sc003", 10);
	}

	// The version request, and the friend id asked once profile and stamina are in.
	[Theory]
	[InlineData("iamflag_ClientGetAppleVersion")]
	[InlineData("iamflag_ClientGetPlayerFB")]
	public void FailedStartRequestIsRetriedByTheBox(string flag)
	{
		Game.Boot("player");
		Game.UntilTitleReady();
		// Zeroing the flag lets the wait below see it set again by the retried request.
		typeof(LoadMenu).GetField(flag, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0);
		Game.Server.Stop();
		try {
			if (flag.EndsWith("FB")) WebServices.Instance.mGameService.CBGetPlayerFBAsyncEX(Avatar.instance().strSessionKey, Avatar.instance().strOTP, null);
			else WebServices.Instance.mGameService.CBGetAppleVersionAsyncEX(null);
			Game.Until(() => Flags.errorClickFlag == -1, 15);
		} finally {
			Game.Server.Start(Game.Server.Port);
		}
		Game.Run("wait 0.1", "click Button_OK");
		// the friend id's reply goes on to the lobby at once
		Game.Until(() => flag.EndsWith("FB") ? Application.loadedLevelName == "sc003" : Game.LoadMenuFlag(flag) == 1, 10);
	}

	[Fact]
	public void StaminaReplyBeforeTheProfileTakesTheProfilesRecoveryPeriod()
	{
		Game.Boot("player");
		Game.UntilTitleReady();
		// A 600-second recovery period, so the value seen can't be left from before.
		lock (Game.Server.Game) Game.Server.Game.PowerRecoverSeconds = 600;
		try {
			WebServices.Instance.mGameService.CBGetAndUpdatePlayerPowerAsyncEX(Avatar.instance().strSessionKey, Avatar.instance().strOTP, null);
			Game.Until(() => Game.LoadMenuFlag("iamflag_ClientGetAndUpdatePlayerPower") == 1, 10);
			// The stamina reply is handled first, then the profile. The repair time must still
			// come out about 600 seconds ahead (590 to 601).
			WebServices.Instance.mGameService.CBGetPlayerInfoAsyncEX(Avatar.instance().strSessionKey, Avatar.instance().strOTP, null);
			Game.Until(() => Avatar.instance().POWER_RECOVER_TIME_LIMIT == 600, 10);
			Assert.InRange((Convert.ToDateTime(Avatar.instance().RepairPowerOfHeartTime) - DateTime.Now).TotalSeconds, 590, 601);
		} finally {
			// Set back to 300 for later tests.
			lock (Game.Server.Game) Game.Server.Game.PowerRecoverSeconds = 300;
		}
		Game.Until(() => Application.loadedLevelName == "sc003", 10);
	}

	[Fact]
	public void ServerFaultReachesTheBoxAsItsPromptAndItsOkLogsOut()
	{
		Game.Boot("player");
		Game.UntilTitleReady();
		// An unknown session makes the server fault, and the box shows the fault's text with
		// prompt -2.
		WebServices.Instance.mGameService.CBGetPlayerInfoAsyncEX("no-such-session", "x", null);
		Game.Until(() => Flags.errorClickFlag == -2, 10);
		Game.Run("wait 0.1");
		Assert.Equal("Unknown session, please log in again.", Game.Label("Label_ErrorMsg"));
		Assert.Equal("重新登入", Game.Label("Label_OK"));
		int from = Host.Log.Count;
		// This box's OK signs out of the platform, which clears its session key.
		Game.Run("click Button_OK");
		Assert.True(Game.Logged("muse: signed out", from));
		Assert.Null(muse.Muse.getSessionKey());
	}

	[Fact]
	public void FailedLoginWaitsForATapAndLogsInAgain()
	{
		Game.Boot("player");
		Game.UntilTitleReady();
		int port = Game.Server.Port;
		Game.Server.Stop();
		try {
			// Reloading scene 0 with the server stopped logs "login result 1:1" and stays on the
			// title.
			Game.Run("load 0");
			Game.Until(() => Game.Logged("login result 1:1", 0) && Application.loadedLevelName == "sc002", 15);
		} finally {
			Game.Server.Start(port);
		}
		int from = Host.Log.Count;
		Game.Run("touch 320 480");
		// A tap after the restart logs in again, this time logging "login result 1:0".
		Game.Until(() => Game.Logged("login result 1:0", from), 10);
	}

	[Fact]
	public void PlatformGetsANewSessionKeyFromTheGameServer()
	{
		// A one-second platform session, set only for this boot.
		Environment.SetEnvironmentVariable("MUSE_SESSION_SECONDS", "1");
		try {
			Game.Boot("player");
		} finally {
			Environment.SetEnvironmentVariable("MUSE_SESSION_SECONDS", null);
		}
		string first = muse.Muse.getSessionKey();
		int from = Host.Log.Count;
		// Once the short session runs out, the platform takes a new key that also starts with
		// "player.".
		Game.Until(() => Game.Logged("muse: session key updated", from), 10);
		Assert.True(Game.Logged("GetLCCompleted:player.", from));
		Assert.NotEqual(first, muse.Muse.getSessionKey());
		Assert.StartsWith("player.", muse.Muse.getSessionKey());
		// Booting again runs without the one-second setting, which was cleared after the first
		// boot.
		Game.Boot("player");
	}
}
