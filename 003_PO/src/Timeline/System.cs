using System.Collections.Generic;
using UnityEngine;

namespace Timeline
{
	/// <summary>
	/// One animation's events: its name (the animation's), length in frames and the events in
	/// frame order.
	/// </summary>
	public class Track
	{
		public string Name { get; set; }
		public int FrameCount { get; set; }
		public List<Event> Events { get; private set; }

		public Track()
		{
			Events = new List<Event>();
		}

		public void addEvent(Event evt)
		{
			int index = Events.Count;
			while (index > 0 && Events[index - 1].Frame > evt.Frame)
				--index;
			Events.Insert(index, evt);
		}
	}

	/// <summary>
	/// Plays the tracks of one model: the track of the animation now playing advances with time at
	/// FRAME_RATE frames a second (scaled by the animator's speed) and hands each event it passes to
	/// the callback; a looping track starts over at its end. ExecuteTrack fires a whole track at once
	/// (the "Setup" track).
	/// </summary>
	public class System
	{
		public static readonly global::System.Version VERSION = new global::System.Version(1, 0);
		public const float FRAME_RATE = 30f;

		public int LastestHandle { get; set; }

		readonly Dictionary<string, Track> _tracks = new Dictionary<string, Track>();
		global::System.Action<Event> _callback;
		Animator _animator;

		Track _current;
		bool _loop;
		float _frame;
		int _nextEvent;

		public void addTrack(string name, Track track)
		{
			_tracks[name] = track;
		}

		public void initializeFromTrackData(Dictionary<string, Track> tracks, global::System.Action<Event> callback, Animator animator)
		{
			_tracks.Clear();
			if (tracks != null)
			{
				foreach (KeyValuePair<string, Track> pair in tracks)
					_tracks[pair.Key] = pair.Value;
			}
			_callback = callback;
			_animator = animator;
			_current = null;
		}

		public void ExecuteTrack(string name)
		{
			Track track;
			if (_tracks.TryGetValue(name, out track) == false)
				return;
			foreach (Event evt in track.Events)
				_fire(evt);
		}

		/// <summary>
		/// The animation changed: its track (if any) starts from frame 0.
		/// </summary>
		public void changedTrack(string name, bool loop = true)
		{
			Track track;
			_tracks.TryGetValue(name ?? string.Empty, out track);
			_current = track;
			_loop = loop;
			_frame = 0f;
			_nextEvent = 0;
			_advance(0f);
		}

		public void update()
		{
			if (_current == null)
				return;
			float speed = _animator != null ? _animator.speed : 1f;
			_advance(Time.deltaTime * FRAME_RATE * speed);
		}

		void _advance(float frames)
		{
			_frame += frames;
			while (_current != null)
			{
				List<Event> events = _current.Events;
				while (_nextEvent < events.Count && events[_nextEvent].Frame <= _frame)
					_fire(events[_nextEvent++]);

				if (_frame < _current.FrameCount || _current.FrameCount <= 0)
					return;
				if (_loop == false)
				{
					_current = null;
					return;
				}
				_frame -= _current.FrameCount;
				_nextEvent = 0;
			}
		}

		void _fire(Event evt)
		{
			if (_callback != null)
				_callback(evt);
		}
	}
}
