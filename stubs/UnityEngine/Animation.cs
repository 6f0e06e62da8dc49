// Stands in for Unity's engine: Animation, Animator, clips and curves (state kept, curves evaluated; no pose is animated).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode
	{
		Once = 1,
		Loop = 2,
		PingPong = 4,
		Default = 0,
		ClampForever = 8
	}

	public enum PlayMode
	{
		StopSameLayer = 0,
		StopAll = 4
	}

	[Serializable]
	public struct Keyframe
	{
		public float time;
		public float value;
		public float inTangent;
		public float outTangent;
		public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = 0f; outTangent = 0f; }
		public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
	}

	// A curve of keys, evaluated with cubic Hermite segments as the engine does.
	[Serializable]
	public class AnimationCurve
	{
		[SerializeField] List<Keyframe> m_Keys = new List<Keyframe>();

		public AnimationCurve(params Keyframe[] keys)
		{
			if (keys != null) m_Keys.AddRange(keys);
			m_Keys.Sort((a, b) => a.time.CompareTo(b.time));
		}
		public AnimationCurve() { }

		public Keyframe[] keys
		{
			get { return m_Keys.ToArray(); }
			set
			{
				m_Keys = new List<Keyframe>(value ?? new Keyframe[0]);
				m_Keys.Sort((a, b) => a.time.CompareTo(b.time));
			}
		}
		public int length { get { return m_Keys.Count; } }
		public Keyframe this[int index] { get { return m_Keys[index]; } }
		public WrapMode postWrapMode { get; set; }

		public int AddKey(float time, float value) { return AddKey(new Keyframe(time, value)); }
		public int AddKey(Keyframe key)
		{
			for (int i = 0; i < m_Keys.Count; i++)
			{
				if (m_Keys[i].time == key.time) return -1;
				if (m_Keys[i].time > key.time)
				{
					m_Keys.Insert(i, key);
					return i;
				}
			}
			m_Keys.Add(key);
			return m_Keys.Count - 1;
		}
		public void RemoveKey(int index) { m_Keys.RemoveAt(index); }

		public float Evaluate(float time)
		{
			int n = m_Keys.Count;
			if (n == 0) return 0f;
			if (n == 1) return m_Keys[0].value;
			float start = m_Keys[0].time, end = m_Keys[n - 1].time;
			if (time > end && postWrapMode == WrapMode.Loop) time = start + Mathf.Repeat(time - start, end - start);
			else if (time > end && postWrapMode == WrapMode.PingPong) time = start + Mathf.PingPong(time - start, end - start);
			if (time <= start) return m_Keys[0].value;
			if (time >= end) return m_Keys[n - 1].value;
			int i = 0;
			while (i < n - 2 && time > m_Keys[i + 1].time) i++;
			Keyframe a = m_Keys[i], b = m_Keys[i + 1];
			float dt = b.time - a.time;
			if (dt <= 0f) return b.value;
			if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent)) return a.value;
			float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
			float h00 = 2f * t3 - 3f * t2 + 1f, h10 = t3 - 2f * t2 + t, h01 = -2f * t3 + 3f * t2, h11 = t3 - t2;
			return h00 * a.value + h10 * dt * a.outTangent + h01 * b.value + h11 * dt * b.inTangent;
		}

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			float tangent = timeEnd != timeStart ? (valueEnd - valueStart) / (timeEnd - timeStart) : 0f;
			return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
		}
		public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
		}
		public static AnimationCurve Constant(float timeStart, float timeEnd, float value) { return Linear(timeStart, value, timeEnd, value); }
	}

	[Serializable]
	public sealed class AnimationEvent
	{
		public string functionName { get; set; } = string.Empty;
		public float time { get; set; }
		public int intParameter { get; set; }
		public string stringParameter { get; set; } = string.Empty;
	}

	public sealed class AnimationClip : Motion
	{
		readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();

		public float length { get; set; }
		public WrapMode wrapMode { get; set; }
		public bool legacy { get; set; }
		public bool isLooping { get { return wrapMode == WrapMode.Loop; } }
		public AnimationEvent[] events
		{
			get { return m_Events.ToArray(); }
			set
			{
				m_Events.Clear();
				if (value != null) m_Events.AddRange(value);
			}
		}
		public void AddEvent(AnimationEvent evt) { m_Events.Add(evt); }
		/// <summary>
		/// Leaves the object's pose untouched, unlike Unity, which poses it at the given time.
		/// </summary>
		public void SampleAnimation(GameObject go, float time) { }
	}

	public class Motion : Object
	{
	}

	public class RuntimeAnimatorController : Object
	{
		public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
	}

	public class AnimatorOverrideController : RuntimeAnimatorController
	{
		readonly Dictionary<string, AnimationClip> m_Overrides = new Dictionary<string, AnimationClip>();
		public AnimatorOverrideController() { }
		public AnimatorOverrideController(RuntimeAnimatorController controller) { runtimeAnimatorController = controller; }
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		public AnimationClip this[string name]
		{
			get
			{
				AnimationClip c;
				return m_Overrides.TryGetValue(name, out c) ? c : null;
			}
			set { m_Overrides[name] = value; }
		}
	}

	// The state of a legacy Animation component's clip; its time runs with Animation's frames.
	[Serializable]
	public sealed class AnimationState : TrackedReference
	{
		internal float m_Time;
		public AnimationClip clip { get; internal set; }
		public string name { get; set; }
		public bool enabled { get; set; }
		public float weight { get; set; }
		public float speed { get; set; } = 1f;
		public WrapMode wrapMode { get; set; }
		public float time { get { return m_Time; } set { m_Time = value; } }
		public float length { get { return clip != null ? clip.length : 0f; } }
		public float normalizedTime
		{
			get { return length > 0f ? m_Time / length : 0f; }
			set { m_Time = value * length; }
		}
	}

	public class TrackedReference
	{
	}

	public sealed class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> m_States = new List<AnimationState>();

		public AnimationClip clip { get; set; }
		public bool playAutomatically { get; set; } = true;
		public WrapMode wrapMode { get; set; }
		public bool isPlaying
		{
			get
			{
				foreach (AnimationState s in m_States) if (s.enabled) return true;
				return false;
			}
		}

		public AnimationState this[string name]
		{
			get
			{
				foreach (AnimationState s in m_States) if (s.name == name) return s;
				return null;
			}
		}
		public void AddClip(AnimationClip clip, string newName)
		{
			RemoveClip(newName);
			m_States.Add(new AnimationState { clip = clip, name = newName, wrapMode = clip != null ? clip.wrapMode : WrapMode.Default });
			if (this.clip == null) this.clip = clip;
		}
		public void RemoveClip(string clipName) { m_States.RemoveAll(s => s.name == clipName); }
		public AnimationClip GetClip(string name)
		{
			AnimationState s = this[name];
			return s != null ? s.clip : null;
		}

		public bool Play() { return clip != null && Play(clip.name); }
		public bool Play(PlayMode mode) { return Play(); }
		public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
		public bool Play(string animation, PlayMode mode)
		{
			AnimationState st = this[animation];
			if (st == null) return false;
			// The mode is ignored, so every other state is stopped even for StopSameLayer, unlike
			// Unity, which stops only the same layer.
			foreach (AnimationState s in m_States)
				if (s != st) s.enabled = false;
			st.enabled = true;
			st.weight = 1f;
			st.m_Time = 0f;
			EnsureTicker();
			return true;
		}
		/// <summary>
		/// The fade length is ignored and the clip starts at full weight at once, unlike Unity,
		/// which blends over the fade.
		/// </summary>
		public void CrossFade(string animation) { Play(animation); }
		public void CrossFade(string animation, float fadeLength) { Play(animation); }
		public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation); }
		public bool IsPlaying(string name)
		{
			AnimationState s = this[name];
			return s != null && s.enabled;
		}
		public void Stop()
		{
			foreach (AnimationState s in m_States)
			{
				s.enabled = false;
				s.m_Time = 0f;
			}
		}
		public void Stop(string name)
		{
			AnimationState s = this[name];
			if (s == null) return;
			s.enabled = false;
			s.m_Time = 0f;
		}
		public void Rewind()
		{
			foreach (AnimationState s in m_States) s.m_Time = 0f;
		}
		public void Rewind(string name)
		{
			AnimationState s = this[name];
			if (s != null) s.m_Time = 0f;
		}
		/// <summary>
		/// Does nothing, unlike Unity, which applies the current states to the pose.
		/// </summary>
		public void Sample() { }
		public IEnumerator GetEnumerator() { return m_States.ToArray().GetEnumerator(); }

		// Advances the playing states each frame; a clip that does not loop stops at its end.
		void EnsureTicker()
		{
			if ((object)gameObject == null || GetComponent<AnimationTicker>() != null) return;
			gameObject.AddComponent<AnimationTicker>();
		}
		internal void Tick(float dt)
		{
			if (!enabled) return;
			foreach (AnimationState s in m_States)
			{
				if (!s.enabled) continue;
				s.m_Time += dt * s.speed;
				WrapMode w = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
				if (s.length > 0f && s.m_Time >= s.length && w != WrapMode.Loop && w != WrapMode.PingPong && w != WrapMode.ClampForever)
				{
					s.enabled = false;
					s.m_Time = 0f;
				}
			}
		}
	}

	internal sealed class AnimationTicker : MonoBehaviour
	{
		void Update()
		{
			foreach (Animation a in GetComponents<Animation>()) a.Tick(Time.deltaTime);
			foreach (Animator a in GetComponents<Animator>()) a.Tick(Time.deltaTime);
		}
	}

	public enum AnimatorCullingMode
	{
		AlwaysAnimate = 0,
		CullUpdateTransforms = 1,
		CullCompletely = 2
	}

	public struct AnimatorStateInfo
	{
		internal int m_Name;
		internal float m_NormalizedTime;
		internal float m_Length;
		internal bool m_Loop;

		public bool IsName(string name) { return Animator.StringToHash(name) == m_Name; }
		public int shortNameHash { get { return m_Name; } }
		public float normalizedTime { get { return m_NormalizedTime; } }
		public float length { get { return m_Length; } }
		public bool loop { get { return m_Loop; } }
		/// <summary>
		/// Always 1 here, unlike Unity, which reports the state's own speed.
		/// </summary>
		public float speed { get { return 1f; } }
	}

	// Keeps the state and parameters that scripts set; the named state's time runs with Update.
	public class Animator : Behaviour
	{
		readonly Dictionary<int, object> m_Params = new Dictionary<int, object>();
		int m_State;
		float m_StateTime;

		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		public float speed { get; set; } = 1f;
		public AnimatorCullingMode cullingMode { get; set; }

		public static int StringToHash(string name)
		{
			unchecked
			{
				// FNV-1a: a stable hash of the state or parameter name.
				int h = (int)2166136261;
				foreach (char c in name ?? string.Empty) h = (h ^ c) * 16777619;
				return h;
			}
		}

		public void Play(string stateName) { Play(StringToHash(stateName), -1, 0f); }
		public void Play(string stateName, int layer) { Play(StringToHash(stateName), layer, 0f); }
		public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
		public void Play(int stateNameHash) { Play(stateNameHash, -1, 0f); }
		public void Play(int stateNameHash, int layer) { Play(stateNameHash, layer, 0f); }
		public void Play(int stateNameHash, int layer, float normalizedTime)
		{
			m_State = stateNameHash;
			m_StateTime = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime * StateLength;
			EnsureTicker();
		}
		public void PlayInFixedTime(string stateName) { PlayInFixedTime(StringToHash(stateName), -1, 0f); }
		public void PlayInFixedTime(string stateName, int layer) { PlayInFixedTime(StringToHash(stateName), layer, 0f); }
		public void PlayInFixedTime(string stateName, int layer, float fixedTime) { PlayInFixedTime(StringToHash(stateName), layer, fixedTime); }
		public void PlayInFixedTime(int stateNameHash, int layer, float fixedTime)
		{
			m_State = stateNameHash;
			m_StateTime = float.IsNegativeInfinity(fixedTime) ? 0f : fixedTime;
			EnsureTicker();
		}
		/// <summary>
		/// The transition duration is ignored and the state switches at once, unlike Unity's blend,
		/// so IsInTransition stays false.
		/// </summary>
		public void CrossFade(string stateName, float transitionDuration) { Play(stateName); }
		public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName, layer); }
		public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { Play(stateName, layer, normalizedTime); }
		public void CrossFadeInFixedTime(string stateName, float transitionDuration) { PlayInFixedTime(stateName); }
		public void CrossFadeInFixedTime(string stateName, float transitionDuration, int layer) { PlayInFixedTime(stateName, layer); }
		public void CrossFadeInFixedTime(string stateName, float transitionDuration, int layer, float fixedTime) { PlayInFixedTime(stateName, layer, fixedTime); }
		public void CrossFadeInFixedTime(int stateHashName, float transitionDuration) { PlayInFixedTime(stateHashName, -1, 0f); }

		float StateLength
		{
			get
			{
				if (runtimeAnimatorController != null)
					foreach (AnimationClip c in runtimeAnimatorController.animationClips)
						if (c != null && StringToHash(c.name) == m_State) return c.length;
				return 1f;
			}
		}
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			float len = StateLength;
			return new AnimatorStateInfo { m_Name = m_State, m_Length = len, m_NormalizedTime = len > 0f ? m_StateTime / len : 0f };
		}
		public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
		public bool IsInTransition(int layerIndex) { return false; }

		/// <summary>
		/// Only advances the state time, whereas Unity also evaluates the graph and poses the
		/// object.
		/// </summary>
		public void Update(float deltaTime) { m_StateTime += deltaTime * speed; }
		public void Rebind()
		{
			m_State = 0;
			m_StateTime = 0f;
		}
		public void StopPlayback() { }

		public void SetTrigger(string name) { m_Params[StringToHash(name)] = true; }
		public void SetTrigger(int id) { m_Params[id] = true; }
		public void SetInteger(string name, int value) { m_Params[StringToHash(name)] = value; }
		public void SetInteger(int id, int value) { m_Params[id] = value; }
		public void SetFloat(string name, float value) { m_Params[StringToHash(name)] = value; }
		public void SetFloat(int id, float value) { m_Params[id] = value; }
		public float GetFloat(string name) { return Get(StringToHash(name), 0f); }
		public float GetFloat(int id) { return Get(id, 0f); }
		T Get<T>(int id, T fallback)
		{
			object v;
			return m_Params.TryGetValue(id, out v) && v is T ? (T)v : fallback;
		}

		internal void Tick(float dt)
		{
			if (enabled) m_StateTime += dt * speed;
		}
		void EnsureTicker()
		{
			if ((object)gameObject != null && GetComponent<AnimationTicker>() == null) gameObject.AddComponent<AnimationTicker>();
		}
	}
}
