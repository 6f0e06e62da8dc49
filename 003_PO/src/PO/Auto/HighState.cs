using System.Collections.Generic;

namespace PO.Auto
{
	//=======================================
	// 상위 ( State )
	public abstract class HighState
	{
		public enum Type
		{
			None = -1,
			Nothing,        // 대기
			Patrol,         // 정찰
			Navigation,     // 매복(길찾기)
			Engage,         // 교전
			Interaction,    // NPC 상호작용
			Corpse          // 죽음
		}

		protected Property _property;                               // 참조
		protected System.Action<Type, bool> _change_high_state;		// 상위상태 전이 callback
		/// <summary>
		/// LowState.Type.None means no transition is pending.
		/// </summary>
		protected LowState.Type _reserved_low_state_type;			// 예약중인 하위상태 전의 type
		protected LowState _current_low_state;						// 하위상태

		private Dictionary<LowState.Type, LowState> _low_state_table =
			new Dictionary<LowState.Type, LowState>(PO.Comparer.AutoLowStateTypeComparer.Instance);

		public HighState(Type this_type) { ThisType = this_type; }

		// interface
		public Type ThisType { get; private set; }
		public virtual void update(float elapsed_time) { _updateAndChangeLowState(elapsed_time); }
		public abstract void enter(Type prevType);
		public abstract void leave();

		// 하위상태 state 변경 예약
		public void changeLowState(LowState.Type type, bool force)
		{
			// 강제가 아니면 동일한 상태에 대하여 변경 예약 금지
			if (!force)
			{
				// 현재 하위 state가 할당된 상태라면...
				if (_current_low_state != null)
				{
					if (_current_low_state.ThisType == type)
						return;
				}
			}

			_reserved_low_state_type = type;
		}

		// 현재 상태 사용
		public LowState currentLowState() { return _current_low_state; }

		//=======================================
		// 내부 접근
		internal void _addLowState(LowState state)
		{
			// 전이 callback 연결
			state._setChangeCallback(changeLowState);

			state._setProperty(_property);

			// Dictionary.Add throws on a duplicate type, so each low state type may be added only
			// once per high state.
			_low_state_table.Add(state.ThisType, state);
		}

		// callback 설정
		internal void _setChangeStateCallback(System.Action<Type, bool> callback) { _change_high_state = callback; }

		// property reference assign
		internal void _setProperty(Property property) { _property = property; }

		// 하위 상태 state 대기 예약 탐색/갱신/전이
		internal void _updateAndChangeLowState(float elapsed_time)
		{
			// 하위상태 전이예약 검색
			if (_reserved_low_state_type != LowState.Type.None)
			{
				LowState.Type prev_type = LowState.Type.None;
				if (_current_low_state != null)
				{
					prev_type = _current_low_state.ThisType;
					// The old state is left even if the reserved type has no table entry; it then
					// stays current and keeps updating after its leave.
					_current_low_state.leave();
				}

				LowState low_state = null;
				_low_state_table.TryGetValue(_reserved_low_state_type, out low_state);
				if (_low_state_table.TryGetValue(_reserved_low_state_type, out low_state))
				{
					low_state.enter(prev_type);
					_current_low_state = low_state;
				}

				_reserved_low_state_type = LowState.Type.None;
			}

			if (_current_low_state != null)
			{
				// Runs in the same frame as the enter, so a new state gets enter then update right
				// away.
				_current_low_state.update(elapsed_time);
			}
		}
	}
}
