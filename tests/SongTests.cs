using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Playing a song (sc004): start, load, notes, pause, continue, exit, clear and fail; then the rules they rest on.
public class SongTests : IDisposable
{
	static Avatar Me { get { return Avatar.instance(); } }

	// The power spent goes back, so the next test finds the player as seeded.
	public void Dispose()
	{
		GameServer.Player p = Game.Server.FindPlayer("player");
		p.Power = 10;
		p.PowerTime = DateTime.Now;
	}

	// Enters sc004 from the lobby: the first section, the song row, then the start panel's start button.
	static Dictionary<string, object> EnterSong(int pick) { return EnterSong(pick, null); }

	static Dictionary<string, object> EnterSong(int pick, Action beforeStart)
	{
		Game.Init();
		Game.Server.FindPlayer("player").Power = 10;
		Game.EnterLobby("player");
		Game.Run("click 0_ImageButton_ui09000");
		Game.Until(() => Game.Obj("Button_RandomSong_" + pick) != null, 10);
		Game.Run("wait 0.6", "click Button_RandomSong_" + pick, "wait 0.8");
		Dictionary<string, object> song = new Dictionary<string, object>(Me.NowPlayingStage_InfoDict);
		if (beforeStart != null) beforeStart();
		Game.Run("click ImageButton_Start");
		Game.Until(() => Application.loadedLevelName == "sc004", 10);
		return song;
	}

	// Waits for the loaded scene and sends what the intro's animation sends at its end: the music starts.
	static void StartMusic()
	{
		Game.Until(() => Game.Shown("Panel_open"), 15);
		Game.Run("send Panel_open StartPlayMusic");
		Assert.True(MusicController.MusicMgr.getAudioIsPlaying());
	}

	static void UntilAudio(float seconds) { Game.Until(() => MusicController.MusicMgr.getAudioTime() >= seconds, 20); }

	[Fact]
	public void StartSpendsPowerLoadsTheSongAndCountsDown()
	{
		int from = Host.Log.Count;
		Dictionary<string, object> song = EnterSong(0);
		Assert.Equal(10 - Convert.ToInt32(song["Power"]), Me.PowerOfHeart);
		Assert.Equal(Me.PowerOfHeart, Game.Server.FindPlayer("player").Power);
		// The loading panel with its tip, then the song's panels.
		Assert.NotNull(Game.Label("Label_Tip"));
		Game.Until(() => !Game.Shown("UI_GameLoading"), 15);
		Game.Run("wait 0.1");
		Assert.Equal(song["SongName"].ToString(), Game.Label("Label_condition1"));
		Assert.Equal(song["Singer"].ToString(), Game.Label("Label_condition2"));
		Assert.Equal(song["BPM"].ToString(), Game.Label("Label_condition3"));
		StartMusic();
		Assert.True(Game.Logged("Music: cw" + song["ID"], from));
		// What the intro's animations send after it: the HP bar fills to the starting HP, the song's panel goes.
		Game.Run("send Bottom_ToolBar show_Hp_Init_Effect", "send Panel_SongInfo/Texture_Album DestroyBG", "send Panel_SongInfo Invisible", "wait 1");
		Assert.Equal(0.5f, GameObject.Find("FilledSprite_UI_Object_08").GetComponent<UIFilledSprite>().fillAmount, 1);
		Assert.False(Game.Shown("Panel_SongInfo"));
		Game.Until(() => Game.Logged("Sound: 05_lets go", from), 10);
		Assert.True(Game.Logged("Sound: 04_ready", from));
		Assert.DoesNotContain(Host.Log.GetRange(from, Host.Log.Count - from), l => l.StartsWith("Exception"));
	}

	[Fact]
	public void WithNoPowerTheServerPromptsAndNothingLoads()
	{
		Game.EnterLobby("player");
		GameServer.Player p = Game.Server.FindPlayer("player");
		p.Power = 0;
		p.PowerTime = DateTime.Now;
		Me.NowSection = 0;
		Me.NowStage = 0;
		GameObject.Find("AvatarInfo_DDO").GetComponent<AvatarInfoMgr>().CBSendPreParingPlayGameInfo();
		Game.Until(() => Game.Shown("MessageBox"), 10);
		Assert.Equal("購買體力", Game.Label("Label_OK"));
		Game.Run("wait 1");
		Assert.Equal("sc003", Application.loadedLevelName);
		Assert.Equal(0, p.Power);
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 20000;
		Game.Run("wait 0.1");
	}

	[Fact]
	public void PlayTheNotesAndClearTheSong()
	{
		int from = Host.Log.Count;
		Dictionary<string, object> song = EnterSong(0);
		StartMusic();
		// The chart's notes (the same times in every song): tap 5 s, swipe up 6.5 s, hold 8 s, drag up 10 s, tap 12 s.
		// Tap: press each lit pad as its note arrives.
		UntilAudio(5f);
		foreach (string pad in new string[] { "TouchBtn0", "TouchBtn4", "TouchBtn6", "TouchBtn8" })
			if (Game.Shown(pad)) Game.Run("press " + pad);
		Assert.True(Game.Shown("Sprite_ui04011_Perfect_4"), "tap");
		string score = Game.Label("Label_Score_CHTNub");
		Assert.NotEqual("", score);
		// Swipe up for the swipe note.
		UntilAudio(6.5f);
		Game.Run("swipe 320 480 320 700", "wait 0.4");
		Assert.True(Game.Shown("Sprite_ui04011_Perfect_1"), "swipe");
		Assert.NotEqual(score, Game.Label("Label_Score_CHTNub"));
		// Hold: press the hold note, release it at its end.
		UntilAudio(8f);
		Assert.NotEqual("", Game.Label("Label_lyrics"));
		Game.Run("press Press_Point(Clone)");
		Assert.True(Game.Shown("Sprite_ui04011_Perfect_4"), "hold");
		UntilAudio(8.9f);
		Game.Run("release Press_Point(Clone)");
		// Drag: follow the note along its path (up 150; in cw1 up 150, then right 300).
		UntilAudio(10f);
		FollowDrag(song["ID"].ToString() == "1" ? "320 630 620 630" : "320 630");
		Game.Until(() => Game.Obj("Drag_Point(Clone)") == null, 5);
		Assert.True(Game.Shown("Sprite_ui04011_Perfect_7") || Game.Logged("Sound: Hit_Blue", from), "drag");
		Assert.Equal(0, Misses(GameObject.Find("MainCtrl").GetComponent<MainCtrl>()));
		// The last notes pass: misses, the HP bar goes down.
		float fill = GameObject.Find("FilledSprite_UI_Object_08").GetComponent<UIFilledSprite>().fillAmount;
		Game.Until(() => Game.Shown("Sprite_ui04024_miss_4"), 10);
		Assert.True(GameObject.Find("FilledSprite_UI_Object_08").GetComponent<UIFilledSprite>().fillAmount < fill);
		Game.Until(() => Application.loadedLevelName == "sc005", 20);
		Assert.True(Game.Logged("Music: 14_Complete_1", from));
		Dictionary<string, int> r = Me.AvatarStageInfo;
		int hits = r["Perfect"] + r["Good"] + r["Bad"];
		Assert.True(hits >= 4 && r["Miss"] >= 1);
		Assert.True(r["Max_Combo"] >= 3, "combo");
		float share = 100f * hits / (hits + r["Miss"]);
		// Json_Complete: 30, 60, 90 (a clear below 30 % also stores 1 star)
		Assert.Equal(share < 60 ? 1 : share < 90 ? 2 : 3, r["StarLevel"]);
		Assert.DoesNotContain(Host.Log.GetRange(from, Host.Log.Count - from), l => l.StartsWith("Exception"));
	}

	[Fact]
	public void NotesLetPassFailTheSong()
	{
		int from = Host.Log.Count;
		EnterSong(1);
		StartMusic();
		Game.Until(() => Application.loadedLevelName == "sc005", 25);
		Assert.True(Game.Logged("Music: 11_Failed_1", from));
		Assert.Equal(0, Me.AvatarStageInfo["StarLevel"]);
		Assert.True(Me.AvatarStageInfo["Miss"] >= 4);
		Assert.DoesNotContain(Host.Log.GetRange(from, Host.Log.Count - from), l => l.StartsWith("Exception"));
	}

	[Fact]
	public void PauseContinueAndExit()
	{
		int from = Host.Log.Count;
		EnterSong(2);
		StartMusic();
		Game.Run("wait 1", "click Button_Pause");
		Assert.True(Game.Shown("Panel_STOP"));
		Assert.True(Me.IsPause);
		Assert.False(MusicController.MusicMgr.getAudioIsPlaying());
		float at = MusicController.MusicMgr.getAudioTime();
		Game.Run("wait 1");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(at, MusicController.MusicMgr.getAudioTime());
		// Continue: the countdown, then its end resumes where the music stopped.
		Game.Run("click Button_Continue");
		Assert.False(Game.Shown("Panel_STOP"));
		Assert.True(Game.Shown("UIReciprocal(Clone)"));
		Game.Run("wait 0.5", "send UIReciprocal(Clone) ContinueGame", "wait 0.5");
		Assert.False(Me.IsPause);
		Assert.True(MusicController.MusicMgr.getAudioIsPlaying());
		Assert.InRange(MusicController.MusicMgr.getAudioTime(), at + 0.2f, at + 1.5f);
		// The back key pauses too; exit sends the zero result and returns to the lobby with a new list.
		Game.Run("key Escape", "wait 0.2");
		Assert.True(Game.Shown("Panel_STOP"));
		Assert.DoesNotContain(Host.Log.GetRange(from, Host.Log.Count - from), l => l.StartsWith("Exception"));
		Game.Run("click Button_Exit");
		Game.Until(() => Application.loadedLevelName == "sc003", 10);
		Assert.Equal(0, Me.AvatarStageInfo["Score"]);
		Assert.Equal(1f, Time.timeScale);
		Game.Until(() => Me.PlayerStageInfo_New.Count > 0, 10);
	}

	// Waits until the drag button leaves the pad, then swipes from the pad (the screen centre) through the
	// points, a leg in the time of one hop of the button; returns that time.
	static float FollowDrag(string points)
	{
		Game.Until(() => Game.Obj("Drag_Point(Clone)") != null, 10);
		TweenPosition hop = Game.Obj("Drag_Point(Clone)").GetComponent<TweenPosition>();
		Game.Until(() => hop.tweenFactor > 0f, 10);
		int legs = points.Split(' ').Length / 2;
		Game.Run("swipe 320 480 " + points + " " + (legs * hop.duration).ToString(System.Globalization.CultureInfo.InvariantCulture));
		return hop.duration;
	}

	static int Misses(MainCtrl main)
	{
		return (int)typeof(MainCtrl).GetField("Miss_Count", Private).GetValue(main);
	}

	// A drag on a path of several points (path 102: up 150, then right 300): the button hops on to each next
	// point; a finger that follows it to the end keeps the hit and the combo, one that stays at the turn misses.
	[Fact]
	public void PathDragFollowedToItsEndHoldsAndStoppingAtTheTurnMisses()
	{
		MainCtrl main = LoadedSong();
		Open(main, "5|102|7");
		float hop = FollowDrag("320 630 620 630");
		Game.Run("wait " + (hop * 1.5f).ToString(System.Globalization.CultureInfo.InvariantCulture));
		Vector3 at = Game.Obj("Drag_Point(Clone)").transform.localPosition;
		Assert.True(at.x > 100f && at.y == 150f, "on the second leg: " + at);
		Game.Until(() => Game.Obj("Drag_Point(Clone)") == null, 5);
		Assert.Equal(0, Misses(main));
		Assert.Equal(1, main.getComboNum);
		Open(main, "5|102|7");
		FollowDrag("320 630 320 630");
		Game.Until(() => Game.Obj("Drag_Point(Clone)") == null, 5);
		Assert.Equal(1, Misses(main));
		Assert.Equal(0, main.getComboNum);
	}

	// ---- the rules the jobs rest on ----

	const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;

	static void Open(MainCtrl main, string notes)
	{
		typeof(MainCtrl).GetMethod("ProcessEffectPoint", Private).Invoke(main, new object[] { notes, "1", 0f, 0, 0f, 0 });
	}

	static MainCtrl LoadedSong()
	{
		EnterSong(0);
		Game.Until(() => !Game.Shown("UI_GameLoading"), 15);
		Game.Run("wait 0.1");
		return GameObject.Find("MainCtrl").GetComponent<MainCtrl>();
	}

	static GameObject Icon(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<TweenScale>();
		go.SetActive(false);
		return go;
	}

	// A tap is graded by how close its icon is to the pad, (1 - distance / summed scales) * 100, against the
	// Bad and Great limits of Json_Judgement; a centred tap later than AsobiTime is only a Good.
	[Fact]
	public void TapsAreGradedByClosenessAndLateness()
	{
		MainCtrl main = LoadedSong();
		GameObject pad = Game.Obj("TouchBtn2");
		GameObject icon = Game.Obj("TouchBtn2_Icon");
		GameObject[] bad = new GameObject[9], good = new GameObject[9], perfect = new GameObject[9];
		bad[2] = Icon("TestBad");
		good[2] = Icon("TestGood");
		perfect[2] = Icon("TestPerfect");
		List<float> limits = new List<float> { 50f, 50f, 80f };
		float radius = icon.transform.lossyScale.x + pad.transform.lossyScale.x;
		// closeness 40 -> Bad, 70 -> Good, 100 -> Perfect, 100 but 10 s late -> Good
		float[] distance = { radius * 0.6f, radius * 0.3f, 0f, 0f };
		float[] opened = { 0f, 0f, 0f, -10f };
		GameObject[] expect = { bad[2], good[2], perfect[2], good[2] };
		for (int i = 0; i < 4; i++) {
			pad.SetActive(true);
			icon.SetActive(true);
			icon.transform.position = pad.transform.position + new Vector3(distance[i], 0f, 0f);
			pad.GetComponent<ButtonTouch>().ButtonCacheData(bad, good, perfect, limits, 2, new GameObject("TestAdvance"), icon, 0, opened[i], 0.2f, 2f, 0.5f);
			Game.Run("press TouchBtn2");
			Assert.True(expect[i].activeSelf, "case " + i);
			Assert.False(pad.activeSelf);
		}
		// Beyond the summed scales the press is ignored and the pad stays open.
		pad.SetActive(true);
		icon.SetActive(true);
		icon.transform.position = pad.transform.position + new Vector3(radius * 1.5f, 0f, 0f);
		Game.Run("press TouchBtn2");
		Assert.True(pad.activeSelf);
		Assert.Equal(3, main.getComboNum);
	}

	// Score: a hit adds HitScale, from a combo of 2 on HitScale * (1 + grade coefficient) * (1 + combo * ComboCoef);
	// a Good (the Bad icon) ends the combo. HP moves by Json_Blood and stays within 0..HP_MAX; at 0 the song fails.
	[Fact]
	public void ScoreComboAndHpFollowTheFormulaTables()
	{
		int from = Host.Log.Count;
		MainCtrl main = LoadedSong();
		float h = new float[] { 100f, 120f, 150f }[Math.Min(2, Me.NowSongAbility)];
		main.ComboAdd(); main.AddPerfectCount();
		main.ComboAdd(); main.AddPerfectCount();
		main.ComboAdd(); main.AddGreatConunt();
		main.ComboAdd(); main.AddGoodCount();
		float score = h;
		score = score + h * (1 + 2f) * (1 + 2 * 0.01f);
		score = score + h * (1 + 1f) * (1 + 3 * 0.01f);
		score = score + h * (1 + 0.5f) * (1 + 4 * 0.01f);
		Assert.Equal(Math.Round((double)score).ToString(), Game.Label("Label_Score_CHTNub"));
		Assert.Equal(0, main.getComboNum);
		UIFilledSprite blue = GameObject.Find("FilledSprite_UI_Object_08").GetComponent<UIFilledSprite>();
		Assert.Equal(0.59f, blue.fillAmount, 3);
		main.IconFunction("HP", 1000);
		Assert.Equal(1f, blue.fillAmount);
		main.IconFunction("HP", -1000);
		Assert.Equal(0f, GameObject.Find("FilledSprite_UI_Object_38").GetComponent<UIFilledSprite>().fillAmount);
		Assert.True(Game.Shown("FilledSprite_UI_Object_38"));
		Game.Until(() => Application.loadedLevelName == "sc005", 10);
		Assert.True(Game.Logged("Music: 11_Failed_1", from));
		Assert.Equal((int)score, Me.AvatarStageInfo["Score"]);
	}

	// A chart string "pad|type[|beats]" opens a tap (type 0, the pad's collider on), a swipe (1-9), a drag
	// (101-499) or a hold (any other type) on its pad.
	[Fact]
	public void ChartStringsOpenEachNoteType()
	{
		MainCtrl main = LoadedSong();
		string notes = "1|0;3|8;7|101|3;9|501|3";
		typeof(MainCtrl).GetMethod("ProcessPoint", Private).Invoke(main, new object[] { notes, "1" });
		Open(main, notes);
		Assert.True(Game.Shown("TouchBtn0") && Game.Obj("TouchBtn0").GetComponent<SphereCollider>().enabled);
		Assert.True(Game.Shown("TouchBtn2") && !Game.Obj("TouchBtn2").GetComponent<SphereCollider>().enabled);
		Assert.True(Game.Shown("SwipeType(Clone)"));
		Assert.True(Game.Shown("Drag_Point(Clone)"));
		Assert.True(Game.Shown("Press_Point(Clone)"));
		Assert.Equal("UI_Object_44", Game.Obj("TouchBtn0_Icon").GetComponent<UISprite>().spriteName);
		Assert.Equal("UI_Object_50", Game.Obj("TouchBtn2_Icon").GetComponent<UISprite>().spriteName);
		Assert.Equal("UI_Object_46", Game.Obj("TouchBtn6_Icon").GetComponent<UISprite>().spriteName);
		Assert.Equal("UI_Object_48", Game.Obj("TouchBtn8_Icon").GetComponent<UISprite>().spriteName);
	}

	// Chart speeds and formula tables are written with dot decimals and read the same under a comma culture.
	[Fact]
	public void DotDecimalsReadTheSameUnderACommaCulture()
	{
		System.Globalization.CultureInfo was = System.Threading.Thread.CurrentThread.CurrentCulture;
		System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
		try {
			MainCtrl main = LoadedSong();
			Assert.Equal(0.01f, (float)typeof(MainCtrl).GetField("ComboCoefficient", Private).GetValue(main));
			TextAsset chart = new TextAsset();
			typeof(TextAsset).GetField("data", Private).SetValue(chart, System.Text.Encoding.UTF8.GetBytes("[[\"1\",\"5000\",\"5|0\",\"5|0\",\"5|0\",\"1\",\"1.5\",\"0\",\"0.25\",\"0\"]]"));
			LoadHitPoint.Load_Point.CacheAssetBundle_Point(chart);
			Assert.Equal(1.5f, LoadHitPoint.Load_Point.PointDict[0]["BG_Speed"]);
			Assert.Equal(0.25f, LoadHitPoint.Load_Point.PointDict[0]["BGZoom_Speed"]);
		} finally {
			System.Threading.Thread.CurrentThread.CurrentCulture = was;
		}
	}

	static void Touch(TouchPhase phase, float x, float y)
	{
		System.Reflection.BindingFlags bf = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
		object frame = typeof(Input).GetMethod("TouchFrame", bf).Invoke(null, new object[] { phase, new Vector2(x, y), Vector2.zero });
		typeof(Input).GetMethod("Queue", bf).Invoke(null, new object[] { frame });
	}

	// A swipe scores the pending note of its direction that is due first, whatever notes went before; a finger
	// the system cancels can swipe again.
	[Fact]
	public void SwipesScoreTheNoteDueFirstAndACancelledTouchSwipesAgain()
	{
		MainCtrl main = LoadedSong();
		Dictionary<GameObject, List<object>> pending = (Dictionary<GameObject, List<object>>)typeof(SwipeHit).GetField("IconHitTypeDict", Private).GetValue(main.GetComponent<SwipeHit>());
		Open(main, "1|2;2|8");
		Game.Run("wait 0.1", "swipe 320 700 320 480", "wait 0.4");
		Open(main, "3|8");
		Game.Run("swipe 320 480 320 700", "wait 0.4");
		Assert.Equal("TouchBtn2_Icon", Assert.Single(pending.Keys).name);
		int swipes = 0;
		SwipeCompleteCallback count = delegate(TouchDirection d, Vector3 from, Vector3 to) { swipes++; };
		DeviceInputMgr.SetSwipeCompleteCallback(count);
		Touch(TouchPhase.Began, 320, 480);
		Touch(TouchPhase.Moved, 320, 700);
		Touch(TouchPhase.Canceled, 320, 700);
		Game.Run("wait 0.2", "swipe 320 480 320 700", "wait 0.4");
		DeviceInputMgr.RemoveSwipeCompleteCallback(count);
		Assert.Equal(2, swipes);
	}

	// A song whose bundle no host has shows the error, and its retry shows it again.
	[Fact]
	public void AFailedSongDownloadRetries()
	{
		int from = Host.Log.Count;
		EnterSong(0, delegate { Me.NowSongSerialNum = 99; });
		Game.Until(() => Game.Shown("MessageBox"), 15);
		Game.Run("click Button_OK");
		Singleton<ErrorFlagSingleton>.instance().errorClickFlag = 0;
		Game.Until(() => Singleton<ErrorFlagSingleton>.instance().errorClickFlag == 940, 15);
		Assert.DoesNotContain(Host.Log.GetRange(from, Host.Log.Count - from), l => l.StartsWith("Exception"));
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 20000;
		Game.Run("wait 0.1");
	}

	// A retry after the sound download failed downloads it again.
	[Fact]
	public void AFailedSoundDownloadRetries()
	{
		Game.EnterLobby("player");
		LoadSoundAsset.SoundFile = new WWW("http://127.0.0.1:1/Sound.assetBundle");
		Game.Until(() => LoadSoundAsset.SoundFile.isDone, 10);
		GameObject.Find("LoadSoundAssetMgr").GetComponent<LoadSoundAsset>().Retry();
		Game.Until(() => LoadSoundAsset.SoundFile.isDone, 10);
		Assert.NotNull(LoadSoundAsset.SoundAssetBundle("17_Lobby_bg"));
	}
}
