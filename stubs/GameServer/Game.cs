// Stand-in of the game's servers: the in-memory state behind LoginService and PlayerService
// (players, friends, gifts, mail, scores, random song lists, sessions), seeded at start.
using System;
using System.Collections.Generic;

namespace GameServer
{
	/// <summary>One stage of section 0: a song at one difficulty (the SONG item of the replies).</summary>
	public class Stage
	{
		public int Index;
		public int ID;
		public string SongName;
		public string Singer;
		public int BPM;
		public int Diff;
		public int Power;
		public int AlbumVersion = 1;
		public int PointVersion = 1;

		public Stage(int index, int id, string songName, string singer, int bpm, int diff, int power)
		{
			Index = index;
			ID = id;
			SongName = songName;
			Singer = singer;
			BPM = bpm;
			Diff = diff;
			Power = power;
		}
	}

	/// <summary>The best result of a player on one stage.</summary>
	public class Record
	{
		public int Score;
		public int Star;
	}

	/// <summary>A mail item (SendData): ItemNo 1 = power, 2 = money.</summary>
	public class Mail
	{
		public int Id;
		public int ItemNo;
		public int ItemAmount;
		public string Source;
		public string Deadline;
	}

	public class Player
	{
		public int AccNum;
		public string Account;
		public string Name;
		public long FBID;
		public int Money;
		public int Power;
		/// <summary>When the power recovery clock last started (or last gave a point).</summary>
		public DateTime PowerTime;
		public bool CloseUnknownFriend;
		public int InviteTimes;
		public DateTime InviteDay;
		/// <summary>Game friends (both sides list each other).</summary>
		public List<int> Friends = new List<int>();
		/// <summary>Players who asked to be friends and wait for an answer.</summary>
		public List<int> Pending = new List<int>();
		/// <summary>Friends who gave power that has not been received yet.</summary>
		public List<int> PowerFrom = new List<int>();
		/// <summary>Friend to the day power was last given to them.</summary>
		public Dictionary<int, DateTime> GaveOn = new Dictionary<int, DateTime>();
		public List<Mail> Mails = new List<Mail>();
		/// <summary>"section:stage" to the best result.</summary>
		public Dictionary<string, Record> Records = new Dictionary<string, Record>();
		/// <summary>The current random song list (stage indexes).</summary>
		public List<int> Songs = new List<int>();

		public string FBText
		{
			get { return FBID.ToString(); }
		}

		public bool CanGiveTo(int friend, DateTime now)
		{
			DateTime day;
			return !GaveOn.TryGetValue(friend, out day) || day != now.Date;
		}

		public Record RecordOf(int section, int stage)
		{
			Record r;
			Records.TryGetValue(section + ":" + stage, out r);
			return r;
		}
	}

	public class Session
	{
		public string Key;
		public string Account;
		public string OTP;
	}

	/// <summary>All state; callers lock on it.</summary>
	public class Game
	{
		public const int MoneyWantNewSongs = 5;
		public const int RandomSongNeedPower = 1;
		public const int InviteFBToGetPower = 6;
		public const int RestorePowerMoney = 10;
		public const int NewPlayerMoney = 100;
		public const string AppVersion = "1.0";

		/// <summary>The stages of each section of the older stage list, as the game's Stage table has them.</summary>
		public static readonly int[] SectionStages = { 2, 1, 0 };

		public int PowerLimit = 10;
		public int PowerRecoverSeconds = 300;

		public readonly List<Stage> Stages = new List<Stage>();
		readonly Dictionary<int, Player> players = new Dictionary<int, Player>();
		readonly Dictionary<string, Player> byAccount = new Dictionary<string, Player>(StringComparer.Ordinal);
		readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>(StringComparer.Ordinal);
		readonly Random random = new Random(12345);
		int nextAccNum = 1;
		int nextMail = 1;

		/// <summary>Seeds the songs (kept to those the download folder holds, when it holds any) and the players.</summary>
		public Game(Predicate<int> songExists)
		{
			Stage[] all = new Stage[] {
				new Stage(0, 1, "Morning Walk", "Demo Band", 120, 0, 1),
				new Stage(1, 2, "Night Train", "Demo Band", 140, 0, 1),
				new Stage(2, 3, "Paper Sky", "Sample Trio", 100, 1, 2),
				new Stage(3, 1, "Morning Walk", "Demo Band", 120, 1, 2),
				new Stage(4, 2, "Night Train", "Demo Band", 140, 2, 3),
				new Stage(5, 3, "Paper Sky", "Sample Trio", 100, 2, 3),
				new Stage(6, 1, "Morning Walk", "Demo Band", 120, 2, 3),
				new Stage(7, 2, "Night Train", "Demo Band", 140, 1, 2),
				new Stage(8, 3, "Paper Sky", "Sample Trio", 100, 0, 1)
			};
			foreach (Stage s in all)
			{
				if (songExists == null || songExists(s.ID))
				{
					Stages.Add(s);
				}
			}
			if (Stages.Count == 0)
			{
				Stages.AddRange(all);
			}

			DateTime now = DateTime.Now;
			// Some players have a Facebook id (their profile picture is served), the others 0.
			Player me = AddPlayer("player", "Player", 0, now);
			Player amy = AddPlayer("amy", "Amy", 100001, now);
			Player ben = AddPlayer("ben", "Ben", 0, now);
			Player cat = AddPlayer("cat", "Cat", 100003L, now);
			Player dan = AddPlayer("dan", "Dan", 0L, now);
			MakeFriends(me, amy);
			MakeFriends(me, ben);
			MakeFriends(amy, ben);
			MakeFriends(me, AddPlayer("eve", "Eve", 100006, now));
			MakeFriends(me, AddPlayer("fay", "Fay", 0, now));
			MakeFriends(me, AddPlayer("gus", "Gus", 100008, now));
			MakeFriends(me, AddPlayer("hal", "Hal", 0, now));
			MakeFriends(me, AddPlayer("ivy", "Ivy", 100010, now));
			AddPlayer("jay", "Jay", 100011, now);
			AddPlayer("kim", "Kim", 0, now);
			me.Pending.Add(cat.AccNum);
			me.Pending.Add(dan.AccNum);
			me.PowerFrom.Add(amy.AccNum);
			me.PowerFrom.Add(ben.AccNum);
			AddMail(me, 1, 5, "GM gift", "2030/12/31");
			SetRecord(amy, 0, Stages[0].Index, 52000, 2);
			SetRecord(ben, 0, Stages[0].Index, 31000, 1);
			SetRecord(amy, 0, Stages[Stages.Count - 1].Index, 40000, 3);
		}

		Player AddPlayer(string account, string name, long fbid, DateTime now)
		{
			Player p = new Player();
			p.AccNum = nextAccNum++;
			p.Account = account;
			p.Name = name;
			p.FBID = fbid;
			p.Money = NewPlayerMoney;
			p.Power = PowerLimit;
			p.PowerTime = now;
			p.InviteDay = now.Date;
			players[p.AccNum] = p;
			byAccount[account] = p;
			return p;
		}

		static void SetRecord(Player p, int section, int stage, int score, int star)
		{
			Record r = new Record();
			r.Score = score;
			r.Star = star;
			p.Records[section + ":" + stage] = r;
		}

		public void AddMail(Player p, int itemNo, int amount, string source, string deadline)
		{
			Mail m = new Mail();
			m.Id = nextMail++;
			m.ItemNo = itemNo;
			m.ItemAmount = amount;
			m.Source = source;
			m.Deadline = deadline;
			p.Mails.Add(m);
		}

		public void MakeFriends(Player a, Player b)
		{
			if (!a.Friends.Contains(b.AccNum))
			{
				a.Friends.Add(b.AccNum);
			}
			if (!b.Friends.Contains(a.AccNum))
			{
				b.Friends.Add(a.AccNum);
			}
			a.Pending.Remove(b.AccNum);
			b.Pending.Remove(a.AccNum);
		}

		public void Unfriend(Player a, Player b)
		{
			a.Friends.Remove(b.AccNum);
			b.Friends.Remove(a.AccNum);
			a.PowerFrom.Remove(b.AccNum);
			b.PowerFrom.Remove(a.AccNum);
		}

		// ---- players and sessions

		public Player FindPlayer(string account)
		{
			Player p;
			byAccount.TryGetValue(account ?? "", out p);
			return p;
		}

		public Player FindPlayer(int accNum)
		{
			Player p;
			players.TryGetValue(accNum, out p);
			return p;
		}

		/// <summary>Whether a player has this Facebook id (0 is none).</summary>
		public bool HasFacebookId(long fbid)
		{
			foreach (Player p in players.Values)
			{
				if (fbid != 0 && p.FBID == fbid)
				{
					return true;
				}
			}
			return false;
		}

		public IEnumerable<Player> Players
		{
			get { return players.Values; }
		}

		public Player CreatePlayer(string account, string name)
		{
			return AddPlayer(account, name, 0, DateTime.Now);
		}

		public Session NewSession(string account)
		{
			Session s = new Session();
			s.Key = NewKey();
			s.Account = account;
			s.OTP = NewKey();
			sessions[s.Key] = s;
			return s;
		}

		public Session FindSession(string key)
		{
			Session s;
			sessions.TryGetValue(key ?? "", out s);
			return s;
		}

		public static string NewKey()
		{
			return Guid.NewGuid().ToString("N");
		}

		// ---- power: one point every PowerRecoverSeconds up to PowerLimit

		public void Recover(Player p, DateTime now)
		{
			if (p.Power >= PowerLimit)
			{
				p.PowerTime = now;
				return;
			}
			int period = Math.Max(1, PowerRecoverSeconds);
			int steps = (int)((now - p.PowerTime).TotalSeconds / period);
			if (steps <= 0)
			{
				return;
			}
			if (p.Power + steps >= PowerLimit)
			{
				p.Power = PowerLimit;
				p.PowerTime = now;
			}
			else
			{
				p.Power += steps;
				p.PowerTime = p.PowerTime.AddSeconds((double)steps * period);
			}
		}

		/// <summary>Seconds since the last refill, as the client reads it (0 when full).</summary>
		public int SecondsSinceRefill(Player p, DateTime now)
		{
			if (p.Power >= PowerLimit)
			{
				return 0;
			}
			return Math.Max(0, (int)(now - p.PowerTime).TotalSeconds);
		}

		/// <summary>Resets the daily FB-invite counter when the day has changed.</summary>
		public void NewDay(Player p, DateTime now)
		{
			if (p.InviteDay != now.Date)
			{
				p.InviteDay = now.Date;
				p.InviteTimes = 0;
			}
		}

		// ---- songs

		public Stage FindStage(int index)
		{
			foreach (Stage s in Stages)
			{
				if (s.Index == index)
				{
					return s;
				}
			}
			return null;
		}

		/// <summary>Up to count stages not yet in the list, in random order.</summary>
		public List<int> DrawStages(int count, List<int> exclude)
		{
			List<int> pool = new List<int>();
			foreach (Stage s in Stages)
			{
				if (exclude == null || !exclude.Contains(s.Index))
				{
					pool.Add(s.Index);
				}
			}
			List<int> drawn = new List<int>();
			while (drawn.Count < count && pool.Count > 0)
			{
				int i = random.Next(pool.Count);
				drawn.Add(pool[i]);
				pool.RemoveAt(i);
			}
			return drawn;
		}

		public List<Player> Shuffle(List<Player> list)
		{
			for (int i = list.Count - 1; i > 0; i--)
			{
				int j = random.Next(i + 1);
				Player t = list[i];
				list[i] = list[j];
				list[j] = t;
			}
			return list;
		}
	}
}
