// Stand-in for the Cinema Director plug-in's TrackGroup and TimelineTrack: a track group holds tracks (its
// children), a track holds timeline items (its children) and runs each of them when the running time reaches it.
using System.Collections.Generic;
using UnityEngine;

namespace CinemaDirector
{
	public abstract class TrackGroup : MonoBehaviour
	{
		[SerializeField] int ordinal = -1;

		public int Ordinal { get { return ordinal; } set { ordinal = value; } }

		public Cutscene Cutscene { get { return GetComponentInParent<Cutscene>(); } }

		public TimelineTrack[] GetTracks() { return GetComponentsInChildren<TimelineTrack>(); }

		public virtual void Initialize()
		{
			foreach (TimelineTrack track in GetTracks()) track.Initialize();
		}

		public virtual void UpdateTrackGroup(float time, float deltaTime)
		{
			foreach (TimelineTrack track in GetTracks()) track.UpdateTrack(time, deltaTime);
		}

		public virtual void Stop()
		{
			foreach (TimelineTrack track in GetTracks()) track.Stop();
		}
	}

	public class TimelineTrack : MonoBehaviour
	{
		float elapsed = -1f;
		readonly HashSet<TimelineItem> started = new HashSet<TimelineItem>();
		readonly HashSet<TimelineItem> ended = new HashSet<TimelineItem>();

		public TrackGroup TrackGroup { get { return transform.parent != null ? transform.parent.GetComponentInParent<TrackGroup>() : null; } }

		public Cutscene Cutscene { get { return GetComponentInParent<Cutscene>(); } }

		public TimelineItem[] GetTimelineItems()
		{
			List<TimelineItem> items = new List<TimelineItem>();
			for (int i = 0; i < transform.childCount; i++)
			{
				TimelineItem item = transform.GetChild(i).GetComponent<TimelineItem>();
				if (item != null) items.Add(item);
			}
			items.Sort((a, b) => a.Firetime.CompareTo(b.Firetime));
			return items.ToArray();
		}

		public virtual void Initialize()
		{
			elapsed = -1f;
			started.Clear();
			ended.Clear();
			foreach (TimelineItem item in GetTimelineItems()) item.Initialize();
		}

		// Runs what lies between the last time and this one: events whose fire time was reached, actions that
		// started (Trigger), are under way (UpdateTime, with the time since their start) or ended (End).
		public virtual void UpdateTrack(float runningTime, float deltaTime)
		{
			float before = elapsed;
			elapsed = runningTime;
			foreach (TimelineItem item in GetTimelineItems())
			{
				TimelineAction action = item as TimelineAction;
				if (action == null)
				{
					if (!started.Contains(item) && runningTime >= item.Firetime && before < item.Firetime)
					{
						started.Add(item);
						item.Fire();
					}
					continue;
				}
				if (runningTime < action.Firetime) continue;
				if (started.Add(action)) action.Begin();
				if (ended.Contains(action)) continue;
				if (runningTime < action.EndTime) action.Advance(runningTime - action.Firetime, deltaTime);
				else
				{
					ended.Add(action);
					action.Finish();
				}
			}
		}

		public virtual void Stop()
		{
			foreach (TimelineItem item in GetTimelineItems()) item.StopItem();
			elapsed = -1f;
			started.Clear();
			ended.Clear();
		}
	}
}
