/*
 * Drives the game through text commands passed to Game.Run (add, set, send, click, key, touch,
 * swipe, wait, inspect), then checks scene objects, component fields and the host's log lines.
 * Every test but the app-log one starts with Lobby, so components are added to a lobby that is
 * already settled. Inspect and the sign-in test read Host.Log: Inspect takes its last line, and
 * the sign-in test looks only at lines logged after a count it remembers. The app-log test instead
 * runs the player as a separate mono process fed through standard input, with its data folder
 * redirected through an environment variable.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

// Components attached and set by the player's commands, as the editor does, in any scene.
public class ComponentTests
{
	// The lobby, once the requests of its entry have been answered (a later sign-in would fail them).
	static void Lobby()
	{
		Game.EnterLobby("player");
		Game.Run("wait 1");
	}

	/// <summary>
	/// Finds the object by name and returns its component of type T, so that tests can read its
	/// fields after the commands have run.
	/// </summary>
	static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	/// <summary>
	/// Runs the inspect command and returns the host's last log line, so inspect must log its
	/// readout, or a "no object" line, last; the asserts match readouts such as _MainTex_ST=(x, y)
	/// against it.
	/// </summary>
	static string Inspect(string name)
	{
		int from = Host.Log.Count;
		Game.Run("inspect " + name);
		return Host.Log[Host.Log.Count - 1];
	}

	[Fact]
	public void TexturesScrollAndTheHighlightSweeps()
	{
		Lobby();
		// Reads the first entry of the mover's private static UseShaderName array through
		// reflection, so the Renderer materials below use the shader name the mover checks for.
		string shader = ((string[])typeof(TiledSpecularTexMover).GetField("UseShaderName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null))[0];
		// Each string chains its commands with " ; ". Dull gets the mover without a Renderer set
		// to that shader, and Once runs a single pass because repeatForever is not set.
		Game.Run("add Sky HorizontalTextureScroller ; set Sky HorizontalTextureScroller scrollSpeed 0.5",
			"add Rain VerticalTextureScroller ; set Rain VerticalTextureScroller scrollSpeed 2",
			"add Light Renderer ; set Light Renderer material \"" + shader + "\" ; add Light TiledSpecularTexMover ; set Light TiledSpecularTexMover endPositionUV 1,0 ; set Light TiledSpecularTexMover duration 4 ; set Light TiledSpecularTexMover repeatForever true",
			"add Dull TiledSpecularTexMover ; set Dull TiledSpecularTexMover endPositionUV 1,0 ; set Dull TiledSpecularTexMover duration 4 ; set Dull TiledSpecularTexMover repeatForever true",
			"add Once Renderer ; set Once Renderer material \"" + shader + "\" ; add Once TiledSpecularTexMover ; set Once TiledSpecularTexMover endPositionUV 1,0 ; set Once TiledSpecularTexMover duration 4",
			"wait 1");
		// Scrolling at 0.5 through the one-second wait leaves x at some negative offset and y at
		// 0.0; the pattern accepts any digits, so frame timing can vary.
		Assert.Matches(@"_MainTex_ST=\(-\d+\.\d, 0\.0\)", Inspect("Sky"));
		// The vertical scroller moves only y, again to a negative offset.
		Assert.Matches(@"_MainTex_ST=\(0\.0, -\d+\.\d\)", Inspect("Rain"));
		// A quarter of the way after a second of four; a material of another shader is left alone.
		Assert.Matches(@"_OffsetScale=\(0\.[1-4], 0\.0, 0\.5, 1\.0\)", Inspect("Light"));
		Assert.Contains("_OffsetScale=(0.0, 0.0, 0.5, 1.0)", Inspect("Dull"));
		// With no repeats the one pass sweeps too.
		Assert.Matches(@"_OffsetScale=\(0\.[1-4], 0\.0, 0\.5, 1\.0\)", Inspect("Once"));
	}

	[Fact]
	public void CarouselsMoveOneSlotAndShowTheirNeighbours()
	{
		Lobby();
		// The old carousel: the first button jumps one slot on, where its own tween heads.
		Game.Run("add Old Move_Select_Btn", "wait 0.1", "send Old MoveButton Right");
		// This is checked right after the send, with no wait, so the jump itself, not a running
		// tween, has set x to -200.
		Assert.Equal(-200f, GameObject.Find("ButtonShow0").transform.localPosition.x);
		Assert.Equal(-200f, Get<TweenPosition>("ButtonShow0").to.x);
		// The newer one, hit icons Flower, Bell, Drum: a left move shows the left neighbour, past the midpoint of a short slide.
		Game.Run("wait 1.2", "add Grid Move_Select_Button ; set ButtonShow0 TweenPosition duration 0.15", "wait 0.1", "send Grid MoveButton Left", "wait 0.4");
		// Drum, last of the three icons, is Flower's left neighbour, so the list wraps from its
		// start to its end.
		Assert.Equal("Drum", Get<UISprite>("Select_Button0").spriteName);
		Assert.Equal("Flower", Get<UISprite>("Select_Button1").spriteName);
	}

	[Fact]
	public void BackgroundFollowsItsRouteAndZoomsAgainAfterARestore()
	{
		Lobby();
		Game.Run("add Texture_UI_BackGround TweenPosition ; add Texture_UI_BackGround TweenScale ; add BG BackGroundMove", "wait 0.1");
		Avatar.instance().NowSongBPM = 120;
		// The TextAsset is built through its non-public constructor, and its private data field is
		// filled with UTF-8 JSON: one route with the id "1002", a label, and four points separated
		// by ";", each written as two numbers split by "|".
		TextAsset routes = (TextAsset)System.Activator.CreateInstance(typeof(TextAsset), true);
		typeof(TextAsset).GetField("data", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.SetValue(routes, System.Text.Encoding.UTF8.GetBytes("[[\"1002\", \"four points\", \"0|10;0|20;0|30;0|40\"]]"));
		BackGroundMove move = Get<BackGroundMove>("BG");
		Transform bg = GameObject.Find("Texture_UI_BackGround").transform;
		// 2 s over four points: 20 to 30 from 0.5 s, then 30 to 40 from 1 s.
		move.MovePosition("1002", 15, 0, 0, 0, Vector3.zero, routes);
		Game.Run("wait 0.8");
		// At 0.8 s the route is inside its 0.5 to 1 s leg, so y must lie between that leg's ends,
		// 20 and 30.
		Assert.InRange(bg.localPosition.y, 20f, 30f);
		// A button move zooms in, a full restore scales back, and the next button move zooms in again.
		Game.Run("wait 0.8");
		move.MovePosition("0", 0, 0, 0, 0, new Vector3(100, 100, 0), routes);
		Game.Run("wait 2.2");
		move.MovePosition("1", 0, 3, 0.2f, 0, Vector3.zero, routes);
		Game.Run("wait 1.6");
		move.MovePosition("0", 0, 0, 0, 0, new Vector3(100, 100, 0), routes);
		Game.Run("wait 0.4");
		// Only 0.4 s after the third call, an x scale above 1000 shows that the zoom-in has
		// started again rather than staying at the restored scale.
		Assert.True(bg.localScale.x > 1000f);
	}

	[Fact]
	public void ButtonsActivateLoadAndAnswerTheirKey()
	{
		Lobby();
		Game.Run("add Door UISprite",
			"add Knob BoxCollider ; add Knob UIButton ; add Knob UIButtonActivate ; set Knob UIButtonActivate target Door ; set Knob UIButtonActivate state false",
			"add Knob UIButtonKeyBinding ; set Knob UIButtonKeyBinding keyCode Return",
			"key Return", "wait 0.1");
		// The Return key clicks Knob through its key binding, and UIButtonActivate with state
		// false turns Door off, so looking Door up by name gives null.
		Assert.Null(GameObject.Find("Door"));
		Assert.True(Get<UIButton>("Knob").isEnabled);
		// isEnabled follows the collider's enabled flag; it is read right after the set, without a
		// wait.
		Game.Run("set Knob BoxCollider enabled false");
		Assert.False(Get<UIButton>("Knob").isEnabled);
		// a button without a collider is disabled
		Game.Run("add Bare UIButton");
		Assert.False(Get<UIButton>("Bare").isEnabled);
		// A level-loading button without a level name stays put; with one it loads it.
		Game.Run("add Go LoadLevelOnClick ; add Go BoxCollider", "click Go", "wait 0.1");
		// Go has no levelName yet, so the click leaves the lobby's level, sc003, loaded.
		Assert.Equal("sc003", Application.loadedLevelName);
		Game.Run("set Go LoadLevelOnClick levelName sc005", "click Go", "wait 0.2");
		Assert.Equal("sc005", Application.loadedLevelName);
	}

	[Fact]
	public void WidgetsShowTheirValues()
	{
		Lobby();
		Game.Run("add Loc Localization ; add Lang UIPopupList ; add Lang LanguageSelection", "wait 0.1",
			"set Lang UIPopupList selection Japanese",
			"add Spin TweenRotationZ ; set Spin TweenRotationZ to 390 ; set Spin TweenRotationZ duration 0.3",
			"add Fps FPSCounter ; add Exp ExperienceBar ; add Tip LoadingTip",
			"add Mover MoveButton ; set Mover MoveButton MoveThisObject Panel_Move ; send Mover AddTweenPosition 0 0 0 100 50 0 0.2 0",
			"add Bar UIScrollBar ; add Bar ScrollBarController", "swipe 100 400 100 100", "wait 0.6");
		Assert.Equal("Japanese", Get<Localization>("Loc").currentLanguage);
		// The tween ends at 390, which reads back as 30 once Euler angles wrap at 360; the last
		// argument asks for one decimal place.
		Assert.Equal(30f, GameObject.Find("Spin").transform.localEulerAngles.z, 1);
		// The FPS label must parse in the invariant culture as a number above zero.
		Assert.True(float.Parse(Game.Label("FPSLabel"), System.Globalization.CultureInfo.InvariantCulture) > 0f);
		Assert.Equal(0.7f, Get<UIFilledSprite>("Exp").fillAmount);
		Assert.False(string.IsNullOrEmpty(Game.Label("Tip")));
		// After 0.6 s the 0.2 s tween has finished, leaving Panel_Move at the fourth to sixth
		// numbers of the send, (100, 50, 0).
		Assert.Equal(new Vector3(100, 50, 0), GameObject.Find("Panel_Move").transform.localPosition);
		// A downward drag steps the bar on, 0.05 a moving frame.
		Assert.Equal(0.2333f, Get<UIScrollBar>("Bar").barSize, 3);
		// At least one moving frame of the swipe reached the bar, so scrollValue has taken at
		// least one 0.05 step.
		Assert.True(Get<UIScrollBar>("Bar").scrollValue >= 0.05f);
	}

	[Fact]
	public void HintArrowAndTheHomeCover()
	{
		Lobby();
		Avatar.instance().HintScrollDownArrowFlag = 1;
		Avatar.instance().OpenScrollDownArrowFlag = 1;
		Game.Run("add Arrow UISprite ; add Hint UIScrollBar ; add Hint HintScrollDownArrow ; set Hint HintScrollDownArrow Panel_easy_ScrollBar Hint ; set Hint HintScrollDownArrow Sprite_UI_Button_29_Arrow Arrow",
			"wait 0.1");
		// With both Avatar flags at 1, the arrow is still there after setup; scrolling the bar to
		// its end, scrollValue 1, then makes it unfindable.
		Assert.NotNull(GameObject.Find("Arrow"));
		Game.Run("set Hint UIScrollBar scrollValue 1", "wait 0.1");
		Assert.Null(GameObject.Find("Arrow"));
		Game.Run("add UI_Home UISprite ; add Cover Show_9tap ; set Cover Show_9tap playUILoadingTime 0.2", "wait 0.4");
		// The cover's loading time of 0.2 s has passed within the 0.4 s wait, and by then UI_Home
		// can no longer be found.
		Assert.Null(GameObject.Find("UI_Home"));
	}

	[Fact]
	public void AnimationEventsDoTheirPart()
	{
		Lobby();
		Game.Run("add Fade InvisibleSelf", "send Fade Invisible",
			"add Texture_Album UITexture ; add BG DestroyConditionBG", "send BG DestroyBG",
			"add CloseParticle ParticleSystem ; add Closer ClosePlayParticle", "send Closer PlayParticle",
			"add StarGate ParticleSystem ; add Opener OpenPlayParticle",
			"add Bottom_ToolBar Hp_Init ; add FilledSprite_UI_Object_08 UIFilledSprite ; add Blood UISprite",
			"send Bottom_ToolBar getHpPercentage 0.3 Blood", "send Bottom_ToolBar show_Hp_Init_Effect", "wait 0.8");
		Assert.Null(GameObject.Find("Fade"));
		// Inspect answers "no object BG" once DestroyBG has removed BG.
		Assert.Equal("no object BG", Inspect("BG"));
		Assert.True(Get<ParticleSystem>("CloseParticle").isPlaying);
		Assert.True(Get<ParticleSystem>("StarGate").isPlaying);
		// The percentage asked for is 0.3, and the fill may sit slightly below it, from 0.29 up.
		Assert.True(Get<UIFilledSprite>("FilledSprite_UI_Object_08").fillAmount >= 0.29f);
		Assert.Null(GameObject.Find("Blood"));
		// Continue resumes only a paused game.
		Game.Run("add Countdown ReciprocalGameContinue", "send Countdown ContinueGame");
		// The game is not paused yet, so ContinueGame leaves Countdown in place.
		Assert.NotNull(GameObject.Find("Countdown"));
		Avatar.instance().IsPause = true;
		Game.Run("send Countdown ContinueGame", "wait 0.1");
		Assert.False(Avatar.instance().IsPause);
		Assert.Equal("no object Countdown", Inspect("Countdown"));
		Game.Run("add Panel_open UISprite ; add Opening PlayMusic", "send Opening StartPlayMusic", "wait 0.1");
		Assert.Equal("no object Panel_open", Inspect("Panel_open"));
	}

	[Fact]
	public void TouchesReachTheInputCallbacks()
	{
		Lobby();
		List<string> got = new List<string>();
		// The three delegates only record what fired; the swipe callback records the direction's
		// enum name.
		TouchCallback tap = delegate(Vector3 p) { got.Add("tap"); };
		SwipeTrackCallback track = delegate(Vector3 p) { got.Add("track"); };
		SwipeCompleteCallback swipe = delegate(TouchDirection d, Vector3 a, Vector3 b) { got.Add(d.ToString()); };
		DeviceInputMgr.SetTouchCallback(tap);
		DeviceInputMgr.SetSwipeTrackCallback(track);
		DeviceInputMgr.SetSwipeCompleteCallback(swipe);
		Game.Run("touch 200 200", "swipe 100 300 500 300", "wait 0.5");
		// They are removed before the asserts so that a failed assert can't leave them registered
		// with DeviceInputMgr for later tests.
		DeviceInputMgr.RemoveTouchCallback(tap);
		DeviceInputMgr.RemoveSwipeTrackCallback(track);
		DeviceInputMgr.RemoveSwipeCompleteCallback(swipe);
		Assert.Contains("tap", got);
		Assert.Contains("track", got);
		// The swipe runs from x 100 to 500 at a fixed y of 300, so its direction is eRight.
		Assert.Contains("eRight", got);
	}

	// In the player's own process: an exception is written at once, an error by the log's close when the app quits.
	[Fact]
	public void ErrorsGoToTheAppLog()
	{
		Game.Init();
		// A fresh temp folder, passed through UNITY_PERSISTENT_DATA_PATH, becomes the player's
		// persistentDataPath, so the log read afterwards can only come from this run.
		string dir = Path.Combine(Path.GetTempPath(), "applog-" + System.Guid.NewGuid().ToString("N"));
		ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Player.exe") + "\"");
		start.UseShellExecute = false;
		start.RedirectStandardInput = start.RedirectStandardOutput = true;
		start.EnvironmentVariables["UNITY_PERSISTENT_DATA_PATH"] = dir;
		using (Process player = Process.Start(start)) {
			// Adding DoubleCheckMgr is expected to log the NullReferenceException, and the send to
			// Nobody the no-receiver error; quit then closes the log, which writes that error.
			player.StandardInput.Write("wait 3\nadd Check DoubleCheckMgr\nwait 0.1\nsend Nobody NoSuchMethod\nquit\n");
			player.StandardInput.Close();
			// Reading stdout to its end keeps the player from blocking on a full output pipe
			// before it can exit; the wait for exit is capped at 60 s.
			player.StandardOutput.ReadToEnd();
			Assert.True(player.WaitForExit(60000));
		}
		string log = File.ReadAllText(Path.Combine(dir, AppLogReport.LogFilename));
		Assert.Contains("NullReferenceException", log);
		Assert.Contains("NoSuchMethod has no receiver", log);
	}

	[Fact]
	public void SdkSamplesSignInShowTheSessionAndLogOut()
	{
		// In the lobby, where a touch starts nothing else; the samples' sign-in replaces the game's session.
		Lobby();
		// Game.Logged is given this count so that lines logged before it can't satisfy the checks.
		int from = Host.Log.Count;
		Game.Run("add Client GUIText ; add Client ClientObject ; set Client ClientObject gt Client");
		// Waits, with a limit of 10, for the client to log its service address, and only then
		// reads the GUIText.
		Game.Until(() => Game.Logged("Game Service URL:", from), 10);
		Game.Run("wait 0.1");
		string[] shown = Get<GUIText>("Client").text.Split('\n');
		// The GUIText shows the session key on its first line and the player service address on
		// its second.
		Assert.Equal(WebServices.Instance.sessionKey, shown[0]);
		Assert.Equal(Game.Server.BaseUrl + "PlayerService.asmx", shown[1]);
		Game.Run("add Sample MuseSampleBehaviour", "wait 0.1");
		Assert.True(Game.Logged("Login success, key = player.", from));
		// In the lobby the touch at 10, 10 only reaches the sample, which logs out.
		Game.Run("touch 10 10", "wait 0.2");
		Assert.True(Game.Logged("logout success", from));
		// After HelloWorldCompleted is sent, the test waits for the OTP result, which then shows
		// as the GUIText's third line.
		Game.Run("send Client HelloWorldCompleted 0 hi 0");
		Game.Until(() => Game.Logged("GetOTPCompleted result:", from), 10);
		Game.Run("wait 0.1");
		Assert.Equal(WebServices.Instance.OTP, Get<GUIText>("Client").text.Split('\n')[2]);
	}
}
