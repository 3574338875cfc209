using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One game process for all tests: the server stand-in runs in-process on a free port, the scenes
// come from the player's table, and each test drives the real scripts with the player's commands.
static class Game
{
	public static GameServer.Server Server;
	static readonly object gate = new object();

	public static void Init()
	{
		lock (gate) {
			if (Server != null) return;
			string root = AppDomain.CurrentDomain.BaseDirectory;
			Server = new GameServer.Server(Path.Combine(root, "Download"));
			Server.Start(0);
			Environment.SetEnvironmentVariable("LOGIN_SERVER", Server.BaseUrl);
			Environment.SetEnvironmentVariable("PICTURE_SERVER", Server.BaseUrl);
			string prefs = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", prefs);
			Scenes.Register();
		}
	}

	static string bootSession;

	// Starts from scene 0 as the given platform account, as a relogin does.
	public static void Boot(string account)
	{
		Init();
		bootSession = Avatar.instance().strSessionKey;
		Environment.SetEnvironmentVariable("MUSE_ACCOUNT", account);
		// The boot scene's objects of an earlier start go, as when the app starts anew.
		foreach (string name in new string[] { "MuseControler", "LoadMenuScenes" }) UnityEngine.Object.Destroy(GameObject.Find(name));
		// and the version reply of an earlier start is not this one's (a new start has none yet)
		typeof(LoadMenu).GetField("iamflag_ClientGetAppleVersion", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, 0);
		Run("load 0");
		Until(() => Application.loadedLevelName == "sc002", 10);
	}

	// Waits until the title takes a tap: this boot's login has its session (the title's flags stay up from an
	// earlier start, and a tap would go on with the earlier session), the sounds are in and the version reply has come.
	public static void UntilTitleReady()
	{
		Until(() => Avatar.instance().strSessionKey != bootSession && LoadSoundAsset.LoadSoundFalg && LoadMenuFlag("iamflag_ClientGetAppleVersion") == 1, 10);
	}

	// Boots as the account, taps the title and waits for the lobby.
	public static void EnterLobby(string account)
	{
		Boot(account);
		// a new start of the app has no song list yet and no song in play
		Avatar.instance().PlayerStageInfo_New.Clear();
		Avatar.instance().iamflag_GameExitWhenPlayingManGame = 0;
		UntilTitleReady();
		Run("touch 320 480");
		Until(() => Application.loadedLevelName == "sc003", 10);
		Run("wait 0.5");
	}

	public static int LoadMenuFlag(string name)
	{
		return (int)typeof(LoadMenu).GetField(name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
	}

	public static void Run(params string[] commands)
	{
		foreach (string command in commands) Host.Command(command);
	}

	// Lets frames pass until the condition holds, at most the given seconds.
	public static void Until(Func<bool> condition, float seconds)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (!condition()) {
			Assert.True(DateTime.Now < end, "timed out; last lines:\n" + string.Join("\n", Host.Log.Skip(Math.Max(0, Host.Log.Count - 30))));
			Host.Wait(0.05f);
		}
	}

	public static bool Logged(string text, int from)
	{
		for (int i = from; i < Host.Log.Count; i++) if (Host.Log[i].Contains(text)) return true;
		return false;
	}

	// The object of that name, active or not (GameObject.Find makes a missing one and skips inactive ones).
	public static GameObject Obj(string name)
	{
		System.Collections.IEnumerable all = (System.Collections.IEnumerable)typeof(Host).Assembly.GetType("UnityEngine.Engine")
			.GetField("all", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
		GameObject found = null;
		foreach (GameObject go in all) if (go != null && go.name == name && (found == null || go.activeInHierarchy)) found = go;
		return found;
	}

	public static bool Shown(string name) { GameObject go = Obj(name); return go != null && go.activeInHierarchy; }

	public static string Label(string name)
	{
		GameObject go = GameObject.Find(name);
		return go == null ? null : go.GetComponent<UILabel>().text;
	}
}
