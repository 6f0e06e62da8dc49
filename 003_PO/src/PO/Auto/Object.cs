using PParam3;
using System;
using System.Collections.Generic;

namespace PO.Auto
{
	// 상태 보유객체
	public abstract class Object
	{
		// 통신 객체
		protected Property				_property;
		// 현재 상태
		protected HighState				_current_high_state;
		// 변경 예정 상태
		protected HighState.Type		_reserved_high_state_type = HighState.Type.None;
		// 상태 테이블
		private Dictionary<HighState.Type, HighState>	_high_state_table = new Dictionary<HighState.Type, HighState>( Comparer.AutoHighStateTypeComparer.Instance );
		// 문맥상태 객체, 상태 등록용으로만 사용한다.
		private HighState	_pushed_high_state;
		// 에이젼트 매뉴얼 조작 입력 딜레이
		private float		_menualInputDealy;

		/// <summary>
		/// Runs _setup from the base constructor, so subclass field initializers have run but
		/// subclass constructor bodies have not; NavigationMove sets _needPathFinding after _setup.
		/// </summary>
		public Object( Property property ) {
			_property = property;
			_setup();
		}

		protected abstract void _setup();

		/// <summary>
		/// A requested state change is applied only here, at the start of the next update, never
		/// inside changeState itself.
		/// </summary>
		public virtual void update( float elapsed_time ) {
			// 변경해야 하는 상태가 있다.
			if( _reserved_high_state_type != HighState.Type.None ) {
				// 최초상태
				var previous_type = HighState.Type.None;
				if( _current_high_state != null ) {
					previous_type = _current_high_state.ThisType;
					// 상태 퇴장
					_current_high_state.leave();
				}
				// 다음상태 찾아서 진입한다.
				HighState next_high_state = null;
				// Only the second lookup's result is used.
				_high_state_table.TryGetValue( _reserved_high_state_type, out next_high_state );
				// An unregistered type leaves the current state in place after the old one has
				// already been left.
				if( _high_state_table.TryGetValue( _reserved_high_state_type, out next_high_state ) ) {
					next_high_state.enter( previous_type );
					_current_high_state = next_high_state;
				}
				_reserved_high_state_type = HighState.Type.None;
			}

			// 현재 상태 갱신
			_current_high_state.update( elapsed_time );

			// 매뉴얼 입력 딜레이
			if( _menualInputDealy > 0.0f ) {
				_menualInputDealy -= elapsed_time;
			}
		}
		public abstract void Enable();
		public abstract void Disable();

		// 무조건 상태변경은 내부구조상 막아뒀다.
		public void changeState( HighState.Type type, bool force = false ) {
			// Without force, asking for the current state is ignored; force re-runs leave and
			// enter on the same state.
			if( force == false && _current_high_state != null && _current_high_state.ThisType == type ) {
				return;
			}
			_reserved_high_state_type = type;
		}

		public virtual void message( Message msg_data ) { }

		/// ----------------------------------------------------------------------------------
		// 메시지 통신 객체에 High상태를 등록함.
		internal void _PushHighState( HighState high_state ) {
			_pushed_high_state = high_state;
			high_state._setChangeStateCallback( changeState );
			high_state._setProperty( _property );
			_high_state_table.Add( high_state.ThisType, high_state );
		}
		// 그리고 등록 최종
		internal void _PopHighState() {
			_pushed_high_state = null;
		}
		// High상태에 Low상태를 등록한다.
		internal void _AddLowState( LowState low_state ) {
			// Valid only between _PushHighState and _PopHighState; outside that pair the pushed
			// state is null.
			_pushed_high_state._addLowState( low_state );
		}

		// 외부 조정자를 대신함.
		public bool IsEnabled() {
			return _property.IsEnabled;
		}
		public Category GetCategory() {
			return _property.Category;
		}
		public SimpleQuestInfo GetSimpleQuestInfo() {
			return _property.SimpleQuestInfo;
		}
		public NavPointInfo GetDestNavPointInfo() {
			return _property.NavPointInfo;
		}
		public HighState.Type CurrentStateType() {
			return _current_high_state.ThisType;
		}
		public bool IsTargetLocked() {
			return _property.IsTargetUnitLocked;
		}
		/// <summary>
		/// Lost or dead targets send the machine to Patrol; a live target kept from Nothing is
		/// rechecked and dropped if beyond Config.TargetKeepDist, unless it carries the arena crown
		/// buff.
		/// </summary>
		protected void _CheckToPatrol() {
			// 타겟이 없으면 Patrol로 변경
			if( !Ref.check( _property.TargetUnit ) || _property.TargetUnit.get().isCorpse() ) {
				changeState( HighState.Type.Patrol, false );
				return;
			}

			// 타겟이 있는 경우응 'Nothing'에 머물러 있을 때만 Patrol상태로 변경
			if( CurrentStateType() == HighState.Type.Nothing ) {
				// 타겟 다시 체크
				_property.SetTargetUnit( _property.TargetUnit, false );
				// 기본 공격체크 거리 이탈 + 도발 기능을 사용하지 않으면 취소
				if( ( _property.TargetUnit.get().getPosition2D() - _property.Owner.get().getPosition2D() ).sqrMagnitude > Config.TargetKeepDist * Config.TargetKeepDist &&
					_property.TargetUnit.get().getBuffManager().HasBuff( PParamData_One._ID_Buff.BUFF_Arena_Crown ) == false ) {
					_property.SetTargetUnit( null, false );
				}

				changeState( HighState.Type.Patrol, false );
			}
		}

		protected void _SetManualInputDelay() {
			// 0.6 seconds, counted down in update by elapsed time.
			_menualInputDealy = 0.6f;
		}

		// 매뉴얼 입력이 딜레이 되어 있는지 여부
		protected bool _IsManualInputDelay() {
			return ( _menualInputDealy > 0.0f );
		}

		public enum TargetLockType : int
		{
			Taunt,
		}
	}
}
