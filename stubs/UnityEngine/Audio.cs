// Stands in for Unity's engine: audio clips, sources and the listener (values kept; nothing is heard).
namespace UnityEngine
{
	public enum AudioRolloffMode
	{
		Logarithmic = 0,
		Linear = 1,
		Custom = 2
	}

	public sealed class AudioClip : Object
	{
		public float length { get; internal set; }
		public int samples { get; internal set; }
		public int channels { get; internal set; } = 2;
		public int frequency { get; internal set; } = 44100;
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			AudioClip c = new AudioClip { samples = lengthSamples, channels = channels, frequency = frequency, length = frequency > 0 ? (float)lengthSamples / frequency : 0f };
			c.name = name;
			return c;
		}
	}

	// A source plays for its clip's length of game time.
	public sealed class AudioSource : Behaviour
	{
		float m_StartTime = -1f;
		bool m_Paused;
		float m_PausedAt;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;
		public int priority { get; set; } = 128;
		public float spatialBlend { get; set; }
		public float panStereo { get; set; }
		public float spread { get; set; }
		public float reverbZoneMix { get; set; } = 1f;
		public float dopplerLevel { get; set; } = 1f;
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;
		public AudioRolloffMode rolloffMode { get; set; }
		public float time
		{
			get
			{
				if (m_StartTime < 0f) return 0f;
				float t = (m_Paused ? m_PausedAt : Time.time) - m_StartTime;
				return loop && clip != null && clip.length > 0f ? t % clip.length : t;
			}
			set { m_StartTime = Time.time - value; }
		}
		public bool isPlaying
		{
			get
			{
				if (m_StartTime < 0f || m_Paused || !isActiveAndEnabled) return false;
				return loop || (clip != null && Time.time - m_StartTime < clip.length);
			}
		}

		public void Play()
		{
			m_StartTime = Time.time;
			m_Paused = false;
		}
		/// <summary>
		/// The delay is ignored and play starts at once, unlike Unity, which waits the given delay.
		/// </summary>
		public void Play(ulong delay) { Play(); }
		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
		public void Stop()
		{
			m_StartTime = -1f;
			m_Paused = false;
		}
		public void Pause()
		{
			if (m_Paused || m_StartTime < 0f) return;
			m_Paused = true;
			m_PausedAt = Time.time;
		}
	}

	public sealed class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}
}
