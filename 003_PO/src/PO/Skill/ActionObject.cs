/*
 * Defines the shape of a runtime skill step. A caller reads Time, IsStarted and IsFinished, calls
 * start with the resolved Positions and Targets, calls update on later frames, and calls
 * finishProc to end the step. The subclasses here undo side effects only when force is true.
 * ActionObject<T> stores the typed data and turns the start time from milliseconds into seconds.
 */
using System;

using PO.Network;
using Shared;

namespace PO.Skill
{
	public interface IActionObject
	{	float Time { get; }
		bool IsStarted { get; }
		bool IsFinished { get; }
		Shared.SkillActionType Type { get; }
		void update(float elapsed_time);
		void start(SequenceObject sequence_object, Positions position_data, Targets target_data);
		void finishProc(bool force);
	}

	public abstract class ActionObject<T> :IActionObject where T :ActionData
	{	protected T _data;
		public float Time { get; protected set; }
		public bool IsStarted { get; protected set; }
		public bool IsFinished { get; protected set; }
		public Shared.SkillActionType Type { get; protected set; }

		protected UnitRef _actor_unit = UnitRef.Null;
		public ActionObject(UnitRef actor_unit, ActionData data) {
			_actor_unit = actor_unit;
			// The cast throws InvalidCastException when an action class is paired with the wrong
			// data subclass.
			_data = (T)data;
			this.Type = (SkillActionType)_data.ActionType;
			this.Time = (float)_data.Time/1000.0f;
			this.IsStarted = false;
			this.IsFinished = false;
		}

		public abstract void update(float elapsed_time);
		public abstract void start(SequenceObject sequence_object, Positions position_data, Targets target_data);
		public abstract void finishProc(bool force);
	}
}
