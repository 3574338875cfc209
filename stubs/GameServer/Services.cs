// Stand-in of the game's servers: the web methods of LoginService and PlayerService, answered
// from the request and the in-memory state (notes/server-protocol.md gives each reply's shape).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace GameServer
{
	class Services
	{
		public const string LoginNs = "http://tempuri.org/";
		public const string PlayerNs = "http://10.51.1.29/";

		// Fault numbers (server-protocol.md §3): -2..-999 make the client log in again,
		// 3 = not enough power (offers CBUseMoneyRestoreAllPower), 1001 = not enough money
		// (offers the store), 2 = a message box with a close button only.
		const int ErrLogInAgain = -2;
		const int ErrNoPower = 3;
		const int ErrNoMoney = 1001;
		const int ErrMessage = 2;
		const int ErrUnknown = -1;

		readonly Server server;
		readonly Game game;

		public Services(Server server, Game game)
		{
			this.server = server;
			this.game = game;
		}

		// ---- LoginService

		public string LoginService(SoapCall c)
		{
			lock (game)
			{
				switch (c.Op)
				{
					case "Login":
						return Login(c.Str("LCCode"));
					case "refreshAppGameServices":
						// No caller (server-protocol.md §6): any string will do.
						if (string.IsNullOrEmpty(c.Str("account")))
						{
							throw new ServiceFault(ErrLogInAgain, "No account.");
						}
						return "";
				}
			}
			throw new ServiceFault(ErrUnknown, "Unknown method " + c.Op + ".");
		}

		/// <summary>The LC code is "account.nonce" from the sign-in platform; the account is the part before the first '.'.</summary>
		string Login(string lcCode)
		{
			string account = lcCode == null ? "" : lcCode.Trim();
			int dot = account.IndexOf('.');
			if (dot >= 0)
			{
				account = account.Substring(0, dot);
			}
			if (account.Length == 0)
			{
				throw new ServiceFault(ErrLogInAgain, "Login failed: no LC code.");
			}
			Session s = game.NewSession(account);
			string b = server.BaseUrl;
			// The last field is where the player came from: 9, the sign-in platform, the only way in here.
			return s.Key + ";" + b + "PlayerService.asmx;" + s.OTP + ";" + b + "cdn/|" + b + "outside/;9";
		}

		// ---- PlayerService

		public string PlayerService(SoapCall c)
		{
			lock (game)
			{
				DateTime now = DateTime.Now;
				switch (c.Op)
				{
					case "CBGetAppleVersion":
						return Game.AppVersion;
					case "BBToGetFriend":
					case "TestFriend":
					case "TestBBGetMuseicSDKRetrieveInventory":
					case "Test":
						return "";
					case "TestBBGetInviteFBFriendCount":
						return "0";
				}
				Session s = Auth(c);
				Player p = game.FindPlayer(s.Account);
				switch (c.Op)
				{
					case "CBToGetNewOTP":
						s.OTP = Game.NewKey();
						return s.OTP;
					case "CBToGetNewLC":
						return s.Account + "." + Game.NewKey().Substring(0, 16);
					case "CBGetPlayerInfo":
						if (p != null)
						{
							game.NewDay(p, now);
						}
						return p == null ? "-2" : PlayerInfo(p);
					case "CBGetAndUpdatePlayerPower":
						if (p == null)
						{
							return "[-1,0]";
						}
						game.Recover(p, now);
						return Json.Arr(new int[] { p.Power, game.SecondsSinceRefill(p, now) }).ToString();
					case "CBCreatePlayer":
						return CreatePlayer(s, p, c.Str("playerName"));
					case "CBGetPlayerFB":
						return p == null ? "0" : p.FBText;
				}
				if (p == null)
				{
					throw new ServiceFault(ErrLogInAgain, "No player for this account.");
				}
				game.Recover(p, now);
				game.NewDay(p, now);
				switch (c.Op)
				{
					case "CBSelectStageRandom3Songs":
						p.Songs = game.DrawStages(3, null);
						return Json.Obj("result", "0", "JsonRandomSongData", Songs(p, p.Songs)).ToString();
					case "CBAddStageRandomMoreSong":
						return AddMoreSong(p, now);
					case "CBWantNewSongs":
						return WantNewSongs(p);
					case "CBUseMoneyRestoreAllPower":
						return RestorePower(p, now);
					case "CBUpdatePlayerMoney":
						return Json.Obj("intPlayerMoney", p.Money).ToString();
					case "CBPreparePlaySection":
						return PreparePlay(p, c.Str("InputJSONStr"), 1, now);
					case "CBPreparePlaySectionAgain":
						return PreparePlay(p, c.Str("InputJSONStr"), 2, now);
					case "CBSetFinalGameData":
						return FinalGameData(p, c);
					case "CBGetSectionData":
						return SectionData(p);
					case "CBSetCloseUnknownFriendFlag":
						p.CloseUnknownFriend = c.Bool("ischeck");
						return "0";
					case "CBInviteFBFriendGetPower":
						return InviteFBFriend(p, c.Str("FBID"), now);
					case "CBGetStageFriendBillBoardList":
						return BillBoard(p, c.Int("inputPrepareSection"), c.Int("inputPrepareStage"), now);
					case "CBGetRandomFriendList":
						return RandomFriends(p);
					case "CBGetPendingFriendList":
						return FriendList("FriendsList", p.Pending);
					case "CBGetNonAPFriendList":
						return FriendList("NonAPFriendList", p.Friends);
					case "CBAddPendingFriend":
						return AddPendingFriend(p, game.FindPlayer(c.Int("AddAccountNum")));
					case "CBAuditFriend":
						return AuditFriend(p, c.Int("inputFromNumber"), c.Int("inputIsAgree"));
					case "CBDeleteGameFriendPair":
						return DeleteFriend(p, game.FindPlayer(c.Int("DeleteAccountNum")));
					case "CBGetCanGivePowerFriendList":
						return CanGiveList(p, now);
					case "CBGiveFriendPower":
						return GivePower(p, game.FindPlayer(c.Int("AddAccountNum")), now);
					case "CBGetReceivePowerFriendList":
						return ReceiveList(p);
					case "CBReceiveFriendPower":
						if (!p.PowerFrom.Remove(c.Int("AddAccountNum")))
						{
							return "1";
						}
						p.Power += 1;
						return "0";
					case "CBGetSendDataList":
						return SendDataList(p);
					case "CBAwardSendData":
						return AwardSendData(p, c.Int("SendDataID"), now);
				}
			}
			throw new ServiceFault(ErrUnknown, "Unknown method " + c.Op + ".");
		}

		/// <summary>Checks the session key and OTP; an unknown one makes the client log in again.</summary>
		Session Auth(SoapCall c)
		{
			Session s = game.FindSession(c.Str("sessionKey") ?? c.Str("strInputSessionKey") ?? c.Str("strInputSectionKey"));
			if (s == null)
			{
				throw new ServiceFault(ErrLogInAgain, "Unknown session, please log in again.");
			}
			if (s.OTP != (c.Str("OTP") ?? c.Str("strInputOTPKey")))
			{
				throw new ServiceFault(ErrLogInAgain, "Wrong OTP, please log in again.");
			}
			return s;
		}

		string PlayerInfo(Player p)
		{
			return Json.Obj(
				"AccNum", p.AccNum,
				"strPlayerName", p.Name,
				"version", Game.AppVersion,
				"intPlayerMoney", p.Money,
				"MONEY_WANT_NEW_SONGS", Game.MoneyWantNewSongs,
				"RANDOM_SONG_NEED_POWER", Game.RandomSongNeedPower,
				"bitCloseUnKnownFriend", p.CloseUnknownFriend ? 1 : 0,
				"InviteTimes", p.InviteTimes,
				"INVITE_FB_TOGETPOWER", Game.InviteFBToGetPower,
				"POWER_LIMIT", game.PowerLimit,
				"POWER_RECOVER_TIME_LIMIT", game.PowerRecoverSeconds).ToString();
		}

		string CreatePlayer(Session s, Player p, string name)
		{
			if (p != null || name == null || name.Trim().Length == 0)
			{
				return "1";
			}
			game.CreatePlayer(s.Account, name.Trim());
			return "0";
		}

		/// <summary>"[power,secondsSinceRefill]" as a JSON string (decoded twice by the client).</summary>
		string PowerText(Player p, DateTime now)
		{
			return Json.Arr(new int[] { p.Power, game.SecondsSinceRefill(p, now) }).ToString();
		}

		/// <summary>The SONG list as a JSON string; Star is the player's best on that stage.</summary>
		string Songs(Player p, List<int> indexes)
		{
			List<Json> list = new List<Json>();
			foreach (int i in indexes)
			{
				Stage s = game.FindStage(i);
				Record r = p.RecordOf(0, i);
				list.Add(Json.Obj("ID", s.ID, "Index", s.Index, "Diff", s.Diff, "Star", r == null ? 0 : r.Star,
					"SongName", s.SongName, "Singer", s.Singer, "Power", s.Power, "BPM", s.BPM,
					"AlbumVersion", s.AlbumVersion, "PointVersion", s.PointVersion));
			}
			return Json.Arr(list).ToString();
		}

		string AddMoreSong(Player p, DateTime now)
		{
			List<int> more = game.DrawStages(1, p.Songs);
			if (more.Count == 0)
			{
				return Json.Obj("result", "444").ToString();
			}
			Spend(p, Game.RandomSongNeedPower);
			p.Songs.AddRange(more);
			return Json.Obj("result", "0", "power", PowerText(p, now), "JsonRandomSongData", Songs(p, more)).ToString();
		}

		string WantNewSongs(Player p)
		{
			Pay(p, Game.MoneyWantNewSongs);
			p.Songs = game.DrawStages(3, null);
			return Json.Obj("result", "0", "money", p.Money, "JsonRandomSongData", Songs(p, p.Songs)).ToString();
		}

		string RestorePower(Player p, DateTime now)
		{
			if (p.Power >= game.PowerLimit)
			{
				return Json.Obj("result", "1", "intPlayerMoney", p.Money).ToString();
			}
			Pay(p, Game.RestorePowerMoney);
			p.Power = game.PowerLimit;
			p.PowerTime = now;
			return Json.Obj("result", "0", "intPlayerMoney", p.Money).ToString();
		}

		void Spend(Player p, int power)
		{
			if (p.Power < power)
			{
				throw new ServiceFault(ErrNoPower, "Not enough power.");
			}
			p.Power -= power;
		}

		void Pay(Player p, int money)
		{
			if (p.Money < money)
			{
				throw new ServiceFault(ErrNoMoney, "Not enough money.");
			}
			p.Money -= money;
		}

		/// <summary>InputJSONStr is {"Section":0,"Stage":n}; the stage's Power is spent, twice over to play it again.</summary>
		string PreparePlay(Player p, string input, int times, DateTime now)
		{
			Match m = Regex.Match(input ?? "", "\"Stage\"\\s*:\\s*\"?(-?\\d+)");
			Stage s = m.Success ? game.FindStage(int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)) : null;
			if (s == null)
			{
				throw new ServiceFault(ErrMessage, "No such stage.");
			}
			Spend(p, s.Power * times);
			return Json.Obj("result", "0", "power", PowerText(p, now)).ToString();
		}

		/// <summary>Keeps the best score and stars; 0 = new record, 1 = not.</summary>
		string FinalGameData(Player p, SoapCall c)
		{
			int section = c.Int("inputPrepareSection");
			int stage = c.Int("inputPrepareStage");
			int star, score;
			int.TryParse((c.Str("inputstringSectionInfo") ?? "").Trim(), out star);
			int.TryParse((c.Str("strPlayerScore") ?? "").Trim().Trim('"'), out score);
			string key = section + ":" + stage;
			Record r;
			if (!p.Records.TryGetValue(key, out r))
			{
				r = new Record();
				p.Records[key] = r;
			}
			r.Star = Math.Max(r.Star, star);
			p.Songs.Clear();
			if (score > r.Score)
			{
				r.Score = score;
				return "0";
			}
			return "1";
		}

		/// <summary>A row [section, stage, played, won, stars] for each stage of the older stage list: played once a
		/// result came; won (the stage is open) when cleared (a star or more), the first of its section, or after a cleared one.</summary>
		string SectionData(Player p)
		{
			List<Json> rows = new List<Json>();
			for (int section = 0; section < Game.SectionStages.Length; section++)
			{
				for (int stage = 0; stage < Game.SectionStages[section]; stage++)
				{
					Record r = p.RecordOf(section, stage), before = p.RecordOf(section, stage - 1);
					bool won = stage == 0 || (r != null && r.Star > 0) || (before != null && before.Star > 0);
					rows.Add(Json.Arr(new int[] { section, stage, r == null ? 0 : 1, won ? 1 : 0, r == null ? 0 : r.Star }));
				}
			}
			return Json.Obj("result", "0", "SectionData", Json.Arr(rows).ToString()).ToString();
		}

		string InviteFBFriend(Player p, string fbid, DateTime now)
		{
			if (string.IsNullOrEmpty(fbid))
			{
				return Json.Obj("result", "1").ToString();
			}
			if (p.InviteTimes < Game.InviteFBToGetPower)
			{
				p.InviteTimes++;
				p.Power += 1;
			}
			return Json.Obj("result", "0", "PlayerPower", p.Power, "NextPowerTime", game.SecondsSinceRefill(p, now)).ToString();
		}

		/// <summary>The player and the friends who played the stage, best first; Rank is zero-based.</summary>
		string BillBoard(Player p, int section, int stage, DateTime now)
		{
			List<Player> rows = new List<Player>();
			rows.Add(p);
			foreach (int id in p.Friends)
			{
				Player f = game.FindPlayer(id);
				if (f != null && f.RecordOf(section, stage) != null)
				{
					rows.Add(f);
				}
			}
			rows.Sort(delegate(Player a, Player b) {
				int c = ScoreOf(b, section, stage).CompareTo(ScoreOf(a, section, stage));
				return c != 0 ? c : a.AccNum.CompareTo(b.AccNum);
			});
			List<int> ids = new List<int>(), scores = new List<int>(), ranks = new List<int>(), give = new List<int>();
			List<string> names = new List<string>(), fbids = new List<string>();
			for (int i = 0; i < rows.Count; i++)
			{
				Player f = rows[i];
				ids.Add(f.AccNum);
				scores.Add(ScoreOf(f, section, stage));
				names.Add(f.Name);
				fbids.Add(f.FBText);
				ranks.Add(i);
				give.Add(f != p && p.CanGiveTo(f.AccNum, now) ? 1 : 0);
			}
			return Json.Obj("result", "0", "ID", Json.Arr(ids).ToString(), "Score", Json.Arr(scores).ToString(),
				"Name", Json.Arr(names).ToString(), "FBID", Json.Arr(fbids).ToString(),
				"Rank", Json.Arr(ranks).ToString(), "CanGivePower", Json.Arr(give).ToString()).ToString();
		}

		static int ScoreOf(Player p, int section, int stage)
		{
			Record r = p.RecordOf(section, stage);
			return r == null ? 0 : r.Score;
		}

		/// <summary>{"result":"0","key":"[{ID,Name}...]"} or {"result":"444"} when empty.</summary>
		string FriendList(string key, IEnumerable<int> ids)
		{
			List<Json> list = new List<Json>();
			foreach (int id in ids)
			{
				Player f = game.FindPlayer(id);
				if (f != null)
				{
					list.Add(Json.Obj("ID", f.AccNum, "Name", f.Name));
				}
			}
			if (list.Count == 0)
			{
				return Json.Obj("result", "444").ToString();
			}
			return Json.Obj("result", "0", key, Json.Arr(list).ToString()).ToString();
		}

		/// <summary>Up to five players who are not friends, not asked either way and take requests.</summary>
		string RandomFriends(Player p)
		{
			List<Player> list = new List<Player>();
			foreach (Player f in game.Players)
			{
				if (f != p && !f.CloseUnknownFriend && !p.Friends.Contains(f.AccNum)
					&& !p.Pending.Contains(f.AccNum) && !f.Pending.Contains(p.AccNum))
				{
					list.Add(f);
				}
			}
			List<int> ids = new List<int>();
			foreach (Player f in game.Shuffle(list))
			{
				if (ids.Count < 5)
				{
					ids.Add(f.AccNum);
				}
			}
			return FriendList("RandomFriendsList", ids);
		}

		string AddPendingFriend(Player p, Player f)
		{
			if (f == null || f == p || p.Friends.Contains(f.AccNum) || f.CloseUnknownFriend)
			{
				return "1";
			}
			if (p.Pending.Contains(f.AccNum))
			{
				game.MakeFriends(p, f);
			}
			else if (!f.Pending.Contains(p.AccNum))
			{
				f.Pending.Add(p.AccNum);
			}
			return "0";
		}

		/// <summary>Answers a friend request; ID echoes inputFromNumber (the client removes that button).</summary>
		string AuditFriend(Player p, int from, int agree)
		{
			Player f = game.FindPlayer(from);
			if (f == null || !p.Pending.Remove(from))
			{
				return Json.Obj("result", "1", "ID", from.ToString()).ToString();
			}
			if (agree == 1)
			{
				game.MakeFriends(p, f);
			}
			return Json.Obj("result", "0", "ID", from.ToString()).ToString();
		}

		string DeleteFriend(Player p, Player f)
		{
			if (f == null || !p.Friends.Contains(f.AccNum))
			{
				return "1";
			}
			game.Unfriend(p, f);
			return "0";
		}

		string CanGiveList(Player p, DateTime now)
		{
			List<Json> list = new List<Json>();
			foreach (int id in p.Friends)
			{
				Player f = game.FindPlayer(id);
				if (f != null)
				{
					list.Add(Json.Obj("ID", f.AccNum, "Name", f.Name, "FBID", f.FBText, "CanSend", p.CanGiveTo(id, now) ? 1 : 0));
				}
			}
			if (list.Count == 0)
			{
				return Json.Obj("result", "444").ToString();
			}
			return Json.Obj("result", "0", "FriendsList", Json.Arr(list).ToString()).ToString();
		}

		/// <summary>Once a day per friend: the friend finds the gift in their receive list.</summary>
		string GivePower(Player p, Player f, DateTime now)
		{
			if (f == null || !p.Friends.Contains(f.AccNum) || !p.CanGiveTo(f.AccNum, now))
			{
				return "1";
			}
			p.GaveOn[f.AccNum] = now.Date;
			if (!f.PowerFrom.Contains(p.AccNum))
			{
				f.PowerFrom.Add(p.AccNum);
			}
			return "0";
		}

		string ReceiveList(Player p)
		{
			List<Json> list = new List<Json>();
			foreach (int id in p.PowerFrom)
			{
				Player f = game.FindPlayer(id);
				if (f != null)
				{
					list.Add(Json.Obj("ID", f.AccNum, "Name", f.Name, "FBID", f.FBText));
				}
			}
			if (list.Count == 0)
			{
				return Json.Obj("result", "444").ToString();
			}
			return Json.Obj("result", "0", "ReceivePowerList", Json.Arr(list).ToString()).ToString();
		}

		string SendDataList(Player p)
		{
			List<Json> list = new List<Json>();
			foreach (Mail m in p.Mails)
			{
				list.Add(Json.Obj("id", m.Id, "ItemNo", m.ItemNo, "ItemAmount", m.ItemAmount, "Source", m.Source, "Deadline", m.Deadline));
			}
			if (list.Count == 0)
			{
				return Json.Obj("result", "444").ToString();
			}
			return Json.Obj("result", "0", "SendDataList", Json.Arr(list).ToString()).ToString();
		}

		/// <summary>Awards the stored item (not the request's copy of it) and removes the mail.</summary>
		string AwardSendData(Player p, int id, DateTime now)
		{
			Mail m = p.Mails.Find(delegate(Mail x) { return x.Id == id; });
			if (m == null)
			{
				return Json.Obj("result", "1").ToString();
			}
			p.Mails.Remove(m);
			if (m.ItemNo == 2)
			{
				p.Money += m.ItemAmount;
			}
			else
			{
				p.Power += m.ItemAmount;
			}
			return Json.Obj("result", "0", "PlayerPower", p.Power, "NextPowerTime", game.SecondsSinceRefill(p, now)).ToString();
		}
	}
}
