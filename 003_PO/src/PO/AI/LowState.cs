/*
 * Base for low states, the per-action steps that a high state switches between. The owner must
 * call _setChangeCallback and _setProperty before update or enter, since subclasses use both
 * without null checks.
 */
using System;
namespace PO.AI
{
	public abstract class LowState
	{
		public enum Type
		{
			None,
			Idle,
			Move,
			Attack,
			HMove,
			HDash,
			HAttack,
			HSpecialMove,
			Animation,
			Deactive
		}
		/// <summary>
		/// Subclasses call this to request a switch to another low state; the bool is passed
		/// through unchanged.
		/// </summary>
		protected Action<LowState.Type, bool> _change_state;
		public LowState.Type ThisType
		{
			get;
			private set;
		}
		public Property Property
		{
			get;
			protected set;
		}
		public LowState(LowState.Type this_type)
		{
			this.ThisType = this_type;
		}
		internal void _setChangeCallback(Action<LowState.Type, bool> callback)
		{
			this._change_state = callback;
		}
		internal void _setProperty(Property property)
		{
			this.Property = property;
		}
		public abstract void update(float elapsed_time);
		public abstract void enter(LowState.Type prev_state);
		public abstract void leave();
	}
}
