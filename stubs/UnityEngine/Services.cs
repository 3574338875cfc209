// Part of the engine stand-in: stands in for the engine's static services: Application, Time, Screen, Input,
// Debug, PlayerPrefs, Physics and Handheld. Input is fed frame by frame by the host's commands.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		internal static LogCallback logCallback;
		static int frameRate = -1;

		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		public static string loadedLevelName { get { return Engine.levelName; } }
		public static int loadedLevel { get { return Engine.level; } }
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static int targetFrameRate { get { return frameRate; } set { frameRate = value; } }

		public static string persistentDataPath
		{
			get
			{
				// The folder always exists, as on a device.
				string p = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(p)) p = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AnimationOrTween");
				Directory.CreateDirectory(p);
				return p;
			}
		}

		public static void RegisterLogCallback(LogCallback handler) { logCallback = handler; }

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Host.QuitRequested = true;
		}

		/// <summary>
		/// Only logs the address here; Unity hands it to the system to open.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
	}

	public static class Time
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();
		static float now, delta, realDelta, scale = 1f;
		static int frames;

		public static float time { get { return now; } }
		public static float deltaTime { get { return delta; } }
		public static float unscaledDeltaTime { get { return realDelta; } }
		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
		public static int frameCount { get { return frames; } }
		public static float timeScale { get { return scale; } set { scale = Math.Max(0f, value); } }

		internal static double Real() { return clock.Elapsed.TotalSeconds; }

		internal static void Advance(float real)
		{
			realDelta = Math.Min(Math.Max(real, 0f), 1f / 3f);
			delta = realDelta * scale;
			now += delta;
			frames++;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 640 by 960 here, where Unity reports the actual screen or window size.
		/// </summary>
		public static int width { get { return 640; } }
		public static int height { get { return 960; } }
	}

	public static class Input
	{
		internal class FrameInput
		{
			public Touch[] touches = new Touch[0];
			public bool down, held, up, anyDown, any;
			public bool hasPos;
			public Vector3 pos;
			public KeyCode keyDown, keyHeld, keyUp;
			public Func<FrameInput> timed;	// a timed swipe: gives each frame's input, null once its time is over
		}

		static readonly FrameInput none = new FrameInput();
		static Queue<FrameInput> queued = new Queue<FrameInput>();
		static FrameInput cur = none;
		static Vector3 mouse;

		public static Touch[] touches { get { return (Touch[])cur.touches.Clone(); } }
		public static int touchCount { get { return cur.touches.Length; } }
		public static Touch GetTouch(int index) { return cur.touches[index]; }
		/// <summary>
		/// Only button 0 can read as pressed here; Unity reports the other mouse buttons too.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && cur.down; }
		public static bool GetMouseButton(int button) { return button == 0 && cur.held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && cur.up; }
		public static Vector3 mousePosition { get { return mouse; } }
		public static bool anyKeyDown { get { return cur.anyDown; } }
		public static bool anyKey { get { return cur.any; } }
		/// <summary>
		/// Only one key can read as held, pressed or released per frame here, since a frame stores
		/// a single key for each; Unity tracks each key separately.
		/// </summary>
		public static bool GetKey(KeyCode key) { return key != KeyCode.None && cur.keyHeld == key; }
		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && cur.keyDown == key; }
		public static bool GetKeyUp(KeyCode key) { return key != KeyCode.None && cur.keyUp == key; }
		/// <summary>
		/// Always zero here, where Unity reads the device's accelerometer.
		/// </summary>
		public static Vector3 acceleration { get { return Vector3.zero; } }

		internal static bool Pending { get { return queued.Count > 0; } }
		internal static void Queue(FrameInput f) { queued.Enqueue(f); }

		internal static void NextFrame()
		{
			cur = none;
			while (queued.Count > 0)
			{
				FrameInput f = queued.Peek().timed == null ? queued.Dequeue() : queued.Peek().timed();
				if (f != null) { cur = f; break; }
				queued.Dequeue();
			}
			if (cur.hasPos) mouse = cur.pos;
		}

		internal static void EndFrame() { cur = none; }

		internal static void Clear()
		{
			queued.Clear();
			cur = none;
		}

		internal static FrameInput TouchFrame(TouchPhase phase, Vector2 p, Vector2 delta)
		{
			FrameInput f = new FrameInput();
			Touch t = new Touch();
			t.ph = phase;
			t.pos = p;
			t.delta = delta;
			f.touches = new Touch[] { t };
			f.hasPos = true;
			f.pos = p;
			f.down = phase == TouchPhase.Began;
			f.up = phase == TouchPhase.Ended;
			f.held = !f.up;
			f.anyDown = f.down;
			f.any = f.held;
			return f;
		}
	}

	public static class Debug
	{
		static bool inCallback;

		public static void Log(object message) { string m = Str(message); Write(m, m, "", LogType.Log); }
		public static void LogWarning(object message) { string m = Str(message); Write("Warning: " + m, m, "", LogType.Warning); }
		public static void LogError(object message) { string m = Str(message); Write("Error: " + m, m, "", LogType.Error); }

		static string Str(object message) { return message == null ? "Null" : message.ToString(); }

		internal static void Write(string line, string condition, string stack, LogType type)
		{
			Host.Print(line);
			Application.LogCallback cb = Application.logCallback;
			if (cb == null || inCallback) return;
			inCallback = true;
			try { cb(condition, stack ?? "", type); }
			catch (Exception e) { Host.Print("Exception in log callback: " + e.Message); }
			finally { inCallback = false; }
		}
	}

	// Kept in PlayerPrefs.txt under persistentDataPath: one "key<TAB>type<TAB>value" a line, escaped.
	public static class PlayerPrefs
	{
		static Dictionary<string, KeyValuePair<char, string>> prefs;
		static string loadedFrom;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, KeyValuePair<char, string>> Prefs
		{
			get
			{
				string file = FilePath;
				if (prefs != null && loadedFrom == file) return prefs;
				prefs = new Dictionary<string, KeyValuePair<char, string>>();
				loadedFrom = file;
				if (!File.Exists(file)) return prefs;
				foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
				{
					string[] p = line.Split('\t');
					if (p.Length == 3 && p[1].Length == 1) prefs[Unescape(p[0])] = new KeyValuePair<char, string>(p[1][0], Unescape(p[2]));
				}
				return prefs;
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n"); }

		static string Unescape(string s)
		{
			StringBuilder b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
				char c = s[++i];
				b.Append(c == 't' ? '\t' : c == 'r' ? '\r' : c == 'n' ? '\n' : c);
			}
			return b.ToString();
		}

		static string Get(string key, char type)
		{
			KeyValuePair<char, string> v;
			return key != null && Prefs.TryGetValue(key, out v) && v.Key == type ? v.Value : null;
		}

		static void Set(string key, char type, string value)
		{
			// Every change is written to the file at once here; Unity keeps changes in memory
			// until Save is called or the application quits.
			Prefs[key] = new KeyValuePair<char, string>(type, value);
			Save();
		}

		public static string GetString(string key) { string v = Get(key, 's'); return v ?? ""; }
		public static int GetInt(string key) { string v = Get(key, 'i'); return v == null ? 0 : int.Parse(v, CultureInfo.InvariantCulture); }
		public static float GetFloat(string key) { string v = Get(key, 'f'); return v == null ? 0f : float.Parse(v, CultureInfo.InvariantCulture); }
		public static void SetString(string key, string value) { Set(key, 's', value ?? ""); }
		public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }
		public static bool HasKey(string key) { return key != null && Prefs.ContainsKey(key); }
		public static void DeleteKey(string key) { if (key != null && Prefs.Remove(key)) Save(); }
		public static void DeleteAll() { Prefs.Clear(); Save(); }

		public static void Save()
		{
			StringBuilder b = new StringBuilder();
			foreach (KeyValuePair<string, KeyValuePair<char, string>> kv in Prefs)
				b.Append(Escape(kv.Key)).Append('\t').Append(kv.Value.Key).Append('\t').Append(Escape(kv.Value.Value)).Append('\n');
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
				File.WriteAllText(FilePath, b.ToString(), new UTF8Encoding(false));
			}
			catch (Exception e) { Host.Print("PlayerPrefs: can't write " + FilePath + ": " + e.Message); }
		}
	}

	public static class Handheld
	{
		/// <summary>
		/// Only logs here; Unity vibrates the device.
		/// </summary>
		public static void Vibrate() { Debug.Log("Vibrate"); }
	}
}
