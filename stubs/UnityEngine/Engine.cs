// Part of the engine stand-in: stands in for the engine's player loop and scene manager. It keeps the scene's
// objects, makes what the scene would hold on demand, calls the scripts' messages by name, runs Invoke timers and
// coroutines, defers Destroy and LoadLevel to the end of the frame and drains posted callbacks each frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal static List<SceneDef> scenes = new List<SceneDef>();
		internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		internal static HashSet<string> absent = new HashSet<string>();
		internal static int level = -1;
		internal static string levelName = "";
		internal static bool unloading;
		internal static readonly FrameContext context = new FrameContext();

		static object pendingLevel;
		static List<Object> doomed = new List<Object>();
		static List<KeyValuePair<Object, float>> timedDoom = new List<KeyValuePair<Object, float>>();
		static List<Coroutine> routines = new List<Coroutine>();
		static List<Invocation> invokes = new List<Invocation>();
		static double lastFrame = -1.0;

		internal class SceneDef
		{
			public string name;
			public List<Entry> entries = new List<Entry>();
			public HashSet<string> absent = new HashSet<string>();
		}

		internal class Entry
		{
			public string[] path;
			public bool inactive;
			public Type[] scripts;
			public Type wireType;		// "Path:Type.member=Target" sets a member to the object at Target
			public MemberInfo member;
			public string[] target;
			public string literal;		// "Path:Type.member='value'" sets a member to that value (Vector3 as x,y,z)
			public string tag;			// "Path#Tag=..." tags the object
		}

		class Invocation
		{
			public MonoBehaviour owner;
			public MethodInfo method;
			public float due, repeat;
			public bool cancelled;
		}

		// ---- objects and components ----

		internal static bool InScene(GameObject go) { return go != null && !go.isAsset && !go.destroyed; }

		internal static bool MayMake(string name) { return !unloading && !absent.Contains(name); }

		internal static GameObject OwnerOf(Object o)
		{
			if (o is GameObject) return (GameObject)o;
			if (o is Component) return ((Component)o).go;
			return null;
		}

		internal static GameObject Find(string name, bool make)
		{
			if (name == null) return null;
			string[] parts = name.Trim('/').Split('/');
			bool exists = false;
			foreach (GameObject go in all.ToArray())
			{
				if (go.destroyed || go.name != parts[parts.Length - 1] || !PathMatches(go, parts)) continue;
				if (go.activeInHierarchy) return go;
				exists = true;
			}
			// Unity's GameObject.Find gives null for a name no object has; here a missing single
			// name is made as a new object and a path's first part is found or made, unless the
			// scene is unloading or the name is listed absent. An inactive match gives null, as in
			// Unity.
			if (exists || !make || !MayMake(parts[parts.Length - 1])) return null;
			if (parts.Length == 1) return new GameObject(parts[0]);
			GameObject root = Find(parts[0], true);
			if (root == null) return null;
			Transform t = root.transform.FindChild(string.Join("/", parts, 1, parts.Length - 1));
			return t == null ? null : t.go;
		}

		static bool PathMatches(GameObject go, string[] parts)
		{
			Transform t = go.transform;
			for (int i = parts.Length - 1; i >= 0; i--)
			{
				if (t == null || t.go.name != parts[i]) return false;
				t = t.parentT;
			}
			return true;
		}

		internal static Component Existing(GameObject go, Type type)
		{
			foreach (Component c in go.components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		internal static bool Makeable(Type t)
		{
			return t != null && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters
				&& t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Transform)
				&& t != typeof(GUIElement) && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
		}

		internal static Component GetOrMake(GameObject go, Type type)
		{
			if (type == null || go == null) return null;
			Component c = Existing(go, type);
			// A missing component of a type that can be made is added here, with Awake and
			// OnEnable when the object is active in the scene; a component lookup in Unity gives
			// null instead.
			if (c == null && Makeable(type)) c = Add(go, type);
			return c;
		}

		internal static Component InChildren(GameObject go, Type type)
		{
			Component c = FirstIn(go, type);
			// When neither the object nor any active child holds the type, one is added to the
			// object itself; Unity's GetComponentInChildren gives null there.
			return c != null ? c : GetOrMake(go, type);
		}

		static Component FirstIn(GameObject go, Type type)
		{
			if (!go.activeInHierarchy && !go.isAsset) return null;
			Component c = Existing(go, type);
			if (c != null) return c;
			foreach (Transform t in go.transform.children.ToArray())
			{
				c = FirstIn(t.go, type);
				if (c != null) return c;
			}
			return null;
		}

		internal static T[] Collect<T>(GameObject go, bool deep, bool inactive) where T : Component
		{
			List<T> list = new List<T>();
			CollectInto(go, list, deep, inactive);
			return list.ToArray();
		}

		static void CollectInto<T>(GameObject go, List<T> list, bool deep, bool inactive) where T : Component
		{
			if (!inactive && !go.isAsset && !go.activeInHierarchy) return;
			foreach (Component c in go.components)
				if (!c.destroyed && c is T) list.Add((T)c);
			if (!deep) return;
			foreach (Transform t in go.transform.children) CollectInto(t.go, list, true, inactive);
		}

		// Attaches without any message; required components come first.
		static Component Create(GameObject go, Type type)
		{
			// Only the first type a RequireComponent names is made; Unity's attribute can name up
			// to three and adds each that is missing.
			foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (rc.m_Type0 != null && Existing(go, rc.m_Type0) == null && Makeable(rc.m_Type0)) Create(go, rc.m_Type0);
			Component c;
			try { c = (Component)Activator.CreateInstance(type, true); }
			catch (TargetInvocationException e) { LogException(e.InnerException); return null; }
			go.Attach(c);
			return c;
		}

		internal static Component Add(GameObject go, Type type)
		{
			if (!Makeable(type)) { Debug.LogError("AddComponent: can't add a " + (type == null ? "null type" : type.Name)); return null; }
			int before = go.components.Count;
			Component c = Create(go, type);
			if (InScene(go) && go.activeInHierarchy)
				foreach (Component made in go.components.GetRange(before, go.components.Count - before)) Wake(made);
			return c;
		}

		// ---- life cycle ----

		static void Wake(Component c)
		{
			if (!(c is MonoBehaviour) || c.destroyed) return;
			if (!c.awoken)
			{
				c.awoken = true;
				Call(c, "Awake");
			}
			Behaviour b = (Behaviour)c;
			if (b.on && !b.live && !c.destroyed && c.go.activeInHierarchy)
			{
				b.live = true;
				Call(c, "OnEnable");
			}
		}

		static void Sleep(Component c)
		{
			if (!c.live) return;
			c.live = false;
			Call(c, "OnDisable");
		}

		static void Activated(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (go.activeInHierarchy) Wake(c);
			foreach (Transform t in go.transform.children.ToArray())
				if (t.go.activeInHierarchy) Activated(t.go);
		}

		static void Deactivated(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				Sleep(c);
				if (c is MonoBehaviour) StopCoroutines((MonoBehaviour)c);
			}
			foreach (Transform t in go.transform.children.ToArray())
				if (t.go.selfActive) Deactivated(t.go);
		}

		internal static void ActiveChanged(GameObject go, bool was)
		{
			if (!InScene(go)) return;
			bool now = go.activeInHierarchy;
			if (now && !was) Activated(go);
			else if (!now && was) Deactivated(go);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!b.awoken || !InScene(b.go) || !b.go.activeInHierarchy) return;
			if (b.on) Wake(b);
			else Sleep(b);
		}

		// ---- destroy and instantiate ----

		internal static void Destroy(Object o, float t)
		{
			if ((object)o == null || o.destroyed) return;
			GameObject go = OwnerOf(o);
			if (o.keepAsset || (go != null && go.isAsset))
			{
				Debug.LogError("Destroying assets is not permitted to avoid data loss (" + o.name + ")");
				return;
			}
			if (o is Transform) { Debug.LogError("Can't destroy Transform component of " + o.name); return; }
			if (t > 0f) timedDoom.Add(new KeyValuePair<Object, float>(o, Time.time + t));
			else if (!doomed.Contains(o)) doomed.Add(o);
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				if (InScene(go) && go.activeInHierarchy) Deactivated(go);
				DestroyTree(go);
				if (go.transform.parentT != null) go.transform.parentT.children.Remove(go.transform);
				return;
			}
			Component c = o as Component;
			if (c != null)
			{
				Sleep(c);
				Gone(c);
				c.go.components.Remove(c);
				return;
			}
			o.destroyed = true;
		}

		// A parent's scripts hear OnDestroy while its children are still there.
		static void DestroyTree(GameObject go)
		{
			foreach (Component c in go.components.ToArray()) Gone(c);
			foreach (Transform t in go.transform.children.ToArray()) DestroyTree(t.go);
			go.destroyed = true;
			all.Remove(go);
		}

		static bool told;

		// The app quits: every active object hears OnApplicationQuit, then all objects go, each script hearing OnDestroy.
		internal static void Quit()
		{
			foreach (GameObject go in all.ToArray())
				if (InScene(go) && go.activeInHierarchy) go.SendMessage("OnApplicationQuit", SendMessageOptions.DontRequireReceiver);
			// The objects go without OnDisable; Unity sends OnDisable to each enabled script
			// before its OnDestroy when the player quits.
			DestroyAtOnce(all.FindAll(delegate(GameObject go) { return InScene(go) && go.transform.parentT == null; }));
		}

		// The objects go at once: all their scripts hear OnDestroy before any of them is gone.
		static void DestroyAtOnce(List<GameObject> roots)
		{
			foreach (GameObject go in roots) if (!go.destroyed) TellDestroy(go);
			told = true;
			foreach (GameObject go in roots) if (!go.destroyed) DestroyTree(go);
			told = false;
		}

		static void TellDestroy(GameObject go)
		{
			foreach (Component c in go.components.ToArray()) if (c.awoken && c is MonoBehaviour) Call(c, "OnDestroy");
			foreach (Transform t in go.transform.children.ToArray()) TellDestroy(t.go);
		}

		static void Gone(Component c)
		{
			if (c.awoken && c is MonoBehaviour && !told) Call(c, "OnDestroy");
			c.destroyed = true;
			if (c is MonoBehaviour) { StopCoroutines((MonoBehaviour)c); CancelInvoke((MonoBehaviour)c, null); }
		}

		static void FlushDestroys()
		{
			for (int i = timedDoom.Count - 1; i >= 0; i--)
			{
				if (timedDoom[i].Value > Time.time) continue;
				if (!doomed.Contains(timedDoom[i].Key)) doomed.Add(timedDoom[i].Key);
				timedDoom.RemoveAt(i);
			}
			for (int round = 0; doomed.Count > 0 && round < 100; round++)
			{
				Object[] now = doomed.ToArray();
				doomed.Clear();
				foreach (Object o in now) DestroyNow(o);
			}
		}

		internal static Object Instantiate(Object original)
		{
			if ((object)original == null) throw new ArgumentException("The thing you want to instantiate is null.");
			GameObject src = OwnerOf(original);
			if (src == null)
			{
				Object copy = original.ShallowCopy();
				copy.name = original.name + "(Clone)";
				copy.keepAsset = false;
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>();
			List<GameObject> made = new List<GameObject>();
			GameObject root = CloneTree(src, map, made);
			root.name = src.name + "(Clone)";
			root.keepOnLoad = src.isAsset && src.keepOnLoad;
			foreach (KeyValuePair<object, object> kv in map)
				if (kv.Key is Component) CopyFields((Component)kv.Key, (Component)kv.Value, map);
			foreach (GameObject go in made) all.Add(go);
			if (root.activeInHierarchy) Activated(root);
			return (Object)map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<object, object> map, List<GameObject> made)
		{
			GameObject go = new GameObject(src.name, false);
			made.Add(go);
			map[src] = go;
			map[src.transform] = go.transform;
			go.tag = src.tag;
			go.selfActive = src.selfActive;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n;
				try { n = (Component)Activator.CreateInstance(c.GetType(), true); }
				catch (TargetInvocationException e) { LogException(e.InnerException); continue; }
				go.Attach(n);
				map[c] = n;
				if (c is Behaviour) ((Behaviour)n).on = ((Behaviour)c).on;
			}
			foreach (Transform t in src.transform.children)
			{
				if (t.go.destroyed) continue;
				GameObject child = CloneTree(t.go, map, made);
				child.transform.parentT = go.transform;
				go.transform.children.Add(child.transform);
			}
			return go;
		}

		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Every public field that is not NonSerialized or readonly is copied whatever
					// its type, dictionaries included; Unity's clone copies only the types it
					// serializes and leaves the rest as the constructor and field initializers set
					// them.
					bool serial = (f.IsPublic && !f.IsNotSerialized) || f.IsDefined(typeof(SerializeField), false);
					if (!serial || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					f.SetValue(to, CopyValue(f.GetValue(from), map));
				}
			}
		}

		static object CopyValue(object v, Dictionary<object, object> map)
		{
			if (v == null) return null;
			object m;
			if (map.TryGetValue(v, out m)) return m;
			if (v is Array)
			{
				Array a = (Array)((Array)v).Clone();
				for (int i = 0; i < a.Length && a.Rank == 1; i++) a.SetValue(CopyValue(a.GetValue(i), map), i);
				return a;
			}
			Type t = v.GetType();
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList l = (IList)Activator.CreateInstance(t);
				foreach (object x in (IList)v) l.Add(CopyValue(x, map));
				return l;
			}
			// Any other reference, such as an instance of a plain serializable class, is shared
			// between original and clone; Unity's Instantiate gives the clone its own copy of such
			// a value.
			return v;
		}

		// ---- messages ----

		static Dictionary<Type, Dictionary<string, MethodInfo[]>> methodCache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

		static MethodInfo[] Methods(Type type, string name)
		{
			Dictionary<string, MethodInfo[]> byName;
			if (!methodCache.TryGetValue(type, out byName)) methodCache[type] = byName = new Dictionary<string, MethodInfo[]>();
			MethodInfo[] found;
			if (byName.TryGetValue(name, out found)) return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsAbstract || m.ContainsGenericParameters) continue;
					bool hidden = false;
					foreach (MethodInfo k in list)
						if (k.GetBaseDefinition() == m.GetBaseDefinition()) hidden = true;
					if (!hidden) list.Add(m);
				}
			}
			return byName[name] = list.ToArray();
		}

		internal static MethodInfo FindMethod(Type type, string name, int parameters)
		{
			foreach (MethodInfo m in Methods(type, name))
				if (m.GetParameters().Length == parameters) return m;
			return null;
		}

		static MethodInfo Pick(Type type, string name, object arg, bool hasArg)
		{
			MethodInfo[] ms = Methods(type, name);
			if (ms.Length == 0) return null;
			if (hasArg)
			{
				foreach (MethodInfo m in ms)
				{
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length != 1) continue;
					Type p = ps[0].ParameterType;
					if (arg == null ? !p.IsValueType : p.IsInstanceOfType(arg)) return m;
				}
			}
			return FindMethod(type, name, 0);
		}

		internal static bool Call(Component c, string name) { return Call(c, name, null, false); }

		internal static bool Call(Component c, string name, object arg, bool hasArg)
		{
			if (!(c is MonoBehaviour)) return false;
			MethodInfo m = Pick(c.GetType(), name, arg, hasArg);
			if (m == null) return false;
			Run(c, m, m.GetParameters().Length == 1 ? new object[] { arg } : null);
			return true;
		}

		static void Run(Component c, MethodInfo m, object[] args)
		{
			try
			{
				object r = m.Invoke(c, args);
				IEnumerator e = r as IEnumerator;
				if (e != null) StartCoroutine((MonoBehaviour)c, e);
			}
			catch (TargetInvocationException ex) { LogException(ex.InnerException); }
			catch (ArgumentException ex) { LogException(ex); }
		}

		internal static void SendMessage(GameObject go, string name, object arg, bool hasArg, SendMessageOptions options)
		{
			if (!go.activeInHierarchy) return;
			bool any = false;
			foreach (Component c in go.components.ToArray())
				if (!c.destroyed && Call(c, name, arg, hasArg)) any = true;
			if (!any && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + name + " has no receiver! (" + go.name + ")");
		}

		internal static void LogException(Exception e)
		{
			string first = "";
			if (e.StackTrace != null)
			{
				string[] lines = e.StackTrace.Split('\n');
				first = lines[0].Trim();
			}
			Debug.Write("Exception: " + e.GetType().Name + ": " + e.Message + (first.Length > 0 ? " " + first : ""),
				e.GetType().Name + ": " + e.Message, e.StackTrace, LogType.Exception);
		}

		// ---- invoke and coroutines ----

		internal static void Invoke(MonoBehaviour owner, string name, float time, float repeat)
		{
			MethodInfo m = FindMethod(owner.GetType(), name, 0);
			if (m == null) { Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + name + " couldn't be called."); return; }
			Invocation i = new Invocation();
			i.owner = owner;
			i.method = m;
			i.due = Time.time + time;
			i.repeat = repeat;
			invokes.Add(i);
		}

		internal static void CancelInvoke(MonoBehaviour owner, string name)
		{
			foreach (Invocation i in invokes)
				if (i.owner == (object)owner && (name == null || i.method.Name == name)) i.cancelled = true;
			invokes.RemoveAll(delegate(Invocation i) { return i.cancelled; });
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.cancelled || i.owner.destroyed) { i.cancelled = true; continue; }
				if (i.due > Time.time) continue;
				if (i.repeat > 0f) i.due += i.repeat;
				else i.cancelled = true;
				Run(i.owner, i.method, null);
			}
			invokes.RemoveAll(delegate(Invocation i) { return i.cancelled; });
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Coroutine co = new Coroutine();
			co.owner = owner;
			co.body = body;
			if (body == null) { co.done = true; return co; }
			if (InScene(owner.go) && !owner.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				co.done = true;
				return co;
			}
			routines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine co in routines)
				if (co.owner == (object)owner) co.done = true;
		}

		static void Step(Coroutine co)
		{
			bool more;
			try { more = co.body.MoveNext(); }
			catch (Exception e) { LogException(e); more = false; }
			if (!more || co.done) { co.done = true; return; }
			object y = co.body.Current;
			if (y is IEnumerator) y = StartCoroutine(co.owner, (IEnumerator)y);
			co.wait = y;
			co.resumeFrame = Time.frameCount + 1;
			if (y is WaitForSeconds) co.waitUntil = Time.time + ((WaitForSeconds)y).seconds;
		}

		static bool Ready(Coroutine co)
		{
			if (Time.frameCount < co.resumeFrame) return false;
			if (co.wait is WaitForSeconds) return Time.time >= co.waitUntil;
			if (co.wait is WWW) return ((WWW)co.wait).isDone;
			if (co.wait is Coroutine) return ((Coroutine)co.wait).done;
			// Every other yielded value, null included, resumes in the next frame's coroutine pass
			// after Update; Unity resumes WaitForEndOfFrame at the end of the same frame and
			// WaitForFixedUpdate after the physics step, which this loop lacks.
			return true;
		}

		static void RunRoutines()
		{
			foreach (Coroutine co in routines.ToArray())
			{
				if (co.done || co.owner.destroyed) { co.done = true; continue; }
				if (InScene(co.owner.go) && !co.owner.go.activeInHierarchy) continue;
				if (Ready(co)) Step(co);
			}
			routines.RemoveAll(delegate(Coroutine co) { return co.done; });
		}

		// ---- the frame ----

		// Scripts made or activated since the last frame start before input reaches them, as the UI camera
		// sends its events from its Update.
		internal static void StartPending() { Broadcast("Start", true); }

		static void Broadcast(string name, bool starting)
		{
			foreach (GameObject go in all.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b == null || b.destroyed || !b.on || !b.awoken || !go.activeInHierarchy) continue;
					if (starting)
					{
						if (b.started) continue;
						b.started = true;
						Call(b, "Start");
					}
					else if (b.started) Call(b, name);
				}
			}
		}

		internal static void Install()
		{
			if (SynchronizationContext.Current != context) SynchronizationContext.SetSynchronizationContext(context);
		}

		internal static bool suspended;		// the app is in the background: no frames run

		internal static void Frame()
		{
			Install();
			if (suspended) { Thread.Sleep(16); lastFrame = Time.Real(); return; }
			double now = Time.Real();
			if (lastFrame < 0) lastFrame = now - 1.0 / 60.0;
			double wait = lastFrame + 1.0 / 60.0 - now;
			if (wait > 0.001) Thread.Sleep((int)(wait * 1000.0));
			now = Time.Real();
			float delta = (float)(now - lastFrame);
			lastFrame = now;
			context.Drain();
			Time.Advance(delta);
			Input.NextFrame();
			// A frame sends only Start, Update and LateUpdate by broadcast; Unity's loop also
			// sends FixedUpdate and OnGUI.
			Broadcast("Start", true);
			Broadcast("Update", false);
			RunInvokes();
			RunRoutines();
			Broadcast("LateUpdate", false);
			AudioSource.AdvanceAll(Time.unscaledDeltaTime);
			FlushDestroys();
			if (pendingLevel != null)
			{
				object l = pendingLevel;
				pendingLevel = null;
				LoadNow(l);
			}
			Input.EndFrame();
		}

		// ---- scenes ----

		internal static void RequestLoad(object nameOrIndex) { pendingLevel = nameOrIndex; }

		static int SceneIndex(object nameOrIndex)
		{
			if (nameOrIndex is int) return (int)nameOrIndex < scenes.Count ? (int)nameOrIndex : -1;
			for (int i = 0; i < scenes.Count; i++)
				if (scenes[i].name == (string)nameOrIndex) return i;
			return -1;
		}

		internal static void LoadNow(object nameOrIndex)
		{
			int index = SceneIndex(nameOrIndex);
			if (index < 0)
			{
				Debug.LogError("Level '" + nameOrIndex + "' couldn't be loaded because it has not been added to the scene table");
				return;
			}
			unloading = true;
			List<GameObject> roots = new List<GameObject>();
			foreach (GameObject go in all)
				if (go.transform.parentT == null && !go.keepOnLoad) roots.Add(go);
			foreach (GameObject go in roots) if (!go.destroyed && go.activeInHierarchy) Deactivated(go);
			DestroyAtOnce(roots);
			unloading = false;
			doomed.RemoveAll(delegate(Object o) { return o.destroyed; });

			SceneDef def = scenes[index];
			level = index;
			levelName = def.name;
			absent = def.absent;
			List<GameObject> made = new List<GameObject>();
			BuildAll(null, def.entries, made);
			foreach (GameObject go in made)
				if (!go.isAsset && go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (go.activeInHierarchy) Wake(c);
		}

		// Builds the entries' objects under root (a prefab's) or at the scene's root, then sets the wired members.
		internal static void BuildAll(GameObject root, List<Entry> entries, List<GameObject> made)
		{
			Dictionary<string, GameObject> byPath = new Dictionary<string, GameObject>();
			foreach (Entry e in entries)
			{
				if (e.member != null) continue;
				GameObject go = At(root, e.path, byPath, made);
				if (go == null) continue;
				if (e.inactive) go.selfActive = false;
				if (e.tag != null) go.tag = e.tag;
				foreach (Type t in e.scripts) Create(go, t);
			}
			foreach (Entry e in entries)
			{
				if (e.member == null) continue;
				GameObject holder = At(root, e.path, byPath, made), target = e.literal != null ? holder : At(root, e.target, byPath, made);
				Component c = holder == null ? null : GetOrMake(holder, e.wireType);
				if (c == null || target == null) { Debug.LogError("Can't wire " + e.wireType.Name + "." + e.member.Name); continue; }
				Type mt = e.member is FieldInfo ? ((FieldInfo)e.member).FieldType : ((PropertyInfo)e.member).PropertyType;
				object v = e.literal != null ? Host.Parse(e.literal, mt) : mt == typeof(GameObject) ? (object)target : GetOrMake(target, mt);
				if (e.member is FieldInfo) ((FieldInfo)e.member).SetValue(c, v);
				else ((PropertyInfo)e.member).SetValue(c, v, null);
			}
		}

		// The object at path under root (or the scene's root), made with its missing parents.
		static GameObject At(GameObject root, string[] path, Dictionary<string, GameObject> byPath, List<GameObject> made)
		{
			Transform parent = root == null ? null : root.transform;
			string key = "";
			GameObject go = root;
			foreach (string part in path)
			{
				key += "/" + part;
				if (!byPath.TryGetValue(key, out go))
				{
					go = new GameObject(part, root != null);
					if (root == null) all.Add(go);
					if (parent != null) go.transform.SetParent(parent, false);
					byPath[key] = go;
					made.Add(go);
				}
				parent = go.transform;
			}
			return go;
		}

		static string[] SplitPath(string path)
		{
			List<string> parts = new List<string>();
			foreach (string p in path.Split('/')) if (p.Trim().Length > 0) parts.Add(p.Trim());
			return parts.ToArray();
		}

		static Type ScriptType(string name, string spec)
		{
			Type t = FindType(name.Trim());
			if (!Makeable(t)) throw new ArgumentException("Scene entry '" + spec + "': no script type named '" + name.Trim() + "'");
			return t;
		}

		internal static Entry ParseEntry(string spec)
		{
			Entry e = new Entry();
			string s = spec.Trim();
			if (s.StartsWith("-")) { e.inactive = true; s = s.Substring(1); }
			int eq = s.IndexOf('=');
			string left = eq < 0 ? s : s.Substring(0, eq), right = eq < 0 ? "" : s.Substring(eq + 1);
			List<Type> types = new List<Type>();
			int colon = left.IndexOf(':');
			if (colon >= 0)
			{
				string[] tm = left.Substring(colon + 1).Split('.');
				left = left.Substring(0, colon);
				if (tm.Length != 2 || eq < 0) throw new ArgumentException("Scene entry '" + spec + "': expected Path:Type.member=Target");
				e.wireType = tm[0].Trim() == "Transform" ? typeof(Transform) : ScriptType(tm[0], spec);
				BindingFlags bf = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				e.member = e.wireType.GetField(tm[1].Trim(), bf);
				if (e.member == null) e.member = e.wireType.GetProperty(tm[1].Trim(), bf);
				if (e.member == null) throw new ArgumentException("Scene entry '" + spec + "': " + tm[0] + " has no member " + tm[1]);
				if (right.Trim().Length > 1 && right.Trim().StartsWith("'") && right.Trim().EndsWith("'")) e.literal = right.Trim().Trim('\'');
				else e.target = SplitPath(right);
			}
			else
				foreach (string n in right.Split(','))
					if (n.Trim().Length > 0) types.Add(ScriptType(n, spec));
			int hash = left.IndexOf('#');
			if (hash >= 0) { e.tag = left.Substring(hash + 1).Trim(); left = left.Substring(0, hash); }
			e.path = SplitPath(left);
			e.scripts = types.ToArray();
			return e;
		}

		internal static void ResetWorld()
		{
			foreach (GameObject go in all.ToArray())
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			all.Clear();
			routines.Clear();
			invokes.Clear();
			doomed.Clear();
			timedDoom.Clear();
			pendingLevel = null;
			suspended = false;
			level = -1;
			levelName = "";
			absent = new HashSet<string>();
			Time.timeScale = 1f;
			Input.Clear();
			AudioSource.StopAll();
			context.Clear();
		}

		// ---- type names ----

		static Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
		static int scannedAssemblies;
		static bool triedGameAssembly;

		internal static Type FindType(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			Type t;
			lock (typeCache)
			{
				Assembly[] asms = AppDomain.CurrentDomain.GetAssemblies();
				if (asms.Length != scannedAssemblies)
				{
					typeCache.Clear();
					scannedAssemblies = asms.Length;
				}
				if (typeCache.TryGetValue(name, out t)) return t;
				t = Search(asms, name);
				if (t == null && !triedGameAssembly)
				{
					triedGameAssembly = true;
					try { Assembly.Load("Assembly-CSharp"); } catch (Exception) {}
					asms = AppDomain.CurrentDomain.GetAssemblies();
					scannedAssemblies = asms.Length;
					typeCache.Clear();
					t = Search(asms, name);
				}
				typeCache[name] = t;
			}
			return t;
		}

		static Type Search(Assembly[] asms, string name)
		{
			foreach (Assembly a in asms)
			{
				Type t = a.GetType(name, false);
				if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
			}
			foreach (Assembly a in asms)
			{
				string an = a.GetName().Name;
				if (an == "mscorlib" || an.StartsWith("System") || an.StartsWith("Mono.") || an.StartsWith("Microsoft.")) continue;
				Type[] types;
				try { types = a.GetTypes(); }
				catch (ReflectionTypeLoadException e) { types = e.Types; }
				catch (Exception) { continue; }
				foreach (Type t in types)
					if (t != null && t.Name == name && typeof(Component).IsAssignableFrom(t)) return t;
			}
			return null;
		}
	}

	// The frame loop's SynchronizationContext: callbacks posted from any thread run at the start of a frame.
	internal sealed class FrameContext : SynchronizationContext
	{
		readonly Queue<KeyValuePair<SendOrPostCallback, object>> queue = new Queue<KeyValuePair<SendOrPostCallback, object>>();

		public override void Post(SendOrPostCallback d, object state)
		{
			lock (queue) queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
		}

		public override void Send(SendOrPostCallback d, object state)
		{
			if (Current == this) { d(state); return; }
			ManualResetEvent done = new ManualResetEvent(false);
			Post(delegate(object s) { try { d(s); } finally { done.Set(); } }, state);
			done.WaitOne();
		}

		public override SynchronizationContext CreateCopy() { return this; }

		internal void Drain()
		{
			int n;
			lock (queue) n = queue.Count;
			for (int i = 0; i < n; i++)
			{
				KeyValuePair<SendOrPostCallback, object> item;
				lock (queue) item = queue.Dequeue();
				try { item.Key(item.Value); }
				catch (Exception e) { Engine.LogException(e); }
			}
		}

		internal void Clear() { lock (queue) queue.Clear(); }
	}
}
