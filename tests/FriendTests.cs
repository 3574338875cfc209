/*
 * Drives the lobby's friends pages end to end. Each test sets up its own players, friendships,
 * gifts, mails and requests directly on the in-process server, under a lock on Game.Server.Game.
 * It then restarts the app into the lobby, clicks objects by name, and checks labels, textures,
 * the avatar's lists and the server's state. EnterLobby decides which PlayerPrefs stamps survive
 * the restart, and tests move those stamps back an hour or a day to force a fresh request. The
 * helpers zero the error flags before clicking, because they wait for the next value those flags
 * take.
 */
using System;
using System.Linq;
using System.Reflection;
using GameServer;
using UnityEngine;
using Xunit;

// The lobby's friends pages (give power, mail box, system friends, Facebook invites, faces), then the
// caches, paging and invite limit they rest on. Each test has players of its own on the shared server.
public class FriendTests : IDisposable
{
	static ErrorFlagSingleton Flags { get { return Singleton<ErrorFlagSingleton>.instance(); } }
	static Avatar Me { get { return Singleton<Avatar>.instance(); } }

	// A test ends as the app is closed: the replies on their way land, and the lobby's half-met flags go
	// (the next test starts the game anew).
	public void Dispose()
	{
		// One second of frames lets replies from this test finish before the statics below are
		// reset under them.
		Game.Run("wait 1");
		// Every non-public static field of AvatarInfoMgr is reset: int fields to 0 and all others
		// to an empty string.
		foreach (FieldInfo f in typeof(AvatarInfoMgr).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
			f.SetValue(null, f.FieldType == typeof(int) ? (object)0 : string.Empty);
	}

	/// <summary>
	/// Game.Init returns at once after the first call, so every test shares one server. The second
	/// argument is the account upper-cased, which is what the friend rows later show (account give5
	/// shows as GIVE5).
	/// </summary>
	static Player NewPlayer(string account, long fbid)
	{
		Game.Init();
		// Every read or write of server state in these tests takes this same lock on
		// Game.Server.Game.
		lock (Game.Server.Game) {
			Player p = Game.Server.Game.CreatePlayer(account, account.ToUpperInvariant());
			p.FBID = fbid;
			return p;
		}
	}

	static Player Friend(Player me, string account, long fbid)
	{
		Player f = NewPlayer(account, fbid);
		// Friendship is made only after the player exists, so the new friend can be handed back
		// already linked to me.
		lock (Game.Server.Game) Game.Server.Game.MakeFriends(me, f);
		return f;
	}

	static bool OnServer(Func<bool> condition)
	{
		// Used inside Game.Until polls, so each poll reads the server's state under the shared
		// lock.
		lock (Game.Server.Game) return condition();
	}

	// A new start of the app: no player data in memory yet; the friends caches and the import prompt's
	// day are kept only where a test asks for them.
	static void EnterLobby(string account, bool keepCaches)
	{
		// Clearing the singleton's stored instance makes the next instance() call build a fresh
		// Avatar, with no lists or counters left from the last test.
		typeof(Singleton<Avatar>).GetField("m_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		if (!keepCaches)
			foreach (string key in new string[] { "GetCanGiveFDsPowerData_Time", "GetTmpFDsData_Time", "GetInviteFBFriendsData" }) PlayerPrefs.DeleteKey(key);
		// Stamping today's date (yyMMdd) keeps the daily import prompt away. Tests that want the
		// prompt delete this key after EnterLobby returns.
		PlayerPrefs.SetString("ImportFacebookFriendsTime", DateTime.Now.ToString("yyMMdd"));
		// replies still on their way from an earlier test land first
		Game.Run("wait 0.5");
		// Boots scene 0 as this account, taps the title and waits for sc003.
		Game.EnterLobby(account);
	}

	// The lobby's friends button: asks for the mail and opens the page.
	static void OpenFriendsPage()
	{
		// Both flags are zeroed first, so a value left by an earlier box can't end the wait early.
		// The wait ends on errorFlag 20000 or on prompt 150, which the import tests answer with
		// Button_OK.
		Flags.errorFlag = Flags.errorClickFlag = 0;
		Game.Run("click ImageButton_UI_Button_03");
		Game.Until(() => Flags.errorFlag == 20000 || Flags.errorClickFlag == 150, 15);
	}

	// The Facebook friends come at once; the rows are built on the next frame.
	static void OpenInvitePage()
	{
		Game.Run("click ImageButton_InviteFriends");
		// The page is treated as ready once the avatar's iamflag_FBFriendsList is back to 0.
		Game.Until(() => Me.iamflag_FBFriendsList == 0, 10);
	}

	// Clicks a button that asks first, then the box's OK.
	static void Answer(string button, int prompt)
	{
		// Zeroed before the click, so the wait below sees the prompt this button raises (for
		// example 16 for giving power, 14 for receiving it) and not an older one.
		Flags.errorClickFlag = 0;
		Game.Run("click " + button);
		Game.Until(() => Flags.errorClickFlag == prompt, 10);
		Game.Run("click Button_OK");
	}

	// The text of the active labels, as "show" prints them.
	static string Show()
	{
		// Remembering the log length keeps only the lines that this "show" adds.
		int from = Host.Log.Count;
		Game.Run("show");
		return string.Join("\n", Host.Log.Skip(from).ToArray());
	}

	static string Texture(string name)
	{
		Texture t = GameObject.Find(name).GetComponent<UITexture>().mainTexture;
		// Gives the texture's name, or null when the UITexture has none; "03" is the default face
		// in these tests.
		return t == null ? null : t.name;
	}

	[Fact]
	public void FriendsPageCountsTheMailPagesTheFriendsAndGivesOnePower()
	{
		// With seven friends and six rows a page, GIVE6 is alone on the second page.
		Player me = NewPlayer("give", 0);
		Player[] friends = new Player[7];
		for (int i = 0; i < 7; i++) friends[i] = Friend(me, "give" + i, 0);
		lock (Game.Server.Game) {
			me.PowerFrom.Add(friends[0].AccNum);
			Game.Server.Game.AddMail(me, 1, 2, "Welcome", "2030/12/31");
		}
		EnterLobby("give", false);
		PlayerPrefs.DeleteKey("ImportFacebookFriendsTime");
		OpenFriendsPage();

		int from = Host.Log.Count;
		// Deleting ImportFacebookFriendsTime after EnterLobby brings back the prompt 150, and its
		// OK logs the import.
		Assert.Equal(150, Flags.errorClickFlag);
		Game.Run("click Button_OK");
		Assert.True(Game.Logged("importFacebookFriends", from));
		// One gift and one mail: 1 + 1 = 2 in the counter.
		Assert.Equal("2", Game.Label("Label_MailNumberCounter"));
		string page = Show();
		Assert.Contains("GIVE5", page);
		Assert.DoesNotContain("GIVE6", page);
		Game.Run("click Panel_Friend_PageDown");
		Assert.Contains("Label_AskPower_FriendName_0: GIVE6", Show());
		Game.Run("click Panel_Friend_PageUp");

		// Prompt 16 gives power to row 1. The row's background turning to UI_Button_28 marks the
		// gift as sent.
		Answer("Button_AskPower_1", 16);
		Game.Until(() => GameObject.Find("Button_AskPower_Background_1").GetComponent<UISlicedSprite>().spriteName == "UI_Button_28", 10);
		Assert.True(OnServer(() => friends[1].PowerFrom.Contains(me.AccNum)));
		from = Host.Log.Count;
		// A second click on the same row reaches nothing, because the button's collider has been
		// switched off.
		Game.Run("click Button_AskPower_1");
		Assert.True(Game.Logged("its collider is disabled", from));

		// seven friends, one gift and then two: the gifts are asked again
		lock (Game.Server.Game) me.PowerFrom.Add(friends[2].AccNum);
		// Pressing the ask button requests the received gifts again, so the second gift added on
		// the server shows up.
		Game.Run("click ImageButton_AskPower");
		Game.Until(() => Me.MailBox_ReceiveFriendPowerList.Count == 2, 10);
	}

	[Fact]
	public void MailBoxReceivesAGiftSendsItBackAndClaimsAMail()
	{
		Player me = NewPlayer("mail", 0);
		// Both friends have FBID 0, so their rows show the default face.
		Player a = Friend(me, "mailA", 0), b = Friend(me, "mailB", 0);
		lock (Game.Server.Game) {
			me.Power = 5;
			me.PowerFrom.Add(a.AccNum);
			me.PowerFrom.Add(b.AccNum);
			Game.Server.Game.AddMail(me, 1, 3, "A long gift source", "2030/12/31");
		}
		// The mail's id names its claim button and its source label.
		int mail = me.Mails[0].Id;
		EnterLobby("mail", false);
		// no Facebook id: the default face
		Assert.Equal("03", Texture("Texture_Icon_Object_10"));
		OpenFriendsPage();
		// Two gifts and one mail: 2 + 1 = 3.
		Assert.Equal("3", Game.Label("Label_MailNumberCounter"));
		// back from another page before the mail box was opened: the same count
		Game.Run("click ImageButton_TmpFriends", "click Button_BackForward");
		Assert.Equal("3", Game.Label("Label_MailNumberCounter"));
		Game.Run("click ImageButton_CheckMail");
		Assert.Equal("03", Texture("Texture_Power_" + a.AccNum));
		string page = Show();
		Assert.Contains("MAILA", page);
		Assert.Contains("MAILB", page);
		// The source text is cut to its first eight characters plus "...": "A long gift source"
		// becomes "A long g...".
		Assert.Contains("Label_SendDataSource_" + mail + ": A long g...", page);

		// Receiving a's gift (prompt 14) raises power from 5 to 6 on both client and server, and
		// swaps the row's button to a send button.
		Answer("Button_ReceivePower_" + a.AccNum, 14);
		Game.Until(() => GameObject.Find("Button_SendPower_" + a.AccNum) != null && GameObject.Find("Button_SendPower_" + a.AccNum).activeSelf, 10);
		Assert.Equal(6, Me.PowerOfHeart);
		Assert.True(OnServer(() => me.Power == 6 && !me.PowerFrom.Contains(a.AccNum)));

		// Sending power back (prompt 15) adds me to a's gifts and removes a's row from the mail
		// box.
		Answer("Button_SendPower_" + a.AccNum, 15);
		Game.Until(() => OnServer(() => a.PowerFrom.Contains(me.AccNum)), 10);
		Assert.DoesNotContain("MAILA", Show());

		// Claiming the mail (prompt 100) adds its 3 power, so 6 becomes 9, and deletes the mail on
		// the server.
		Answer("Button_ReceiveData_" + mail, 100);
		Game.Until(() => Me.PowerOfHeart == 9, 10);
		Assert.True(OnServer(() => me.Mails.Count == 0));
		Assert.DoesNotContain("A long g", Show());

		// Leaving the mail box recounts: only b's gift is left, so the counter shows 1.
		Game.Run("click Button_BackForward");
		Assert.Equal("1", Game.Label("Label_MailNumberCounter"));
	}

	[Fact]
	public void SystemFriendsAnswerRequestsInviteAPlayerAndDeleteAFriend()
	{
		Player me = NewPlayer("sys", 0);
		Player[] friends = new Player[5];
		for (int i = 0; i < 5; i++) friends[i] = Friend(me, "sys" + i, 0);
		// Two players ask to be friends; one will be accepted and one turned down.
		Player yes = NewPlayer("sysyes", 0), no = NewPlayer("sysno", 0);
		lock (Game.Server.Game) {
			me.Pending.Add(yes.AccNum);
			me.Pending.Add(no.AccNum);
		}
		EnterLobby("sys", false);
		OpenFriendsPage();
		Game.Run("click ImageButton_TmpFriends");
		// The counter is friends over the limit, here 5/10. The first page holds six name rows.
		Game.Until(() => Game.Label("Label_SystemFriendCounter") == "5/10", 15);
		Assert.Equal(6, Show().Split('\n').Count(l => l.StartsWith("Label_FriendName_")));

		// Prompt 12 accepts the request; prompt 13 rejects the other, which only empties the
		// pending list.
		Answer("Button_Add_" + yes.AccNum, 12);
		Game.Until(() => OnServer(() => me.Friends.Contains(yes.AccNum)), 10);
		Answer("Button_Delete_" + no.AccNum, 13);
		Game.Until(() => OnServer(() => me.Pending.Count == 0), 10);
		Assert.False(OnServer(() => me.Friends.Contains(no.AccNum)));

		// The ID of the first random player is also the suffix of that player's add button.
		string random = Me.MailBox_RandomFriendList[0]["ID"].ToString();
		Answer("Button_Add_" + random, 11);
		// Prompt 11 sends a request, which lands in that player's Pending list on the server.
		Game.Until(() => OnServer(() => Game.Server.Game.FindPlayer(int.Parse(random)).Pending.Contains(me.AccNum)), 10);

		// Paging up from the first page wraps to the last, where SYS4 is.
		Game.Run("click FriendSystem_PageUp");
		Assert.Contains("SYS4", Show());
		// Prompt 17 deletes the friendship on both sides and the counter drops to 4/10.
		Answer("Button_Delete_" + friends[4].AccNum, 17);
		Game.Until(() => Game.Label("Label_SystemFriendCounter") == "4/10", 10);
		Assert.False(OnServer(() => me.Friends.Contains(friends[4].AccNum) || friends[4].Friends.Contains(me.AccNum)));

		Game.Run("click Button_BackForward", "click ImageButton_TmpFriends");
		// After reopening, the accepted player makes five friends again, and the rejected one does
		// not appear.
		Game.Until(() => Game.Label("Label_SystemFriendCounter") == "5/10", 15);
		string page = Show();
		Assert.Contains("SYSYES", page);
		Assert.DoesNotContain("SYSNO", page);
	}

	[Fact]
	public void InviteFacebookFriendsEarnsPowerAndTheInviteIsKeptAcrossARestart()
	{
		Player me = NewPlayer("inv", 300000);
		// Seven "id:name" pairs, so with six rows a page Flo is row 5 and Gil is alone on page
		// two.
		Environment.SetEnvironmentVariable("FACEBOOK_FRIENDS", "301:Ann;302:Bob;303:Cid;304:Dee;305:Eli;306:Flo;307:Gil");
		try {
			lock (Game.Server.Game) me.Power = 5;
			EnterLobby("inv", false);
			OpenFriendsPage();
			OpenInvitePage();
			Assert.Equal("Flo", Game.Label("Label_FBFriendName_5"));
			Game.Run("click InviteFriends_PageDown");
			Assert.Contains("Label_FBFriendName_0: Gil", Show());
			Game.Run("click InviteFriends_PageUp");

			int from = Host.Log.Count;
			// Row 2 is Cid, id 303. Prompt 25 sends the app request, and one invite earns one
			// power (5 to 6).
			Answer("Button_inviteFB_2", 25);
			Game.Until(() => Me.PowerOfHeart == 6, 10);
			Assert.True(Game.Logged("apprequests sent: to=303", from));
			Assert.True(OnServer(() => me.InviteTimes == 1 && me.Power == 6));
			from = Host.Log.Count;
			// An invited row's button is disabled, so clicking it again does nothing.
			Game.Run("click Button_inviteFB_2");
			Assert.True(Game.Logged("its collider is disabled", from));

			// Restarting with caches kept: the invite stored in PlayerPrefs leaves Cid's button
			// disabled and today's count at 1.
			EnterLobby("inv", true);
			OpenFriendsPage();
			OpenInvitePage();
			Assert.Equal("Cid", Game.Label("Label_FBFriendName_2"));
			Assert.False(GameObject.Find("Button_inviteFB_2").GetComponent<BoxCollider>().enabled);
			Assert.Equal(1, Me.TodayInviteFBFriendsTimes);
		} finally {
			// Cleared so later tests start without this Facebook friends list.
			Environment.SetEnvironmentVariable("FACEBOOK_FRIENDS", null);
		}
	}

	[Fact]
	public void FacesShowTheirPlayersPictureOrTheDefault()
	{
		Player me = NewPlayer("face", 400000);
		// face1 has an FBID and face2 has 0; five more friends make a second page of one.
		Friend(me, "face1", 400001);
		Friend(me, "face2", 0);
		for (int i = 3; i <= 7; i++) Friend(me, "face" + i, 0);
		EnterLobby("face", false);
		OpenFriendsPage();
		// Both the friend's row and my own icon load "picture" from our FBIDs.
		Game.Until(() => Texture("Texture_Button_AskPower_0") == "picture" && Texture("Texture_Icon_Object_10") == "picture", 10);
		// an id of 0 has the default face from the first time it shows
		Assert.Equal("03", Texture("Texture_Button_AskPower_1"));
		// a page shown again refills its rows: an id of 0 gets the default face
		Game.Run("click Panel_Friend_PageDown", "click Panel_Friend_PageUp");
		Game.Until(() => Texture("Texture_Button_AskPower_1") == "03", 10);

		// An id that a player has, one that none of these players has, and 0. They end as
		// "picture", "defaultTexture" and "03".
		Environment.SetEnvironmentVariable("FACEBOOK_FRIENDS", "400001:Face1;499999:Nobody;0:Zero");
		try {
			OpenInvitePage();
			Game.Until(() => Texture("Texture_Button_FBInvite_0") == "picture" && Texture("Texture_Button_FBInvite_1") == "defaultTexture", 10);
			Assert.Equal("03", Texture("Texture_Button_FBInvite_2"));
		} finally {
			Environment.SetEnvironmentVariable("FACEBOOK_FRIENDS", null);
		}
	}

	// The friends button pressed again in the same lobby.
	static void PressFriendsAgain()
	{
		Flags.errorFlag = Flags.errorClickFlag = 0;
		// The lobby is not reloaded, so whatever the first open cached decides whether requests go
		// out again.
		Game.Run("send AvatarInfo_DDO CBCheckOutMail");
		Game.Until(() => Flags.errorFlag == 20000 || Flags.errorClickFlag == 150, 15);
	}

	static int RowsShown(string labelPrefix)
	{
		// "show" prints only active labels, so hidden rows are not counted.
		return Show().Split('\n').Count(l => l.StartsWith(labelPrefix));
	}

	[Fact]
	public void CanGiveListIsAskedOnceAnHourAndTheImportPromptOnceADay()
	{
		Player me = NewPlayer("hour", 0);
		for (int i = 0; i < 6; i++) Friend(me, "hour" + i, 0);
		EnterLobby("hour", false);
		PlayerPrefs.DeleteKey("ImportFacebookFriendsTime");
		OpenFriendsPage();
		Assert.Equal(150, Flags.errorClickFlag);
		Game.Run("click Button_OK");
		// Each of the six friends can receive power, so all six are listed.
		Assert.Equal(6, Me.MailBox_AskFriendsPowerList.Count);

		Friend(me, "hour6", 0);
		// Within the hour the list is not requested again, so hour6 is missing and the count stays
		// at 6. The import day is already today, so there is no prompt.
		PressFriendsAgain();
		Assert.Equal(0, Flags.errorClickFlag);
		Assert.Equal(6, Me.MailBox_AskFriendsPowerList.Count);

		// Stamps an hour old (yyMMddHH) and a day old (yyMMdd). With an FBID set, the import runs
		// without a prompt, restamps today, and the list is fetched again with seven friends.
		PlayerPrefs.SetString("GetCanGiveFDsPowerData_Time", DateTime.Now.AddHours(-1).ToString("yyMMddHH"));
		PlayerPrefs.SetString("ImportFacebookFriendsTime", DateTime.Now.AddDays(-1).ToString("yyMMdd"));
		Me.myFBID = "123";
		PressFriendsAgain();
		Assert.Equal(0, Flags.errorClickFlag);
		Assert.Equal(DateTime.Now.ToString("yyMMdd"), PlayerPrefs.GetString("ImportFacebookFriendsTime"));
		Assert.Equal(7, Me.MailBox_AskFriendsPowerList.Count);
	}

	[Fact]
	public void GiveListGrowsIntoItsEmptyRowsAndEmptiesThem()
	{
		Player me = NewPlayer("grow", 0);
		Player[] friends = new Player[4];
		for (int i = 0; i < 3; i++) friends[i] = Friend(me, "grow" + i, 0);
		EnterLobby("grow", false);
		OpenFriendsPage();
		// Three friends leave the other rows of the page hidden.
		Assert.Equal(3, RowsShown("Label_AskPower_FriendName_"));

		// an hour on: four friends fill a row left empty, then none hide them all
		friends[3] = Friend(me, "grow3", 0);
		PlayerPrefs.SetString("GetCanGiveFDsPowerData_Time", DateTime.Now.AddHours(-1).ToString("yyMMddHH"));
		PressFriendsAgain();
		// The fourth friend fills row 3, which was empty before.
		Assert.Contains("Label_AskPower_FriendName_3: GROW3", Show());
		Assert.Equal(4, RowsShown("Label_AskPower_FriendName_"));
		// With every friendship gone, the next refresh hides all rows.
		lock (Game.Server.Game) foreach (Player f in friends) Game.Server.Game.Unfriend(me, f);
		PlayerPrefs.SetString("GetCanGiveFDsPowerData_Time", DateTime.Now.AddHours(-1).ToString("yyMMddHH"));
		PressFriendsAgain();
		Assert.Equal(0, RowsShown("Label_AskPower_FriendName_"));
	}

	[Fact]
	public void RandomPlayersAreAskedOnceADay()
	{
		Player me = NewPlayer("day", 0);
		EnterLobby("day", false);
		OpenFriendsPage();
		Game.Run("click ImageButton_TmpFriends");
		// Waits until the random players have come as well as the reply.
		Game.Until(() => Flags.errorFlag == 20000 && Me.MyRandomFriends.Count > 0, 15);
		string[] first = Me.MailBox_RandomFriendList.Select(f => f["ID"].ToString()).ToArray();
		lock (Game.Server.Game)
			foreach (string id in first) Game.Server.Game.FindPlayer(int.Parse(id)).CloseUnknownFriend = true;
		try {
			Game.Run("click Button_BackForward", "click ImageButton_TmpFriends");
			// On the same day the random list is not asked again, so it comes back unchanged.
			Assert.Equal(first, Me.MailBox_RandomFriendList.Select(f => f["ID"].ToString()).ToArray());

			PlayerPrefs.SetString("GetTmpFDsData_Time", DateTime.Now.AddDays(-1).ToString("yyMMdd"));
			Game.Run("click Button_BackForward", "click ImageButton_TmpFriends");
			// With a day-old stamp the list is asked again, and none of the first players can
			// return.
			Game.Until(() => !Me.MailBox_RandomFriendList.Select(f => f["ID"].ToString()).Intersect(first).Any(), 10);
		} finally {
			lock (Game.Server.Game)
				foreach (string id in first) Game.Server.Game.FindPlayer(int.Parse(id)).CloseUnknownFriend = false;
		}
	}

	[Fact]
	public void PagesWrapBothWaysWithoutAnEmptyPage()
	{
		Player me = NewPlayer("wrap", 0);
		for (int i = 0; i < 7; i++) Friend(me, "wrap" + i, 0);
		EnterLobby("wrap", false);
		OpenFriendsPage();
		Game.Run("click Panel_Friend_PageUp");
		// Paging up from the first page wraps to the last one, which holds WRAP6 alone: 7 = 6 + 1.
		Assert.Equal("WRAP6", Game.Label("Label_AskPower_FriendName_0"));
		Assert.Equal(1, RowsShown("Label_AskPower_FriendName_"));
		Game.Run("click Panel_Friend_PageDown");
		Assert.Equal(6, RowsShown("Label_AskPower_FriendName_"));

		// seven friends and five random players: two full pages
		Game.Run("click ImageButton_TmpFriends");
		// Seven friends and five random players are 12 rows, exactly two pages of six.
		Game.Until(() => Flags.errorFlag == 20000 && Me.MyTmpFriends.Count == 7, 15);
		Assert.Equal(5, Me.MyRandomFriends.Count);
		Game.Run("click FriendSystem_PageDown");
		Assert.Equal(6, RowsShown("Label_FriendName_"));
		Assert.Contains("WRAP6", Show());
		Game.Run("click FriendSystem_PageDown");
		// Paging down from the last page wraps to page 0 rather than to an empty third page.
		Assert.Equal(0, Me.SystemFriendsButtonPages);
		Assert.Equal(6, RowsShown("Label_FriendName_"));
		Game.Run("click FriendSystem_PageUp");
		Assert.Equal(1, Me.SystemFriendsButtonPages);
		Assert.Contains("WRAP6", Show());
	}

	[Fact]
	public void SystemFriendsShowOnePageOfThree()
	{
		Player me = NewPlayer("three", 0);
		for (int i = 0; i < 7; i++) Friend(me, "three" + i, 0);
		lock (Game.Server.Game)
			for (int i = 0; i < 2; i++) me.Pending.Add(NewPlayer("threep" + i, 0).AccNum);
		EnterLobby("three", false);
		OpenFriendsPage();
		// two requests, five random players and seven friends
		Game.Run("click ImageButton_TmpFriends");
		Game.Until(() => Flags.errorFlag == 20000 && Me.MyTmpFriends.Count == 7, 15);
		Game.Run("click FriendSystem_PageDown");
		Assert.Equal(6, RowsShown("Label_FriendName_"));
		// the page is kept when the list is built again
		Game.Run("click Button_BackForward", "click ImageButton_TmpFriends");
		Game.Until(() => Flags.errorFlag == 20000, 15);
		Assert.Equal(6, RowsShown("Label_FriendName_"));
		// From page 1, two ups reach page 0 and then wrap to page 2.
		Game.Run("click FriendSystem_PageUp", "click FriendSystem_PageUp");
		Assert.Equal(2, Me.SystemFriendsButtonPages);
		Game.Run("click FriendSystem_PageUp");
		// One more up goes from the two-row last page to the full page 1.
		Assert.Equal(6, RowsShown("Label_FriendName_"));
	}

	[Fact]
	public void InvitesEarnPowerOnlyUnderTodaysLimit()
	{
		Player me = NewPlayer("limit", 0);
		lock (Game.Server.Game) {
			// Five invites already counted today: the next one still earns, the one after does
			// not.
			me.InviteTimes = 5;
			me.Power = 9;
		}
		Environment.SetEnvironmentVariable("FACEBOOK_FRIENDS", "501:Ann;502:Bob");
		try {
			EnterLobby("limit", false);
			OpenFriendsPage();
			OpenInvitePage();
			Answer("Button_inviteFB_0", 25);
			// After the send, a second box with prompt 9 must be closed before the earned power is
			// checked.
			Game.Until(() => Flags.errorClickFlag == 9, 10);
			Game.Run("click Button_OK");
			Assert.True(OnServer(() => me.InviteTimes == 6 && me.Power == 10));
			Assert.Equal(6, Me.TodayInviteFBFriendsTimes);

			int from = Host.Log.Count;
			// The request to 502 still goes out, but the count and power stay at 6 and 10.
			Answer("Button_inviteFB_1", 25);
			Game.Run("wait 0.5");
			Assert.True(Game.Logged("apprequests sent: to=502", from));
			Assert.True(OnServer(() => me.InviteTimes == 6 && me.Power == 10));
			Assert.False(GameObject.Find("Button_inviteFB_1").GetComponent<BoxCollider>().enabled);
		} finally {
			Environment.SetEnvironmentVariable("FACEBOOK_FRIENDS", null);
		}
	}
}
