/*
 * Moves a hero along an automatic path to a destination point using a three-state machine: corpse,
 * nothing and navigation. Each update applies any reserved state change in the base class. It ends
 * the whole mode through AutoPlayManager when the owner is gone or the player first takes the pad.
 * Otherwise it parks in Nothing for manual battle input and its delay, death, disable, hero lock,
 * skill casting or research. When a destination was given at construction, it keeps requesting
 * Navigation.
 */
using PO.UI;

namespace PO.Auto
{
	public sealed class NavigationMove : Object
	{
		// 현재 조이스틱으로 조종중인지 판단
		private bool	_usingJoypad;
		/// <summary>
		/// Fixed at construction from whether a destination point was supplied; nothing else in the
		/// class changes it.
		/// </summary>
		private bool	_needPathFinding;

		public NavigationMove( Property property ) : base( property ) {
			_property = property;
			// Runs after the base constructor has already called _setup, so _setup cannot read
			// this flag.
			_needPathFinding = ( _property.NavPointInfo != null );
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
			{ // 길찾기 이동
				_PushHighState( new HighState_Navigation() );
				_AddLowState( new LowState_Idle() );
				_AddLowState( new LowState_Move() );
				_PopHighState();
			}

			// default
			changeState( HighState.Type.Navigation, true );
		}

		// 메시지 통신
		public override void message( Message msg_data ) {
			switch( msg_data.ThisType ) {
			case Message.Type.ChangeController:
				_ChangeController( msg_data as Message_ChangeController );
				break;
			}
		}

		public override void update( float elapsed_time ) {
			// Fsm 갱신
			base.update( elapsed_time );

			// Unit을 잃어 버렸으면 Dispatch
			if( Ref.check( _property.Owner ) == false ) {
				SingletonMB<World>.Instance.AutoPlayManager.DisableNavMove( false );
				return;
			}

			// Controller가 수동이면 중단
			if( Singleton<HeroController>.Instance.GetBattleController() == HeroController.Controller.Manual ) {
				changeState( HighState.Type.Nothing, false );
				_SetManualInputDelay();
				return;
			}

			if( _IsManualInputDelay() ) {
				// 딜레이도 넣어줌
				changeState( HighState.Type.Nothing, false );
				return;
			}

			// 조이스틱 시도시 정지시킨다.
			if( _CheckingStartJoypad() ) {
				SingletonMB<World>.Instance.AutoPlayManager.DisableNavMove( false );
				return;
			}

			var owner = _property.Owner.get();

			// 죽음체크
			if( owner.isCorpse() ) {
				changeState( HighState.Type.Corpse, false );
				return;
			}

			// Enable 상태가 아니라면 Pending
			if( _property.IsEnabled == false ) {
				changeState( HighState.Type.Nothing, false );
				return;
			}

			// 영웅조작 불가능 상태
			if( Singleton<HeroController>.Instance.isEnabled() == false ) {
				changeState( HighState.Type.Nothing, false );
				return;
			}

			// 스킬시전중이라면
			if( owner.getStateType() == UnitState.Type.Skill ) {
				changeState( HighState.Type.Nothing, false );
				return;
			}		
			// 채집이나 열쇠 따는 상황이면 정지시킨다.
			if( owner.getStateType() == UnitState.Type.Research || Singleton<HeroController>.Instance.PrepareResearching ) {
				changeState( HighState.Type.Nothing, false );
				return;
			}

			// 포인트까지 가기위한 자동경로 찾기 요청이 있는 경우 자동 경로 찾기 상태로 진입한다.
			if( _needPathFinding ) {
				// Requested again every frame; changeState ignores the request while Navigation is
				// already current.
				changeState( HighState.Type.Navigation, false );
				return;
			}
		}

		public override void Enable() {
			if( _property.IsEnabled == false ) {
				_property.SetEnable( true );
			}
		}

		public override void Disable() {
			if( _property.IsEnabled ) {
				_property.SetEnable( false );
				// Unlike the other modes, this also calls ClearDestination before parking in
				// Nothing.
				_property.ClearDestination();
				// 상태를 바꾼다.
				changeState( HighState.Type.Nothing, false );
				Singleton<HeroController>.Instance.stop();
			}
		}

		/// <summary>
		/// Records the move controller's state and reports true only on a switch into manual; a
		/// return to automatic just updates the record.
		/// </summary>
		private bool _CheckingStartJoypad() {
			var isUsingJoypad = ( Singleton<HeroController>.Instance.GetMoveController() == HeroController.Controller.Manual );
			if( _usingJoypad != isUsingJoypad ) {
				_usingJoypad = isUsingJoypad;
				if( isUsingJoypad ) {
					return true;
				}
			}
			return false;
		}

		private void _ChangeController( Message_ChangeController controllerState ) {
			var onCtrl = controllerState.Controller;
			if( onCtrl == HeroController.Controller.Manual ) {
				changeState( HighState.Type.Nothing, false );
				_SetManualInputDelay();
			}

			// 조이스틱 조작시 길찾기 이동을 종료한다.
			var isUsingJoypad = ( onCtrl == HeroController.Controller.Manual );
			// Shares _usingJoypad with _CheckingStartJoypad, so whichever sees the switch first
			// ends the mode and the other then sees no change.
			if( _usingJoypad != isUsingJoypad ) {
				_usingJoypad = isUsingJoypad;
				if( isUsingJoypad ) {
					SingletonMB<World>.Instance.AutoPlayManager.DisableNavMove( false );
				}
			}
		}
	}
}
