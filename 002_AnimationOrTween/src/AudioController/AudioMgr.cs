using UnityEngine;
using System.Collections.Generic;
using MusicController;

namespace AudioController
{
	/// <summary>
	/// Sound effects from the downloaded Sound bundle, on the persistent AudioObject (MusicMgr.Host).
	/// The hit sounds of press, drag and swipe notes go through a small SoundPool-like set: a sound id names
	/// a clip, each play takes a pooled AudioSource and gives a stream id that can be paused.
	/// </summary>
	public class AudioMgr
	{
		public static int Green_SoundID = 1;
		public static int Blue_SoundID = 2;
		public static int Yellow_SoundID = 3;
		static string[] hitSoundNames = { "", "Hit_Green", "Hit_Blue", "Hit_Yellow" };

		const int PoolSize = 8;
		static AudioSource effects = null;
		static List<AudioSource> pool = new List<AudioSource>();
		static List<int> poolStream = new List<int>();
		static int nextReuse = 0;
		static int lastStreamId = 0;

		static float SoundVolume()
		{
			return PlayerPrefs.HasKey("Sound_Volume") ? PlayerPrefs.GetFloat("Sound_Volume") : 1f;
		}

		static AudioClip LoadClip(string name)
		{
			AudioClip clip = MusicMgr.LoadClip(name);
			if (clip == null)
				Debug.Log("Sound: missing clip " + name);
			else
				Debug.Log("Sound: " + name);
			return clip;
		}

		/// <summary>
		/// A pooled source that is not playing, or the next one in turn when all are busy.
		/// </summary>
		static int FreeSource()
		{
			for (int i = 0; i < pool.Count; i++)
			{
				if (!pool[i].isPlaying)
					return i;
			}
			if (pool.Count < PoolSize)
			{
				pool.Add(MusicMgr.Host().AddComponent<AudioSource>());
				poolStream.Add(0);
				return pool.Count - 1;
			}
			nextReuse = (nextReuse + 1) % PoolSize;
			return nextReuse;
		}

		static int PlayOnPool(AudioClip clip, bool loop, float volume)
		{
			int i = FreeSource();
			AudioSource src = pool[i];
			src.Stop();
			src.clip = clip;
			src.loop = loop;
			src.volume = volume;
			src.Play();
			lastStreamId++;
			poolStream[i] = lastStreamId;
			return lastStreamId;
		}

		/// <summary>
		/// Plays a named effect at the saved sound volume. The float and the int are not used (every caller
		/// passes 0).
		/// </summary>
		public static void PlaySound(string name, bool loop = false, float x = 0f, int y = 0)
		{
			AudioClip clip = LoadClip(name);
			if (clip == null)
				return;
			if (loop)
			{
				PlayOnPool(clip, true, SoundVolume());
				return;
			}
			if (effects == null)
				effects = MusicMgr.Host().AddComponent<AudioSource>();
			effects.PlayOneShot(clip, SoundVolume());
		}

		/// <summary>
		/// Plays a hit sound (Green/Blue/Yellow_SoundID); returns its stream id, 0 when it cannot play.
		/// </summary>
		public static int AndroidPlaySound(int soundId, float volume)
		{
			if (soundId <= 0 || soundId >= hitSoundNames.Length)
				return 0;
			AudioClip clip = LoadClip(hitSoundNames[soundId]);
			if (clip == null)
				return 0;
			return PlayOnPool(clip, false, volume);
		}

		/// <summary>
		/// Pauses a stream that is still playing (a hold sound when its note ends).
		/// </summary>
		public static void AndroidPauseSound(int streamId)
		{
			int i = poolStream.IndexOf(streamId);
			if (streamId != 0 && i >= 0)
				pool[i].Pause();
		}
	}
}
