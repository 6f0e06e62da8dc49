using System.Collections.Generic;
using UnityEngine;

namespace PO
{
	/// <summary>
	/// One pooled audio source of AudioSourceContainer. Ticket changes each time the source goes
	/// back to the pool, so a SoundHelper holding an older ticket knows the source is no longer its.
	/// </summary>
	public class AudioSourceData
	{
		public string Name;
		public AudioSource Source;
		public int Ticket;
	}

	/// <summary>
	/// The audio sources SoundManager plays: one instance of the sound's prefab (Sound/Prefabs/name,
	/// an object with a configured AudioSource) per playing sound, pooled by name under one
	/// persistent object. BGM and ambient sources are not pooled: their SoundHelper destroys them.
	/// </summary>
	public static class AudioSourceContainer
	{
		/// <summary>
		/// Minimum seconds between two plays of one sound, unless the caller allows a short cycle.
		/// </summary>
		const float SHORT_CYCLE_TIME = 0.05f;

		public static bool Loaded { get; set; }

		static GameObject _root;
		static readonly Dictionary<string, GameObject> _prototypes = new Dictionary<string, GameObject>();
		static readonly Dictionary<string, Stack<AudioSourceData>> _pool = new Dictionary<string, Stack<AudioSourceData>>();
		static readonly Dictionary<string, float> _lastPlayTime = new Dictionary<string, float>();

		public static void setup()
		{
			if (_root != null)
				return;
			_root = new GameObject("_AudioSourceContainer");
			Object.DontDestroyOnLoad(_root);
		}

		/// <summary>
		/// Makes the container ready; each sound's prefab is loaded the first time it is asked for,
		/// and kept when keep is true (the default for the sounds of a session).
		/// </summary>
		public static void PreparePrototypes(bool keep)
		{
			setup();
			if (keep == false)
				_prototypes.Clear();
		}

		public static AudioSourceData getBGM(string name)
		{
			return _create(name);
		}

		/// <summary>
		/// A pooled source for name; null when there is no such sound, or when it played less than
		/// SHORT_CYCLE_TIME ago and allowShortCycle is false.
		/// </summary>
		public static AudioSourceData getSource(string name, bool allowShortCycle)
		{
			float now = Time.realtimeSinceStartup;
			float last;
			if (allowShortCycle == false && _lastPlayTime.TryGetValue(name, out last) && now - last < SHORT_CYCLE_TIME)
				return null;
			_lastPlayTime[name] = now;

			Stack<AudioSourceData> stack;
			if (_pool.TryGetValue(name, out stack))
			{
				while (stack.Count > 0)
				{
					AudioSourceData data = stack.Pop();
					if (data.Source == null)
						continue;
					data.Source.gameObject.SetActive(true);
					return data;
				}
			}
			return _create(name);
		}

		/// <summary>
		/// Takes a source back into the pool.
		/// </summary>
		public static void retrive(AudioSourceData data)
		{
			if (data == null || data.Source == null)
				return;
			++data.Ticket;
			data.Source.Stop();
			data.Source.gameObject.SetActive(false);
			if (_root != null)
				data.Source.transform.parent = _root.transform;

			Stack<AudioSourceData> stack;
			if (_pool.TryGetValue(data.Name, out stack) == false)
			{
				stack = new Stack<AudioSourceData>();
				_pool.Add(data.Name, stack);
			}
			stack.Push(data);
		}

		public static void destroy()
		{
			foreach (Stack<AudioSourceData> stack in _pool.Values)
			{
				foreach (AudioSourceData data in stack)
				{
					if (data.Source != null)
						Object.Destroy(data.Source.gameObject);
				}
			}
			_pool.Clear();
			_prototypes.Clear();
			_lastPlayTime.Clear();
			if (_root != null)
				Object.Destroy(_root);
			_root = null;
		}

		static AudioSourceData _create(string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			setup();
			GameObject prototype;
			if (_prototypes.TryGetValue(name, out prototype) == false)
			{
				prototype = SingletonMB<ResourceManager>.Instance.Load("Sound/Prefabs", name) as GameObject;
				if (prototype == null)
				{
					Logger.error("AudioSourceContainer: no sound '{0}'", name);
					return null;
				}
				_prototypes.Add(name, prototype);
			}

			GameObject instance = Object.Instantiate(prototype) as GameObject;
			instance.name = name;
			instance.transform.parent = _root.transform;
			AudioSource source = instance.GetComponent<AudioSource>();
			if (source == null)
				source = instance.AddComponent<AudioSource>();
			return new AudioSourceData { Name = name, Source = source };
		}
	}
}
