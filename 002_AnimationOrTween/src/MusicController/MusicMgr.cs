using UnityEngine;
using System.Collections.Generic;
using ControllerMixintUnit;

namespace MusicController
{
	/// <summary>
	/// Plays the background music and the song track on one AudioSource of the persistent AudioObject, and is
	/// the game clock (getAudioTime, in seconds). Both share one source: a result jingle replaces the song, so
	/// getAudioIsPlaying stays true while it plays (MainCtrl ends the song once on that).
	/// Clips come from the downloaded Sound bundle, or for the song from CacheAudioClip (keyed by clip name).
	/// </summary>
	public class MusicMgr
	{
		public static bool AudioReadyFalg = false;

		static GameObject host = null;
		static AudioSource music = null;
		static Dictionary<string, AudioClip> cachedClips = new Dictionary<string, AudioClip>();
		static float musicVolume = 1f;
		static bool paused = false;

		/// <summary>
		/// The persistent object the audio sources sit on: the AudioObject made by InstantiateMgr, or a new one.
		/// </summary>
		internal static GameObject Host()
		{
			if (host == null)
			{
				host = GameObject.Find("AudioObject(Clone)");
				if (host == null)
					host = new GameObject("AudioObject");
				Object.DontDestroyOnLoad(host);
			}
			return host;
		}

		/// <summary>
		/// A clip of the Sound bundle, or null when it is missing or the bundle is not loaded yet.
		/// </summary>
		internal static AudioClip LoadClip(string name)
		{
			try
			{
				return LoadSoundAsset.SoundAssetBundle(name);
			}
			catch (System.Exception)
			{
				return null;
			}
		}

		static AudioSource Source()
		{
			if (music == null)
				music = Host().AddComponent<AudioSource>();
			return music;
		}

		static float SavedVolume()
		{
			return PlayerPrefs.HasKey("Music_Volume") ? PlayerPrefs.GetFloat("Music_Volume") : 1f;
		}

		static bool Play(string name, AudioClip clip, bool loop, ulong delay)
		{
			if (clip == null)
			{
				Debug.Log("Music: missing clip " + name);
				return false;
			}
			AudioSource src = Source();
			src.Stop();
			src.clip = clip;
			src.loop = loop;
			// Each new track starts at the saved volume (the end of a song fades it down to 0).
			getMusicVolume = SavedVolume();
			if (delay > 0)
				src.Play(delay);
			else
				src.Play();
			paused = false;
			Debug.Log("Music: " + name);
			return true;
		}

		/// <summary>
		/// Plays a track of the Sound bundle. The same track already playing goes on (the lobby asks again on
		/// each visit). The float is not used (every caller passes 0); there is one music channel for all layers.
		/// </summary>
		public static void PlayBackgroundMusic(string name, bool loop = true, float x = 0f, MusicLayer layer = MusicLayer.Music)
		{
			if (music != null && music.isPlaying && music.clip != null && music.clip.name == name)
				return;
			Play(name, LoadClip(name), loop, 0);
		}

		/// <summary>
		/// Starts the song (a clip given to CacheAudioClip, else one of the Sound bundle) and the game clock.
		/// </summary>
		public static void PlayMusic(string name, bool loop = false, float x = 0f, ulong delay = 0)
		{
			AudioClip clip;
			if (!cachedClips.TryGetValue(name, out clip))
				clip = LoadClip(name);
			if (Play(name, clip, loop, delay))
				AudioReadyFalg = true;
		}

		public static void CacheAudioClip(AudioClip clip)
		{
			if (clip == null)
			{
				Debug.Log("Music: missing clip (the song bundle has no song clip)");
				return;
			}
			cachedClips[clip.name] = clip;
		}

		public static void StopMusic()
		{
			if (music != null)
				music.Stop();
			paused = false;
		}

		public static void MusicPause()
		{
			if (music != null && music.isPlaying)
			{
				music.Pause();
				paused = true;
			}
		}

		public static void MusicPlay()
		{
			if (music != null && paused)
			{
				music.Play();
				paused = false;
			}
		}

		public static float getAudioTime()
		{
			return music == null ? 0f : music.time;
		}

		public static float getMusicLength()
		{
			return music == null || music.clip == null ? 0f : music.clip.length;
		}

		public static bool getAudioIsPlaying()
		{
			return music != null && music.isPlaying;
		}

		/// <summary>
		/// Time left of the current track, "mm:ss".
		/// </summary>
		public static string MusicTimeReciprocal()
		{
			float left = getMusicLength() - getAudioTime();
			int s = left > 0f ? (int)left : 0;
			return string.Format("{0:00}:{1:00}", s / 60, s % 60);
		}

		/// <summary>
		/// The music volume, 0 to 1.
		/// </summary>
		public static float getMusicVolume
		{
			get { return musicVolume; }
			set
			{
				musicVolume = value < 0f ? 0f : (value > 1f ? 1f : value);
				if (music != null)
					music.volume = musicVolume;
			}
		}
	}
}
