// Part of the engine stand-in: stands in for the engine's built-in components (colliders, renderer, camera,
// particles, animation, GUI text, audio source) and its asset types (text, textures, audio clips, materials).
// Nothing is drawn or heard: each keeps the state the scripts set and read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public abstract class Collider : Component
	{
		[SerializeField] bool on = true;

		public bool enabled { get { return on; } set { on = value; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
	}

	public class SphereCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f;
	}

	public class Renderer : Component
	{
		[SerializeField] Material mat;
		[SerializeField] bool on = true;

		public bool enabled { get { return on; } set { on = value; } }

		public Material material
		{
			get
			{
				// The stored material is returned as it is, even when other renderers hold the
				// same one; Unity's getter clones a shared material for this renderer first.
				if ((object)mat == null) { mat = new Material(); mat.name = "Default-Material (Instance)"; }
				return mat;
			}
			set { mat = value; }
		}
	}

	public class Shader : Object
	{
		/// <summary>
		/// Every name gives a new shader here, where Unity's Shader.Find gives null for a name it
		/// has no shader for.
		/// </summary>
		public static Shader Find(string name) { Shader s = new Shader(); s.name = name; return s; }
	}

	public class Material : Object
	{
		Color col = Color.white;
		Shader sh = Shader.Find("Diffuse");
		Dictionary<string, object> props = new Dictionary<string, object>();

		public Color color { get { return col; } set { col = value; } }
		public Shader shader { get { return sh; } set { sh = value; } }
		public void SetTextureOffset(string propertyName, Vector2 offset) { props[propertyName + "_ST"] = offset; }
		public void SetVector(string propertyName, Vector4 vector) { props[propertyName] = vector; }

		// The shader and the properties set, for inspect.
		internal string Describe()
		{
			StringBuilder b = new StringBuilder("(shader \"" + sh.name + "\"");
			foreach (KeyValuePair<string, object> p in props) b.Append(", ").Append(p.Key).Append('=').Append(p.Value);
			return b.Append(')').ToString();
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 1f;
		public bool orthographic = true;
		public float depth;
		public int cullingMask = -1;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);

		// The active camera tagged MainCamera; else a camera on an object "Main Camera", made on demand.
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.all)
				{
					if (go.destroyed || go.tag != "MainCamera" || !go.activeInHierarchy) continue;
					Camera c = (Camera)Engine.Existing(go, typeof(Camera));
					if (c != null && c.enabled) return c;
				}
				GameObject made = GameObject.Find("Main Camera");
				if (made == null) return null;
				made.tag = "MainCamera";
				return made.GetComponent<Camera>();
			}
		}

		public Rect pixelRect
		{
			get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
		}

		// An orthographic view: orthographicSize is half the view's height in world units.
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Rect r = pixelRect;
			Vector3 v = transform.InverseTransformPoint(p);
			// The orthographic flag is never read: this and ScreenToWorldPoint map every camera as
			// orthographic, where Unity projects a perspective camera through its field of view.
			float h = orthographicSize * 2f, w = h * r.width / Math.Max(1f, r.height);
			return new Vector3(r.x + (v.x / w + 0.5f) * r.width, r.y + (v.y / h + 0.5f) * r.height, v.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Rect r = pixelRect;
			float h = orthographicSize * 2f, w = h * r.width / Math.Max(1f, r.height);
			Vector3 v = new Vector3(((p.x - r.x) / Math.Max(1f, r.width) - 0.5f) * w, ((p.y - r.y) / Math.Max(1f, r.height) - 0.5f) * h, p.z);
			return transform.TransformPoint(v);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0f)), transform.rotation * Vector3.forward);
		}
	}

	public class ParticleSystem : Component
	{
		[SerializeField] bool playing;

		public bool isPlaying { get { return playing; } }
		/// <summary>
		/// Plays this system only; Unity's Play() with no argument also plays the child systems, as
		/// Play(true) does here.
		/// </summary>
		public void Play() { playing = true; }
		public void Play(bool withChildren)
		{
			playing = true;
			if (!withChildren) return;
			foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) p.playing = true;
		}
		/// <summary>
		/// Stops only this system; Unity's Stop() with no argument also stops the child systems.
		/// </summary>
		public void Stop() { playing = false; }
		public void Clear() {}
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		public float speed = 1f;
		public string name;
		public AnimationClip clip;
	}

	public class Animation : Behaviour, IEnumerable
	{
		[SerializeField] AnimationClip main;
		List<AnimationState> states = new List<AnimationState>();

		public AnimationClip clip
		{
			get { return main; }
			set
			{
				main = value;
				if ((object)value == null) return;
				foreach (AnimationState s in states) if (s.clip == (object)value) return;
				AnimationState st = new AnimationState();
				st.clip = value;
				st.name = value.name;
				states.Add(st);
			}
		}

		public IEnumerator GetEnumerator() { return new List<AnimationState>(states).GetEnumerator(); }
	}

	public class GUIElement : Behaviour {}

	public class GUIText : GUIElement
	{
		[SerializeField] string txt = "";

		public string text { get { return txt; } set { txt = value; } }
	}

	// Plays nothing aloud: it keeps the playing state and the time, which runs on unscaled frame time.
	public class AudioSource : Behaviour
	{
		static List<AudioSource> playingList = new List<AudioSource>();

		[SerializeField] AudioClip audioClip;
		public bool loop;
		public float volume = 1f;
		float t, delayLeft;
		bool playing, paused;

		public AudioClip clip { get { return audioClip; } set { audioClip = value; } }
		public bool isPlaying { get { return playing; } }

		public float time
		{
			get { return t; }
			set { t = Math.Max(0f, (object)audioClip == null ? value : Math.Min(value, audioClip.length)); }
		}

		public void Play() { Play(0UL); }

		public void Play(ulong delay)
		{
			if ((object)audioClip == null) { Debug.LogWarning("AudioSource.Play: no clip on " + name); return; }
			if (!paused) t = 0f;
			paused = false;
			playing = true;
			delayLeft = delay / 44100f;
			if (!playingList.Contains(this)) playingList.Add(this);
		}

		public void Pause()
		{
			if (!playing) return;
			playing = false;
			paused = true;
		}

		public void Stop()
		{
			playing = false;
			paused = false;
			t = 0f;
			delayLeft = 0f;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale) {}

		internal static void AdvanceAll(float dt)
		{
			foreach (AudioSource s in playingList.ToArray())
			{
				if (s.destroyed || !s.playing) { playingList.Remove(s); continue; }
				s.Advance(dt);
			}
		}

		internal static void StopAll()
		{
			foreach (AudioSource s in playingList) s.Stop();
			playingList.Clear();
		}

		void Advance(float dt)
		{
			if (delayLeft > 0f)
			{
				delayLeft -= dt;
				if (delayLeft > 0f) return;
				dt = -delayLeft;
				delayLeft = 0f;
			}
			t += dt;
			float len = (object)audioClip == null ? 0f : audioClip.length;
			if (t < len) return;
			if (loop) t = len > 0f ? t % len : 0f;
			else Stop();
		}
	}

	public class TextAsset : Object
	{
		internal byte[] data = new byte[0];

		public string text { get { return Decode(data); } }
		public byte[] bytes { get { return data; } }

		internal static string Decode(byte[] b)
		{
			if (b == null) return "";
			int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
			return Encoding.UTF8.GetString(b, skip, b.Length - skip);
		}

		public override string ToString() { return text; }
	}

	public class Texture : Object
	{
		internal int w = 8, h = 8;

		public int width { get { return w; } }
		public int height { get { return h; } }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { w = width; h = height; }

		// Reads only the size of a PNG; other data gives the engine's 8x8 "missing" texture.
		public bool LoadImage(byte[] data)
		{
			// JPEG data also lands here and returns false, where Unity loads it.
			if (data == null || data.Length < 24 || data[0] != 0x89 || data[1] != 0x50 || data[2] != 0x4E || data[3] != 0x47)
			{
				w = h = 8;
				return false;
			}
			w = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
			h = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
			return true;
		}
	}

	// A silent clip: only its length, rate and channels are real.
	public class AudioClip : Object
	{
		internal float len;
		internal int freq = 44100, chans = 1, count;

		public float length { get { return len; } }
		public int frequency { get { return freq; } }
		public int channels { get { return chans; } }
		public int samples { get { return count; } }

		// Reads a RIFF/WAVE header: the data chunk's bytes over (rate * channels * bits / 8) give the length.
		internal static AudioClip FromWav(string name, byte[] b)
		{
			AudioClip c = new AudioClip();
			c.name = name;
			if (b.Length < 12 || Encoding.ASCII.GetString(b, 0, 4) != "RIFF") return c;
			int bits = 16;
			long dataBytes = 0;
			for (int p = 12; p + 8 <= b.Length; )
			{
				string id = Encoding.ASCII.GetString(b, p, 4);
				long size = BitConverter.ToUInt32(b, p + 4);
				if (id == "fmt " && p + 24 <= b.Length)
				{
					c.chans = Math.Max(1, (int)BitConverter.ToUInt16(b, p + 10));
					c.freq = Math.Max(1, BitConverter.ToInt32(b, p + 12));
					bits = Math.Max(8, (int)BitConverter.ToUInt16(b, p + 22));
				}
				else if (id == "data") { dataBytes = Math.Min(size, b.Length - p - 8); break; }
				p += 8 + (int)size + (int)(size & 1);
			}
			c.count = (int)(dataBytes / (c.chans * bits / 8));
			c.len = (float)c.count / c.freq;
			return c;
		}
	}
}
