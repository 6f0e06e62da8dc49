/*
 * Runs automatic combat for a secondary hero through a controller held in the property rather than
 * the shared hero controller. It registers corpse, nothing, patrol and engage states. Each update
 * ticks that controller once the owner is alive, falls back to Nothing when the controller or the
 * mode is disabled, and otherwise lets _CheckToPatrol choose the next state.
 */
using PO.UI;
using UnityEngine;

namespace PO.Auto
{
	public sealed class SubHero : Object
	{
		const float _PositionSettingInterval = 1.0f;
		private Vector3 diffToMove = Vector3.zero;

		public SubHero( Property property, HeroController destController ) : base( property ) {
		}

		protected override void _setup() {
			// Auto 기능을 변경하려면 여기를 수정하면 된다.
			{ // 시체
				_PushHighState( new HighState_Coprse() );
				_PopHighState();
			}
			{ // 무반응
				_PushHighState( new HighState_Nothing() );
				_AddLowState( new LowState_Idle() );
				_PopHighState();
			}
			{ // 순찰
				_PushHighState( new HighState_Patrol() );
				_AddLowState( new LowState_Idle() );
				_AddLowState( new LowState_Move() );
				_PopHighState();
			}
			{ // 공격
				_PushHighState( new HighState_Engage() );
				_AddLowState( new LowState_Idle() );
				_AddLowState( new LowState_Move() );
				_AddLowState( new LowState_Attack() );
				_PopHighState();
			}
			// default
			changeState( HighState.Type.Patrol, true );
		}
		
		public override void update( float elapsed_time ) {
			// Fsm 갱신
			base.update( elapsed_time );

			// Without a controller, nothing is checked or ticked; only the base state machine
			// runs.
			if( _property.Controller == null ) {
				return;
			}
			if( Ref.check( _property.Owner ) == false ) {
				return;
			}

			// 죽음체크
			if( _property.Owner.get().isCorpse() ) {
				changeState( HighState.Type.Corpse, false );
				return;
			}

			// The controller is ticked from here, after the death check, so a dead sub hero's
			// controller stops updating.
			_property.Controller.update( elapsed_time );
			
			if( _property.Controller.isEnabled() == false ) {
				changeState( HighState.Type.Nothing, false );
				return;
			}

			// Disable 상태라면 중단
			if( _property.IsEnabled == false ) {
				changeState( HighState.Type.Nothing, false );
				return;
			}

			_CheckToPatrol();
		}

		public override void Enable() {
			if( _property.IsEnabled == false ) {
				_property.SetEnable( true );
			}
		}

		public override void Disable() {
			if( _property.IsEnabled ) {
				_property.SetEnable( false );
				// 상태를 바꾼다.
				changeState( HighState.Type.Nothing, false );
				// Stops this hero's own controller, not the shared hero controller.
				_property.Controller.stop();
			}
		}

		// 메시지 통신
		public override void message( Message msg_data ) {
			// TouchTarget and every other message are ignored, so touches never retarget this
			// hero.
			switch( msg_data.ThisType ) {
			case Message.Type.TouchTarget:
				// 서브유닛 오토연동 문제때문에 자동 터치 비활성
				break;
			}
		}

		public HeroController GetController() {
			return _property.Controller;
		}
	}
}
