// Part of the engine stand-in: stands in for the engine's loading: Resources (text tables and png art from files,
// registered prefabs, blank placeholders), WWW (real http:// and file:// fetches), AssetBundle (a zip whose
// entries are the assets) and the coroutine yield types.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading;

namespace UnityEngine
{
	/// <summary>
	/// Loads assets from folders, zips and URLs into the engine's objects. Resources.Load checks
	/// registered prefabs first, then a cache keyed by path and type, and only then builds a new
	/// object through Make and FindFile. WWW starts a background thread in its constructor and sets
	/// done last, so its result properties give null or empty values until then. An AssetBundle is
	/// built from the finished bytes on the first read of assetBundle and indexes each entry by its
	/// name and its path, both without extension.
	/// </summary>
	public class YieldInstruction {}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal System.Collections.IEnumerator body;
		internal bool done;
		internal object wait;
		internal float waitUntil;
		internal int resumeFrame;
	}

	public static class Resources
	{
		static Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static string[] textExtensions = { ".json", ".txt", ".bytes", ".xml" };

		public static Object Load(string path) { return Load(path, null); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static Object Load(string path, Type type)
		{
			if (path == null) return null;
			path = path.Replace('\\', '/').Trim('/');
			string key = path.ToLowerInvariant();
			GameObject prefab;
			if (Engine.prefabs.TryGetValue(key, out prefab) && (type == null || type.IsAssignableFrom(typeof(GameObject))))
				return prefab;
			if (prefab != null && typeof(Component).IsAssignableFrom(type)) return prefab.GetComponent(type);
			key += "|" + (type == null ? "" : type.FullName);
			Object o;
			if (cache.TryGetValue(key, out o) && !o.destroyed) return o;
			o = Make(path, type);
			if ((object)o != null)
			{
				o.keepAsset = true;
				GameObject go = Engine.OwnerOf(o);
				if (go != null) go.keepAsset = true;
				cache[key] = o;
			}
			return o;
		}

		static Object Make(string path, Type type)
		{
			string last = path.Substring(path.LastIndexOf('/') + 1);
			if (type == null || type.IsAssignableFrom(typeof(TextAsset)))
			{
				string file = FindFile(Host.ResourcesRoot, path);
				if (file != null)
				{
					TextAsset t = new TextAsset();
					t.name = Path.GetFileNameWithoutExtension(file);
					t.data = File.ReadAllBytes(file);
					return t;
				}
			}
			if (type == null || type.IsAssignableFrom(typeof(Texture2D)))
			{
				string png = FindFile(Host.ResourcesRoot, path, ".png");
				if (png != null)
				{
					Texture2D tex = new Texture2D(8, 8);
					tex.LoadImage(File.ReadAllBytes(png));
					tex.name = last;
					return tex;
				}
			}
			// Where no file matches, this stub returns a new placeholder GameObject, a component
			// on one, or a blank instance of the type, unlike Unity, whose Resources.Load returns
			// null for a path that holds no asset.
			if (type == null || type.IsAssignableFrom(typeof(GameObject))) return new GameObject(last, true);
			if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject holder = new GameObject(last, true);
				return holder.GetComponent(type);
			}
			Object blank;
			if (type == typeof(Texture2D) || type == typeof(Texture)) blank = new Texture2D(8, 8);
			else if (!typeof(Object).IsAssignableFrom(type) || type.IsAbstract) return null;
			else
			{
				try { blank = (Object)Activator.CreateInstance(type, true); }
				catch (Exception) { return null; }
			}
			blank.name = last;
			return blank;
		}

		// Matches each segment of the path case-insensitively; the last one against a text file's name.
		internal static string FindFile(string root, string path, params string[] extensions)
		{
			if (extensions.Length == 0) extensions = textExtensions;
			if (root == null || !Directory.Exists(root)) return null;
			string dir = root;
			string[] parts = path.Split('/');
			for (int i = 0; i < parts.Length - 1; i++)
			{
				string next = null;
				foreach (string d in Directory.GetDirectories(dir))
					if (string.Equals(Path.GetFileName(d), parts[i], StringComparison.OrdinalIgnoreCase)) { next = d; break; }
				if (next == null) return null;
				dir = next;
			}
			string want = parts[parts.Length - 1];
			foreach (string ext in extensions)
				foreach (string f in Directory.GetFiles(dir))
					if (string.Equals(Path.GetFileName(f), want + ext, StringComparison.OrdinalIgnoreCase)) return f;
			return null;
		}

		/// <summary>
		/// This stub frees nothing and returns no operation, unlike Unity, whose UnloadUnusedAssets
		/// unloads unreferenced assets and returns an AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets() {}
	}

	public class WWW
	{
		readonly string address;
		volatile bool done;
		byte[] data;
		string err;
		long got, total;
		AssetBundle bundle;
		bool bundleTried;

		public WWW(string url)
		{
			address = url;
			Thread th = new Thread(Fetch);
			th.IsBackground = true;
			th.Start();
		}

		// No cache here: the version is ignored and the bundle fetched each time.
		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

		public string url { get { return address; } }
		public bool isDone { get { return done; } }
		public string error { get { return done ? err : null; } }
		public byte[] bytes { get { return done && data != null ? data : new byte[0]; } }
		public string text { get { return done ? TextAsset.Decode(data) : ""; } }

		public float progress
		{
			get
			{
				if (done) return 1f;
				long t = Interlocked.Read(ref total);
				return t > 0 ? Math.Min(1f, (float)Interlocked.Read(ref got) / t) : 0f;
			}
		}

		public Texture2D texture
		{
			get
			{
				Texture2D t = new Texture2D(8, 8);
				t.LoadImage(bytes);
				t.name = Path.GetFileNameWithoutExtension(address);
				return t;
			}
		}

		public AssetBundle assetBundle
		{
			get
			{
				if (!done || data == null) return null;
				if (!bundleTried)
				{
					bundleTried = true;
					bundle = AssetBundle.Open(data, address);
				}
				return bundle;
			}
		}

		/// <summary>
		/// This does nothing here, while Unity's Dispose aborts a download in progress and frees
		/// its resources.
		/// </summary>
		public void Dispose() {}

		void Fetch()
		{
			try
			{
				Uri u = new Uri(address);
				if (u.IsFile)
				{
					data = File.ReadAllBytes(u.LocalPath);
					Interlocked.Exchange(ref total, data.Length);
					Interlocked.Exchange(ref got, data.Length);
				}
				else if (u.Scheme == "http" || u.Scheme == "https")
				{
					HttpWebRequest req = (HttpWebRequest)WebRequest.Create(u);
					req.Timeout = 30000;
					if (u.IsLoopback) req.Proxy = null;
					using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
					using (Stream s = resp.GetResponseStream())
					{
						Interlocked.Exchange(ref total, resp.ContentLength);
						MemoryStream ms = new MemoryStream();
						byte[] buf = new byte[16384];
						int n;
						while ((n = s.Read(buf, 0, buf.Length)) > 0)
						{
							ms.Write(buf, 0, n);
							Interlocked.Add(ref got, n);
						}
						data = ms.ToArray();
					}
				}
				else err = "Unsupported URL: " + address;
			}
			catch (WebException e)
			{
				HttpWebResponse r = e.Response as HttpWebResponse;
				err = r != null ? (int)r.StatusCode + " " + r.StatusDescription : e.Message;
				data = null;
				// an error reply (a 404) is closed too, or it keeps one of the host's few connections
				if (e.Response != null) e.Response.Close();
			}
			catch (Exception e)
			{
				err = e.Message;
				data = null;
			}
			finally { done = true; }
		}
	}

	// A bundle is a zip: each entry is an asset named after the file, without its extension.
	public class AssetBundle : Object
	{
		List<Object> assets = new List<Object>();
		Dictionary<string, Object> byName = new Dictionary<string, Object>();

		internal static AssetBundle Open(byte[] data, string url)
		{
			AssetBundle b = new AssetBundle();
			b.name = Path.GetFileNameWithoutExtension(url);
			try
			{
				using (ZipArchive zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
				{
					foreach (ZipArchiveEntry e in zip.Entries)
					{
						if (e.Name.Length == 0) continue;
						MemoryStream ms = new MemoryStream();
						using (Stream s = e.Open()) s.CopyTo(ms);
						Object o = MakeAsset(e.Name, ms.ToArray());
						o.keepAsset = true;
						b.assets.Add(o);
						string full = e.FullName.Substring(0, e.FullName.Length - Path.GetExtension(e.FullName).Length).ToLowerInvariant();
						if (!b.byName.ContainsKey(o.name.ToLowerInvariant())) b.byName[o.name.ToLowerInvariant()] = o;
						if (!b.byName.ContainsKey(full)) b.byName[full] = o;
					}
				}
			}
			catch (Exception e)
			{
				Debug.LogError("The asset bundle '" + url + "' can't be loaded: " + e.Message);
				return null;
			}
			return b;
		}

		static Object MakeAsset(string file, byte[] bytes)
		{
			string n = Path.GetFileNameWithoutExtension(file);
			string ext = Path.GetExtension(file).ToLowerInvariant();
			if (ext == ".json" || ext == ".txt" || ext == ".bytes" || ext == ".xml")
			{
				TextAsset t = new TextAsset();
				t.name = n;
				t.data = bytes;
				return t;
			}
			if (ext == ".wav") return AudioClip.FromWav(n, bytes);
			if (ext == ".png")
			{
				Texture2D tex = new Texture2D(8, 8);
				tex.LoadImage(bytes);
				tex.name = n;
				return tex;
			}
			GameObject go = new GameObject(n, true);
			go.keepAsset = true;
			return go;
		}

		public Object mainAsset { get { return assets.Count > 0 ? assets[0] : null; } }

		public Object Load(string name) { return Load(name, null); }

		public Object Load(string name, Type type)
		{
			if (name == null || destroyed) return null;
			string key = name.Replace('\\', '/').ToLowerInvariant();
			Object o;
			if (!byName.TryGetValue(key, out o))
				byName.TryGetValue(key.Substring(0, key.Length - Path.GetExtension(key).Length), out o);
			if ((object)o == null || (type != null && !type.IsInstanceOfType(o))) return null;
			return o;
		}

		public Object[] LoadAll() { return destroyed ? new Object[0] : assets.ToArray(); }

		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects)
				foreach (Object o in assets) o.destroyed = true;
			assets.Clear();
			byName.Clear();
		}
	}
}
