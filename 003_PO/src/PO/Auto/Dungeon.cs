using PO.UI;
using PParam3;

namespace PO.Auto
{
	/// <summary>
	/// Auto-play inside dungeons; also redirects patrol start toward activated waypoint zones and
	/// hands interaction NPC touches to a separate mode.
	/// </summary>
	public sealed class Dungeon : Object
	{
		// 현재 조이스틱으로 조종중인지 판단
		private bool	_usingJoypad;
		// 이벤트 체크 타이머 (던전에 이벤트 존이 있는 경우 해당 존 진입을 체크)
		private float	_checkEventData_Timer = 0.0f;

		public Dungeon( Property property ) : base( property ){ }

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

			// Unit을 잃어 버렸으면 Dispatch
			if( Ref.check( _property.Owner ) == false ) {
				return;
			}

			var owner = _property.Owner.get();

			// 죽음체크
			if( owner.isCorpse() ) {
				changeState( HighState.Type.Corpse, false );
				return;
			}

			// 영웅조작 불가능 상태
			if( Singleton<HeroController>.Instance.isEnabled() == false ) {
				changeState( HighState.Type.Nothing, false );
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
			if( owner.getStateType() == UnitState.Type.Research || Singleton<HeroController>.Instance.PrepareResearching ) {
				changeState( HighState.Type.Nothing, false );
				return;
			}

			// 이벤트 체크 타이머
			_checkEventData_Timer -= elapsed_time;
			// Waypoint zones are rescanned at most once per second; Enable resets the timer to
			// zero so the first scan happens on the next update.
			if ( _checkEventData_Timer < 0 ) {
				// 1초 마다 이벤트 체크한다
				_checkEventData_Timer = 1.0f;
				_CheckWaypoint();
			}

			// 가상패드 수동조작 스위치가 켜진 경우 가상패드 체크 이후 Disable
			if( SingletonMB<World>.Instance.AutoPlayManager.IsActiveBattleButton == true ||
				SingletonMB<World>.Instance.AutoPlayManager.IsEnableDungeonBattle == true ) {
				var isUsingJoypad = ( Singleton<HeroController>.Instance.GetMoveController() == HeroController.Controller.Manual );
				if( _usingJoypad != isUsingJoypad ) {
					_usingJoypad = isUsingJoypad;
					if( isUsingJoypad ) {
						// With dungeon battle on, joypad use turns that mode off through the
						// manager instead of only disabling this object.
						if( SingletonMB<World>.Instance.AutoPlayManager.IsEnableDungeonBattle == true ) { 
							SingletonMB<World>.Instance.AutoPlayManager.DisableDungeonBattle();
						}
						else {
							Disable();
						}
					} else {
						Enable();
					}
				}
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
				// Enable 되면 던전 이벤트 체크 타이머를 초기화 한다
				_checkEventData_Timer = 0.0f;
			}
		}
		public override void Disable() {
			if( _property.IsEnabled ) {
				_property.SetEnable( false );
				// 상태를 바꾼다.
				changeState( HighState.Type.Nothing, false );
				Singleton<HeroController>.Instance.stop();
			}
		}

		private void _CheckWaypoint() {
			// 트리거되어 있는 던전 길찾기 활성화 존찾기.
			if( SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.MultiRaid ) {
				// Multi-raid has no waypoint zones to follow, so patrol restarts from wherever the
				// hero stands.
				_property.SetStartPos( _property.Owner.get().getPosition() );
				return;
			}

			// 던전의 길찾기 데이터가 activated 되어있을 경우 해당 길찾기 지점으로 이동한다. 
			var areas = Singleton<AreaManager>.Instance.getAreas<Area_TriggerDungeonWaypoint>();
			// When several zones are active, the last one in the list wins.
			for( int i = 0; i < areas.Count; ++i ) {
				Area_TriggerDungeonWaypoint area = areas[i];
				if( area.isActivated() ) {
					_property.SetStartPos( area.getPosition() );
				}
			}
		}

		// 메시지 통신
		public override void message( Message msg_data ) {
			switch( msg_data.ThisType ) {
			case Message.Type.TouchTarget:
				_TouchTarget( msg_data as Message_TouchTarget );
				break;
			case Message.Type.ChangeController:
				_ChangeController( msg_data as Message_ChangeController );
				break;
			}
		}
		private void _TouchTarget( Message_TouchTarget msg ) {
			// Enable 상태가 아니라면
			if( IsEnabled() == false ) {
				// 비워주면 된다.
				if( Ref.check( msg.Target ) == false ) {
					_property.SetTargetUnit( null, false );
				}
				return;
			}

			// 유닛을 잃어버림
			if( Ref.check( msg.Target ) == false ) {
				_property.SetTargetUnit( null, false );
				changeState( HighState.Type.Patrol, true );
				return;
			}

			// The do/while(false) lets the same-target case break out to the end without acting.
			do {
				// 강제던전. 강제로 타겟을 터치하면 타겟을 공격하러 간다.
				if( Ref.check( _property.TargetUnit ) && _property.TargetUnit.Equals( msg.Target ) ) {
					break;
				}
				// Only monsters and heroes can be attacked; an interaction NPC instead switches
				// the manager to NPC-touch mode.
				if( msg.Target.Is<Monster>() == false && msg.Target.Is<Hero>() == false ) {
					// 몬스터 아니면 패스
					if( msg.Target.Is<Npc>() && msg.Target.asNpc().get().IsInteractionNpc() ) {
						// 가상패드 정보를 얻기위해 배틀을 disable 시킨다. 배틀이 disable 될경우 다시 Dungeon 모드로 돌아가도록 한다!
						SingletonMB<World>.Instance.AutoPlayManager.DisableBattle();
						// NPC 타겟팅은 Esc 버튼으로도 원래 던전주행모드로 돌아 갈 수 있게 통합
						SingletonMB<World>.Instance.AutoPlayManager.EnableTouchNpc( msg.Target );
					}
					return;
				}

				// 적인가
				if( Target.checkRelation( _property.Owner, msg.Target ) == PParamData_One.FactionRelationType.FRT_Enemy ) {
					// 이미 접근중인 이동 패턴을 일단 강제 중지 시킨다.
					if( Singleton<HeroController>.Instance.IsMoveOrNormalApproach() ) {
						// An approach already in progress would keep heading to the old target, so
						// it is stopped before retargeting.
						Singleton<HeroController>.Instance.ForceStop();
					}
					_property.SetTargetUnit( msg.Target, msg.ForceTarget );
					// 비전투 무반응 상태로 변경
					changeState( HighState.Type.Nothing, false );
					return;
				}

				// 적이 아니면 알린다.
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage( 308947 );
				return;
			} while( false );
		}

		private void _ChangeController( Message_ChangeController controllerState ) {
			var onCtrl = controllerState.Controller;
			if( onCtrl == HeroController.Controller.Manual ) {
				changeState( HighState.Type.Nothing, false );
				_SetManualInputDelay();
			}
			// 가상패드 수동조작 스위치가 켜진 경우 가상패드 체크 이후 Disable
			if( SingletonMB<World>.Instance.AutoPlayManager.IsActiveBattleButton == true ||
				SingletonMB<World>.Instance.AutoPlayManager.IsEnableDungeonBattle == true ) {
				var isUsingJoypad = ( onCtrl == HeroController.Controller.Manual );
				if( _usingJoypad != isUsingJoypad ) {
					_usingJoypad = isUsingJoypad;
					if( isUsingJoypad ) {
						if( SingletonMB<World>.Instance.AutoPlayManager.IsEnableDungeonBattle == true ) {
							SingletonMB<World>.Instance.AutoPlayManager.DisableDungeonBattle();
						}
						else {
							Disable();
						}
					} else {
						Enable();
					}
				}
			}
		}
	}
}
