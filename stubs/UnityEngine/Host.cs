// Part of the engine stand-in: stands in for the engine's player host. The player program and the tests use it
// to declare the scene table and prefabs, start scene 0, run frames and type commands between them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace UnityEngine
{
	public static class Host
	{
		public static List<string> Log = new List<string>();
		public static bool QuitRequested;
		static string resourcesRoot;

		const string Usage = "commands: click NAME | press NAME | release NAME | touch X Y | swipe X1 Y1 X2 Y2 [X3 Y3 ...] [SECONDS] | key KEYCODE | anykey"
			+ " | type NAME TEXT | wait SECONDS | show | inspect NAME | add NAME TYPE | set NAME TYPE FIELD VALUE | send NAME METHOD [ARG...] | load SCENE"
			+ " | focus off|on | quit (CMD ; CMD: in one frame)";

		public static string ResourcesRoot
		{
			get { return resourcesRoot ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources"); }
			set { resourcesRoot = value; }
		}

		internal static void Print(string line)
		{
			lock (Log)
			{
				Console.Out.WriteLine(line);
				Log.Add(line);
			}
		}

		// Entries: "Path/To/Object=ScriptA,ScriptB", "Path/To/Object", "-Path/Obj=..." (inactive), "!Name" (absent),
		// "Path/To/Object:Script.member=Other/Path" (sets a member to that object, or to its component of the member's type),
		// "Path/To/Object:Script.member='value'" (sets a member to that text, number, enum or x,y,z value), "Path/To/Object#Tag=..." (tags it).
		public static void AddScene(string name, params string[] objects)
		{
			Engine.SceneDef def = new Engine.SceneDef();
			def.name = name;
			foreach (string o in objects)
			{
				if (o.Trim().StartsWith("!")) def.absent.Add(o.Trim().Substring(1).Trim());
				else if (o.Trim() != "^") def.entries.Add(Engine.ParseEntry(o));
			}
			for (int i = 0; i < Engine.scenes.Count; i++)
				if (Engine.scenes[i].name == name) { Engine.scenes[i] = def; return; }
			Engine.scenes.Add(def);
		}

		// Entries as for AddScene, under the prefab's root; "=ScriptA,ScriptB" puts scripts on the root itself,
		// ":Script.member=Path" wires the root's script (an empty Path names the root itself); "^" makes its instances DontDestroyOnLoad.
		public static void AddPrefab(string resourcePath, params string[] objects)
		{
			string path = resourcePath.Replace('\\', '/').Trim('/');
			GameObject root = new GameObject(path.Substring(path.LastIndexOf('/') + 1), true);
			root.keepAsset = true;
			List<Engine.Entry> entries = new List<Engine.Entry>();
			foreach (string o in objects)
			{
				if (o.Trim() == "^") root.keepOnLoad = true;
				else if (!o.Trim().StartsWith("!")) entries.Add(Engine.ParseEntry(o));
			}
			Engine.BuildAll(root, entries, new List<GameObject>());
			Engine.prefabs[path.ToLowerInvariant()] = root;
		}

		// Forgets the scene table, the prefabs, the objects and the log: a fresh engine for the next test.
		public static void Reset()
		{
			Engine.ResetWorld();
			Engine.scenes.Clear();
			Engine.prefabs.Clear();
			lock (Log) Log.Clear();
			QuitRequested = false;
			Application.logCallback = null;
		}

		// Loads scene 0 now, on a fresh world.
		public static void Start()
		{
			Engine.Install();
			Engine.ResetWorld();
			QuitRequested = false;
			if (Engine.scenes.Count == 0) { Debug.LogError("Host.Start: no scene has been added"); return; }
			Engine.LoadNow(0);
		}

		public static void Frame() { Engine.Frame(); }

		public static void Wait(float seconds)
		{
			double end = Time.Real() + seconds;
			do Engine.Frame(); while (Time.Real() < end);
		}

		public static void Run(TextReader input)
		{
			Engine.Install();
			if (Engine.level < 0) Start();
			Queue<string> lines = new Queue<string>();
			bool[] eof = new bool[1];
			Thread reader = new Thread(delegate()
			{
				string l;
				while ((l = input.ReadLine()) != null) lock (lines) lines.Enqueue(l);
				lock (lines) eof[0] = true;
			});
			reader.IsBackground = true;
			reader.Start();
			while (!QuitRequested)
			{
				Engine.Frame();
				if (QuitRequested) break;
				string line = null;
				bool end;
				lock (lines)
				{
					if (lines.Count > 0) line = lines.Dequeue();
					end = eof[0] && line == null;
				}
				if (line != null)
				{
					if (line.Trim().Length > 0) Print("> " + line.Trim());
					if (!Command(line)) break;
				}
				else if (end && !Input.Pending) break;
			}
			Engine.Quit();
		}

		public static bool Command(string line)
		{
			Engine.Install();
			if (line.Contains(" ; "))
			{
				// Several commands on one line run between the same two frames.
				foreach (string part in line.Split(new string[] { " ; " }, StringSplitOptions.None))
					if (!Command(part)) return false;
				return !QuitRequested;
			}
			List<string> a = Split(line);
			if (a.Count == 0 || a[0].StartsWith("#")) return !QuitRequested;
			string cmd = a[0].ToLowerInvariant();
			string rest = line.Trim().Substring(a[0].Length).Trim();
			try
			{
				switch (cmd)
				{
					case "quit": return false;
					case "click": Click(rest, true, true); break;
					case "press": Click(rest, true, false); break;
					case "release": Click(rest, false, true); break;
					case "touch": Touch(F(a, 1), F(a, 2)); break;
					case "swipe": Swipe(a); break;
					case "key": Key((KeyCode)Enum.Parse(typeof(KeyCode), a[1], true)); break;
					case "anykey": AnyKey(); break;
					case "type": TypeText(a[1], AfterFirst(rest)); break;
					case "wait": Wait(F(a, 1)); break;
					case "show": Print(Show()); break;
					case "inspect": Print(Inspect(rest)); break;
					case "add": AddCommand(a[1], a[2]); break;
					case "set": SetCommand(a[1], a[2], a[3], string.Join(" ", a.GetRange(4, a.Count - 4).ToArray())); break;
					case "send": SendCommand(a[1], a[2], a.Count > 3 ? AfterFirst(AfterFirst(rest)) : null, a.GetRange(3, a.Count - 3)); break;
					case "load": LoadCommand(rest); break;
					case "focus": Focus(a[1].ToLowerInvariant() == "on"); break;
					default: Print(Usage); break;
				}
			}
			catch (Exception e)
			{
				if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				Print("command failed: " + line.Trim() + ": " + e.Message);
				Print(Usage);
			}
			return !QuitRequested;
		}

		static List<string> Split(string line)
		{
			List<string> a = new List<string>();
			StringBuilder b = null;
			bool quoted = false;
			foreach (char c in line.Trim())
			{
				if (c == '"') { quoted = !quoted; if (b == null) b = new StringBuilder(); continue; }
				if (char.IsWhiteSpace(c) && !quoted)
				{
					if (b != null) a.Add(b.ToString());
					b = null;
					continue;
				}
				if (b == null) b = new StringBuilder();
				b.Append(c);
			}
			if (b != null) a.Add(b.ToString());
			return a;
		}

		static string AfterFirst(string s)
		{
			int end = s.StartsWith("\"") ? s.IndexOf('"', 1) + 1 : s.IndexOfAny(new char[] { ' ', '\t' });
			return end <= 0 ? "" : s.Substring(end).Trim();
		}

		static float F(List<string> a, int i) { return float.Parse(a[i], CultureInfo.InvariantCulture); }

		static string Unquote(string s) { return s.Length > 1 && s.StartsWith("\"") && s.EndsWith("\"") ? s.Substring(1, s.Length - 2) : s; }

		static void Click(string name, bool press, bool release)
		{
			name = Unquote(name);
			GameObject go = Engine.Find(name, false);
			if (go == null) { Print("no active object " + name); return; }
			Collider col = (Collider)Engine.Existing(go, typeof(Collider));
			if (col != null && !col.enabled) { Print("click on " + name + " ignored: its collider is disabled"); return; }
			Engine.StartPending();
			if (press) go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
			if (release) go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
			if (press && release) go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		}

		static void Touch(float x, float y)
		{
			Vector2 p = new Vector2(x, y);
			Input.Queue(Input.TouchFrame(TouchPhase.Began, p, Vector2.zero));
			Input.Queue(Input.TouchFrame(TouchPhase.Ended, p, Vector2.zero));
		}

		// Through the X Y points, each leg in an equal share of the time: over 12 frames, or over the
		// seconds (an odd count of numbers ends with them) from the command on, each frame touching where the
		// finger was at the end of the frame before, as the objects it follows were drawn.
		static void Swipe(List<string> a)
		{
			List<Vector2> path = new List<Vector2>();
			for (int i = 1; i + 1 < a.Count; i += 2) path.Add(new Vector2(F(a, i), F(a, i + 1)));
			if (path.Count < 2) throw new ArgumentException("a swipe needs two points");
			float seconds = a.Count % 2 == 0 ? F(a, a.Count - 1) : 0f;
			Vector2 last = path[0], to = path[path.Count - 1];
			if (seconds > 0f)
			{
				float elapsed = 0f;
				bool began = false, ended = false;
				Input.FrameInput timed = new Input.FrameInput();
				timed.timed = delegate
				{
					if (ended) return null;
					ended = elapsed >= seconds;
					Vector2 p = ended ? to : PathPoint(path, elapsed / seconds);
					Input.FrameInput f = Input.TouchFrame(!began ? TouchPhase.Began : ended ? TouchPhase.Ended : TouchPhase.Moved, p, p - last);
					began = true;
					last = p;
					elapsed += Time.unscaledDeltaTime;
					return f;
				};
				Input.Queue(timed);
				return;
			}
			Input.Queue(Input.TouchFrame(TouchPhase.Began, last, Vector2.zero));
			for (int i = 1; i < 11; i++)
			{
				Vector2 p = PathPoint(path, i / 11f);
				Input.Queue(Input.TouchFrame(TouchPhase.Moved, p, p - last));
				last = p;
			}
			Input.Queue(Input.TouchFrame(TouchPhase.Ended, to, to - last));
		}

		// The point at that share (0 to 1) of the way along the path, each leg an equal share.
		static Vector2 PathPoint(List<Vector2> path, float share)
		{
			float f = share * (path.Count - 1);
			int leg = Math.Min(path.Count - 2, (int)f);
			return Vector2.Lerp(path[leg], path[leg + 1], f - leg);
		}

		static void Key(KeyCode k)
		{
			Input.FrameInput down = new Input.FrameInput();
			down.keyDown = down.keyHeld = k;
			down.anyDown = down.any = true;
			Input.FrameInput up = new Input.FrameInput();
			up.keyUp = k;
			Input.Queue(down);
			Input.Queue(up);
		}

		static void AnyKey()
		{
			Input.FrameInput f = new Input.FrameInput();
			f.anyDown = f.any = true;
			Input.Queue(f);
		}

		static MemberInfo TextMember(Type t, bool write)
		{
			PropertyInfo p = t.GetProperty("text", BindingFlags.Instance | BindingFlags.Public);
			if (p != null && p.PropertyType == typeof(string) && (write ? p.CanWrite : p.CanRead) && p.GetIndexParameters().Length == 0) return p;
			if (!write) return null;
			FieldInfo f = t.GetField("text", BindingFlags.Instance | BindingFlags.Public);
			return f != null && f.FieldType == typeof(string) ? f : null;
		}

		static void TypeText(string name, string text)
		{
			GameObject go = Engine.Find(name, false);
			if (go == null) { Print("no active object " + name); return; }
			foreach (Component c in go.components)
			{
				MemberInfo m = TextMember(c.GetType(), true);
				if (m == null) continue;
				if (m is PropertyInfo) ((PropertyInfo)m).SetValue(c, text, null);
				else ((FieldInfo)m).SetValue(c, text);
				return;
			}
			Print(name + " has no text to type into");
		}

		public static string Show()
		{
			StringBuilder b = new StringBuilder();
			b.Append("scene: ").Append(Application.loadedLevelName);
			foreach (GameObject go in Engine.all.ToArray())
				if (go.transform.parentT == null) ShowTree(go, b);
			return b.ToString();
		}

		static void ShowTree(GameObject go, StringBuilder b)
		{
			if (go.destroyed || !go.selfActive) return;
			foreach (Component c in go.components)
			{
				PropertyInfo p = TextMember(c.GetType(), false) as PropertyInfo;
				if (p == null || c.destroyed) continue;
				object v;
				try { v = p.GetValue(c, null); }
				catch (Exception) { continue; }
				b.Append('\n').Append(go.name).Append(": ").Append(v);
				break;
			}
			foreach (Transform t in go.transform.children.ToArray()) ShowTree(t.go, b);
		}

		static string Inspect(string name)
		{
			name = Unquote(name);
			GameObject go = Named(name);
			if (go == null) return "no object " + name;
			StringBuilder b = new StringBuilder();
			Transform tr = go.transform;
			b.Append(go.name).Append(": activeSelf=").Append(go.activeSelf).Append(" activeInHierarchy=").Append(go.activeInHierarchy);
			b.Append(" tag=").Append(go.tag).Append(" parent=").Append(tr.parent == null ? "(none)" : tr.parent.name);
			if (tr.root.gameObject.keepOnLoad) b.Append(" DontDestroyOnLoad");
			b.Append("\n  localPosition=").Append(tr.localPosition).Append(" position=").Append(tr.position).Append(" localScale=").Append(tr.localScale);
			if (tr.localEulerAngles != Vector3.zero) b.Append(" localEulerAngles=").Append(tr.localEulerAngles);
			if (tr.childCount > 0)
			{
				b.Append("\n  children:");
				foreach (Transform c in tr.children) b.Append(' ').Append(c.name);
			}
			foreach (Component c in go.components)
			{
				if (c is Transform) continue;
				b.Append("\n  ").Append(c.GetType().Name);
				if (c is Behaviour) b.Append(((Behaviour)c).enabled ? " (enabled)" : " (disabled)");
				List<string> members = new List<string>();
				for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				{
					BindingFlags bf = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
					foreach (FieldInfo f in t.GetFields(bf)) members.Add(f.Name + "=" + Format(f.GetValue(c)));
					foreach (PropertyInfo p in t.GetProperties(bf))
					{
						if (!p.CanRead || p.GetIndexParameters().Length > 0) continue;
						object v;
						try { v = p.GetValue(c, null); }
						catch (Exception) { continue; }
						members.Add(p.Name + "=" + Format(v));
					}
				}
				if (members.Count > 0) b.Append(": ").Append(string.Join(", ", members.ToArray()));
			}
			return b.ToString();
		}

		static GameObject Named(string name)
		{
			GameObject go = Engine.Find(name, false);
			if (go == null)
				foreach (GameObject g in Engine.all)
					if (!g.destroyed && g.name == name) { go = g; break; }
			return go;
		}

		static string Format(object v)
		{
			if (v == null) return "null";
			if (v is Material && (Material)v != null) return "'" + ((Material)v).name + "' " + ((Material)v).Describe();
			if (v is Object) return (Object)v == null ? "null" : "'" + ((Object)v).name + "'";
			if (v is string) return "\"" + v + "\"";
			if (v is float) return ((float)v).ToString("0.###", CultureInfo.InvariantCulture);
			if (v is ICollection) return "[" + ((ICollection)v).Count + " items]";
			return Convert.ToString(v, CultureInfo.InvariantCulture);
		}

		static void AddCommand(string name, string type)
		{
			GameObject go = GameObject.Find(name);
			if (go == null) { Print("no active object " + name); return; }
			Component c = go.AddComponent(type);
			if (c != null) Print("added " + c.GetType().Name + " to " + name);
		}

		static void SetCommand(string name, string type, string field, string value)
		{
			GameObject go = GameObject.Find(name);
			if (go == null) { Print("no active object " + name); return; }
			Component c = go.GetComponent(type);
			if (c == null) { Print(name + " has no " + type); return; }
			BindingFlags bf = BindingFlags.Instance | BindingFlags.Public;
			FieldInfo f = c.GetType().GetField(field, bf);
			PropertyInfo p = f == null ? c.GetType().GetProperty(field, bf) : null;
			if (f == null && (p == null || !p.CanWrite)) { Print(type + " has no settable member " + field); return; }
			object v = Parse(value, f != null ? f.FieldType : p.PropertyType);
			if (f != null) f.SetValue(c, v);
			else p.SetValue(c, v, null);
			Print(name + "." + type + "." + field + " = " + Format(v));
		}

		internal static object Parse(string s, Type t)
		{
			CultureInfo ic = CultureInfo.InvariantCulture;
			if (t == typeof(string)) return s;
			if (t.IsEnum) return Enum.Parse(t, s, true);
			if (t == typeof(Vector3) || t == typeof(Vector2))
			{
				string[] p = s.Split(',');
				float x = float.Parse(p[0], ic), y = p.Length > 1 ? float.Parse(p[1], ic) : 0f, z = p.Length > 2 ? float.Parse(p[2], ic) : 0f;
				if (t == typeof(Vector2)) return new Vector2(x, y);
				return new Vector3(x, y, z);
			}
			// an object by name, an inactive one too, as the editor references it
			if (t == typeof(GameObject)) { GameObject g = Named(s); return g == null ? GameObject.Find(s) : g; }
			if (t.IsArray)
			{
				string[] p = s.Split(',');
				Array arr = Array.CreateInstance(t.GetElementType(), p.Length);
				for (int i = 0; i < p.Length; i++) arr.SetValue(Parse(p[i].Trim(), t.GetElementType()), i);
				return arr;
			}
			// A material named by its shader, as the editor assigns one made with that shader.
			if (t == typeof(Material)) { Material m = new Material(); m.name = s; m.shader = Shader.Find(s); return m; }
			// A texture by its Resources path, as the editor assigns the asset.
			if (typeof(Texture).IsAssignableFrom(t)) return Resources.Load(s);
			if (typeof(Component).IsAssignableFrom(t)) { GameObject g = GameObject.Find(s); return g == null ? null : g.GetComponent(t); }
			return Convert.ChangeType(s, t, ic);
		}

		// SendMessage by name, as a scene's button message or animation event does; a method of as many
		// parameters as there are arguments, not one string, is called as a script calls it, each argument
		// read as its parameter's type.
		static void SendCommand(string name, string method, string arg, List<string> args)
		{
			GameObject go = GameObject.Find(name);
			if (go == null) { Print("no active object " + name); return; }
			foreach (Component c in go.components.ToArray())
			{
				MethodInfo m = c is MonoBehaviour && args.Count > 0 ? Engine.FindMethod(c.GetType(), method, args.Count) : null;
				if (m == null || (args.Count == 1 && m.GetParameters()[0].ParameterType == typeof(string))) continue;
				ParameterInfo[] ps = m.GetParameters();
				object[] values = new object[ps.Length];
				for (int i = 0; i < ps.Length; i++) values[i] = Parse(Unquote(args[i]), ps[i].ParameterType);
				try { m.Invoke(c, values); }
				catch (TargetInvocationException e) { Engine.LogException(e.InnerException); }
				return;
			}
			if (arg == null) go.SendMessage(method, SendMessageOptions.RequireReceiver);
			else go.SendMessage(method, Unquote(arg), SendMessageOptions.RequireReceiver);
		}

		// The app goes to the background (no frames run until it returns) or comes back, as the phone does it.
		static void Focus(bool on)
		{
			if (on == !Engine.suspended) return;
			if (on)
			{
				Engine.suspended = false;
				Tell("OnApplicationPause", false);
				Tell("OnApplicationFocus", true);
			}
			else
			{
				Tell("OnApplicationFocus", false);
				Tell("OnApplicationPause", true);
				Engine.suspended = true;
			}
			Print(on ? "the app is back in front" : "the app is in the background");
		}

		static void Tell(string message, bool value)
		{
			foreach (GameObject go in Engine.all.ToArray())
				if (Engine.InScene(go) && go.activeInHierarchy) go.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
		}

		static void LoadCommand(string scene)
		{
			int index;
			if (int.TryParse(scene, NumberStyles.Integer, CultureInfo.InvariantCulture, out index)) Application.LoadLevel(index);
			else Application.LoadLevel(scene);
			Engine.Frame();
			Engine.Frame();
			Print("scene: " + Application.loadedLevelName);
		}
	}
}
