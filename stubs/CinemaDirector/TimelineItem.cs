// Stand-in for the Cinema Director plug-in's timeline items: TimelineItem, TimelineAction, CinemaGlobalEvent,
// CinemaActorEvent, CinemaGlobalAction, CinemaActorAction and CinemaShot. An event fires once at its fire time;
// an action is triggered at its fire time, updated while it lasts and ended at fire time + duration. Actor items
// act on the actors of their track group (ActorTrackGroup.Actor, MultiActorTrackGroup.Actors).
using System.Collections.Generic;
using UnityEngine;

namespace CinemaDirector
{
	public abstract class TimelineItem : MonoBehaviour
	{
		[SerializeField] protected float firetime = 0f;

		public float Firetime { get { return firetime; } set { firetime = value; } }

		public Cutscene Cutscene { get { return GetComponentInParent<Cutscene>(); } }

		public TimelineTrack TimelineTrack { get { return transform.parent != null ? transform.parent.GetComponent<TimelineTrack>() : null; } }

		public virtual void Initialize() { }
		public virtual void Stop() { }
		public virtual void SetDefaults() { }
		public virtual void SetDefaults(Object pairedItem) { }

		internal virtual void Fire() { }
		internal virtual void StopItem() { Stop(); }

		protected List<Transform> Actors()
		{
			List<Transform> actors = new List<Transform>();
			TimelineTrack track = TimelineTrack;
			TrackGroup group = track != null ? track.TrackGroup : null;
			if (group is ActorTrackGroup single)
			{
				if (single.Actor != null) actors.Add(single.Actor);
			}
			else if (group is MultiActorTrackGroup multi && multi.Actors != null)
			{
				foreach (Transform t in multi.Actors) if (t != null) actors.Add(t);
			}
			return actors;
		}
	}

	public abstract class TimelineAction : TimelineItem
	{
		[SerializeField] protected float duration = 0f;

		public float Duration { get { return duration; } set { duration = value; } }
		public float EndTime { get { return firetime + duration; } }

		internal virtual void Begin() { }
		internal virtual void Advance(float runningTime, float deltaTime) { }
		internal virtual void Finish() { }
	}

	public abstract class CinemaGlobalEvent : TimelineItem
	{
		public virtual void Trigger() { }
		public virtual void Reverse() { }

		internal override void Fire() { Trigger(); }
	}

	public abstract class CinemaActorEvent : TimelineItem
	{
		public ActorTrackGroup ActorTrackGroup
		{
			get
			{
				TimelineTrack track = TimelineTrack;
				return track != null ? track.TrackGroup as ActorTrackGroup : null;
			}
		}

		public virtual void Trigger(GameObject actor) { }
		public virtual void Reverse(GameObject actor) { }
		public virtual void Initialize(GameObject actor) { }
		public virtual void Stop(GameObject actor) { }

		public List<Transform> GetActors() { return Actors(); }

		internal override void Fire()
		{
			foreach (Transform actor in GetActors()) Trigger(actor.gameObject);
		}

		internal override void StopItem()
		{
			Stop();
			foreach (Transform actor in GetActors()) Stop(actor.gameObject);
		}
	}

	public abstract class CinemaGlobalAction : TimelineAction
	{
		public virtual void Trigger() { }
		public virtual void UpdateTime(float time, float deltaTime) { }
		public virtual void End() { }
		public virtual void ReverseTrigger() { }
		public virtual void ReverseEnd() { }
		public virtual void SetTime(float time, float deltaTime) { }
		public virtual void Pause() { }
		public virtual void Resume() { }

		internal override void Begin() { Trigger(); }
		internal override void Advance(float runningTime, float deltaTime) { UpdateTime(runningTime, deltaTime); }
		internal override void Finish() { End(); }
	}

	public abstract class CinemaActorAction : TimelineAction
	{
		public virtual void Trigger(GameObject actor) { }
		public virtual void UpdateTime(GameObject actor, float runningTime, float deltaTime) { }
		public virtual void End(GameObject actor) { }
		public virtual void ReverseTrigger(GameObject actor) { }
		public virtual void ReverseEnd(GameObject actor) { }
		public virtual void SetTime(GameObject actor, float time, float deltaTime) { }
		public virtual void Stop(GameObject actor) { }

		public List<Transform> GetActors() { return Actors(); }

		internal override void Begin() { foreach (Transform a in GetActors()) Trigger(a.gameObject); }
		internal override void Advance(float runningTime, float deltaTime) { foreach (Transform a in GetActors()) UpdateTime(a.gameObject, runningTime, deltaTime); }
		internal override void Finish() { foreach (Transform a in GetActors()) End(a.gameObject); }

		internal override void StopItem()
		{
			Stop();
			foreach (Transform actor in GetActors()) Stop(actor.gameObject);
		}
	}

	// A camera shot: its camera is switched on for the length of the shot.
	public class CinemaShot : CinemaGlobalAction
	{
		public Camera shotCamera;

		public override void Trigger() { if (shotCamera != null) shotCamera.enabled = true; }
		public override void End() { if (shotCamera != null) shotCamera.enabled = false; }
	}
}
