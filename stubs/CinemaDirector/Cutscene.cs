// Stand-in for the Cinema Director plug-in's Cutscene (with CutsceneEventArgs, ShotEventArgs and RevertInfo).
// The plug-in is compiled into the game's own assembly (its track groups and enums live in 003_PO/src/CinemaDirector),
// so this folder is compiled into PO.csproj. A cutscene runs its track groups over the frame loop from 0 to its
// duration, then undoes what its revertable items cached and raises CutsceneFinished.
using System;
using System.Collections.Generic;
using System.Reflection;
using CinemaDirector.Helpers;
using UnityEngine;

namespace CinemaDirector
{
	public class Cutscene : MonoBehaviour
	{
		public enum CutsceneState { Inactive, Playing, PreviewPlaying, Scrubbing, Paused }

		[SerializeField] float duration = 30f;
		[SerializeField] float playbackSpeed = 1f;
		[SerializeField] bool isSkippable = true;
		[SerializeField] bool isLooping = false;

		float runningTime;
		CutsceneState state = CutsceneState.Inactive;
		bool initialized;
		readonly List<RevertInfo> revertCache = new List<RevertInfo>();

		// Set when the player asked to skip (the skip button); items read it to cut their sound short.
		public bool TouchedSkip;

		public event CutsceneHandler CutsceneFinished;

		public float Duration { get { return duration; } set { duration = Mathf.Max(0f, value); } }
		public bool IsSkippable { get { return isSkippable; } set { isSkippable = value; } }
		public CutsceneState State { get { return state; } }
		public float RunningTime { get { return runningTime; } set { SetRunningTime(value); } }

		public TrackGroup[] GetTrackGroups() { return GetComponentsInChildren<TrackGroup>(); }

		public void Optimize() { }

		// Readies the track groups and caches what revertable items will change, before Play.
		public void Start()
		{
			if (!initialized) Initialize();
		}

		public void Initialize()
		{
			revertCache.Clear();
			foreach (MonoBehaviour item in GetComponentsInChildren<MonoBehaviour>())
			{
				IRevertable revertable = item as IRevertable;
				if (revertable != null && revertable.RuntimeRevertMode == RevertMode.Revert)
				{
					RevertInfo[] infos = revertable.CacheState();
					if (infos != null) revertCache.AddRange(infos);
				}
			}
			foreach (TrackGroup group in GetTrackGroups()) group.Initialize();
			initialized = true;
		}

		public void Play()
		{
			if (state == CutsceneState.Inactive)
			{
				if (!initialized) Initialize();
				runningTime = 0f;
				state = CutsceneState.Playing;
				UpdateCutscene(0f);
			}
			else if (state == CutsceneState.Paused)
			{
				state = CutsceneState.Playing;
			}
		}

		public void Pause()
		{
			if (state != CutsceneState.Playing) return;
			state = CutsceneState.Paused;
		}

		// Jumps to the end (running every item it passes) and finishes, when the cutscene may be skipped.
		public void Skip()
		{
			if (!isSkippable || state == CutsceneState.Inactive) return;
			SetRunningTime(duration);
		}

		// Ends playback without finishing: the items stop, the cached state is put back, nothing is raised.
		public void Stop()
		{
			if (state == CutsceneState.Inactive) return;
			state = CutsceneState.Inactive;
			foreach (TrackGroup group in GetTrackGroups()) group.Stop();
			Revert();
			runningTime = 0f;
			initialized = false;
		}

		// Moves playback to the given time; the items between the old and the new time run as if played through.
		public void SetRunningTime(float time)
		{
			float target = Mathf.Clamp(time, 0f, duration);
			float delta = target - runningTime;
			runningTime = target;
			foreach (TrackGroup group in GetTrackGroups()) group.UpdateTrackGroup(runningTime, delta);
			if (state == CutsceneState.Playing && runningTime >= duration) Finish();
		}

		void Update()
		{
			if (state == CutsceneState.Playing) UpdateCutscene(Time.deltaTime * playbackSpeed);
		}

		public void UpdateCutscene(float deltaTime)
		{
			runningTime += deltaTime;
			if (runningTime > duration) runningTime = duration;
			foreach (TrackGroup group in GetTrackGroups()) group.UpdateTrackGroup(runningTime, deltaTime);
			if (state == CutsceneState.Playing && runningTime >= duration) Finish();
		}

		void Finish()
		{
			if (isLooping)
			{
				foreach (TrackGroup group in GetTrackGroups()) group.Stop();
				runningTime = 0f;
				return;
			}
			state = CutsceneState.Inactive;
			foreach (TrackGroup group in GetTrackGroups()) group.Stop();
			Revert();
			runningTime = 0f;
			initialized = false;
			if (CutsceneFinished != null) CutsceneFinished(this, new CutsceneEventArgs());
		}

		void Revert()
		{
			for (int i = revertCache.Count - 1; i >= 0; i--) revertCache[i].Revert();
			revertCache.Clear();
		}
	}

	public class CutsceneEventArgs : EventArgs
	{
	}

	public class ShotEventArgs : EventArgs
	{
		public CinemaShot shot;

		public ShotEventArgs(CinemaShot shot) { this.shot = shot; }
	}

	// What a revertable item saw before the cutscene changed it: the member (a method taking one value, a property
	// or a field) of the object, and the value to give it back.
	public class RevertInfo
	{
		readonly MonoBehaviour monoBehaviour;
		readonly object instance;
		readonly string memberName;
		readonly object value;

		public RevertInfo(MonoBehaviour monoBehaviour, object obj, string memberName, object value)
		{
			this.monoBehaviour = monoBehaviour;
			this.instance = obj;
			this.memberName = memberName;
			this.value = value;
		}

		public MonoBehaviour MonoBehaviour { get { return monoBehaviour; } }

		public void Revert()
		{
			if (instance == null) return;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			Type type = instance.GetType();
			foreach (MethodInfo m in type.GetMethods(flags))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (m.Name == memberName && ps.Length == 1 && (value == null || ps[0].ParameterType.IsInstanceOfType(value)))
				{
					m.Invoke(instance, new object[] { value });
					return;
				}
			}
			PropertyInfo p = type.GetProperty(memberName, flags);
			if (p != null && p.CanWrite) { p.SetValue(instance, value, null); return; }
			FieldInfo f = type.GetField(memberName, flags);
			if (f != null) f.SetValue(instance, value);
		}
	}
}
