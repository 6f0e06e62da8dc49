/*
 * Base for the low-level auto-play states. Each has a fixed Type, and before use it receives the
 * shared Property and a state-change callback through internal setters. Subclasses implement
 * enter, update and leave.
 */
namespace PO.Auto
{
	using UnityEngine;


	public abstract class LowState
	{
		public enum Type
		{
			None,
			Idle,
			Move,
			Attack,
			Research,
			Talk,
			JobOpen,
		}
		public Type	ThisType { get; private set; }


		protected Property		_property;
		protected System.Action<LowState.Type, bool>	_change_state;


		public abstract void update( float elapsed_time );
		public abstract void enter( LowState.Type prev_state );
		public abstract void leave();


		public LowState( Type this_type ) { ThisType = this_type; }
		internal void _setChangeCallback( System.Action<LowState.Type, bool> callback ) { _change_state = callback; }
		internal void _setProperty( Property property ) { _property = property; }
	}
}
