/*
 * Drives a hero's automatic combat in deathmatch play with a four-state machine: corpse, nothing,
 * patrol and engage, each high state holding the low states registered under it. Each update first
 * lets the base class apply any reserved state change. It then walks a fixed chain of checks:
 * death, hero control, manual input and its delay, research, virtual-pad and battle-screen status,
 * and the enable flag. The first check that matches parks the machine and returns, and only when
 * all pass does _CheckToPatrol pick the next state. Taunt messages lock the target and force
 * Engage, and controller messages apply the same pad rules as update at once, sharing its
 * edge-tracking flags.
 */
using PO.UI;
using System;

namespace PO.Auto
{
	public sealed class DeathMatch : Object
	{
		// 현재 가상패드로 조종중인지 판단
		private bool _usingBattleCtrl;
		// 현재 가상패드는 사용중인지 체크
		private bool _usingJoypad;
		/// <summary>
		/// True between a handled StartTaunt and the matching FinishTaunt, so a finish without a
		/// start does nothing.
		/// </summary>
		private bool _isTaunted;

		public DeathMatch( Property property ) : base( property ){ }

		/// <summary>
		/// _PushHighState registers each state by type, so each type may appear only once, and
		/// _AddLowState must sit between a push and its pop because it adds to the last pushed
		/// state. The forced Patrol is only reserved here and is entered on the first update.
		/// </summary>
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
				// changeState only reserves the change, which is applied at the start of the next
				// update, and a request for the type already current is ignored, so repeating it
				// every frame is harmless.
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
				// Restarts the 0.6-second delay on each frame the battle controller is manual, so
				// auto play resumes only 0.6 seconds after the last such frame.
				_SetManualInputDelay();
				return;
			}
			// Still counting down after manual input: releasing control at time zero keeps the
			// hero idle until the base update has subtracted 0.6 seconds of elapsed time.
			if( _IsManualInputDelay() ) {
				// 딜레이도 넣어줌
				changeState( HighState.Type.Nothing, false );
				return;
			}
			if( owner.getStateType() == UnitState.Type.Research || Singleton<HeroController>.Instance.PrepareResearching ) {
				changeState( HighState.Type.Nothing, false );
				return;
			}

			// 가상패드 수동조작 스위치가 켜진 경우 Battle 상태를 체크하여 Disable
			if( SingletonMB<World>.Instance.AutoPlayManager.IsActiveBattleButton == true ) {
				// Only transitions act here: switching to the pad disables auto play once, and
				// switching back re-enables it; holding the pad does nothing further.
				var isUsingJoypad = ( Singleton<HeroController>.Instance.GetMoveController() == HeroController.Controller.Manual );
				if( _usingJoypad != isUsingJoypad ) {
					_usingJoypad = isUsingJoypad;
					if( isUsingJoypad ) {
						Disable();
					} else {
						Enable();
					}
				}

				var isBattleState = ( SingletonMB<World>.Instance.getMainUI().WigMainController.CurrentState() == WigMainController.State.Battle );
				if( _usingBattleCtrl != isBattleState ) {
					_usingBattleCtrl = isBattleState;
					// Entering Battle re-enables auto play even if the pad had disabled it;
					// leaving Battle is handled below.
					if( isBattleState ) {
						Enable();
					}
				}

				// 배틀상태가 아니면 pending
				if( isBattleState == false ) {
					// Checked against the current type so that Disable runs once when the screen
					// leaves Battle rather than on every frame.
					if( _current_high_state.ThisType != HighState.Type.Nothing ) {
						Disable();
						changeState( HighState.Type.Nothing, false );
					}
					return;
				}
			}

			// Disable 상태라면 중단
			if( _property.IsEnabled == false ) {
				changeState( HighState.Type.Nothing, false );
				return;
			}

			// Reached only when every check above passes.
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
				Singleton<HeroController>.Instance.stop();
			}
		}

		// 메시지 통신
		public override void message( Message msg_data ) {
			switch( msg_data.ThisType ) {
			case Message.Type.StartTaunt:
				_StartTaunt( msg_data as Message_StartTaunt );
				break;
			case Message.Type.FinishTaunt:
				_FinishTaunt( msg_data as Message_FinishTaunt );
				break;
			case Message.Type.ChangeController:
				_ChangeController( msg_data as Message_ChangeController );
				break;
			}
		}

		private void _StartTaunt( Message_StartTaunt msg ) {
			if( IsEnabled() == false ) {
				return;
			}
			if( Ref.check( msg.Target ) ) {
				// Restricts skills to normal ones while taunted and drops any earlier taunt lock
				// so the new target can be set. It then locks that target so other targeting
				// cannot replace it. Engage is forced so it is re-entered even if the hero is
				// already engaging.
				_property.SetSkillTypeFlag( Property.SkillTypeFlag.SKILL_NORMAL );
				_property.UnlockTargetUnit( Property.TargetLockType.Taunt );
				_property.SetTargetUnit( msg.Target, true );
				_property.LockTargetUnit( Property.TargetLockType.Taunt );
				changeState( HighState.Type.Engage, true );
				_isTaunted = true;
			}
		}

		private void _FinishTaunt( Message_FinishTaunt msg ) {
			// A finish that arrives while disabled returns here and leaves _isTaunted set, so a
			// later finish still clears the taunt.
			if( IsEnabled() == false ) {
				return;
			}
			if( _isTaunted == false ) {
				return;
			}

			// Restores every skill type and clears the target, so the next update's _CheckToPatrol
			// falls back to Patrol.
			_property.SetSkillTypeFlag( Property.SkillTypeFlag.ALL );
			_property.UnlockTargetUnit( Property.TargetLockType.Taunt );
			_property.SetTargetUnit( null, false );
			_isTaunted = false;
		}

		private void _ChangeController( Message_ChangeController controllerState ) {
			// Same rules as update, but keyed on the message's controller, so the response comes
			// when the message arrives instead of at the next poll; unlike update, it does not
			// return early when the screen is not in Battle.
			var onCtrl = controllerState.Controller;
			if( onCtrl == HeroController.Controller.Manual ) {
				changeState( HighState.Type.Nothing, false );
				_SetManualInputDelay();
			}

			// 가상패드 수동조작 스위치가 켜진 경우 Battle 상태를 체크하여 Disable
			if( SingletonMB<World>.Instance.AutoPlayManager.IsActiveBattleButton == true ) {
				var isUsingJoypad = ( onCtrl == HeroController.Controller.Manual );
				if( _usingJoypad != isUsingJoypad ) {
					_usingJoypad = isUsingJoypad;
					if( isUsingJoypad ) {
						Disable();
					} else {
						Enable();
					}
				}

				var isBattleState = ( SingletonMB<World>.Instance.getMainUI().WigMainController.CurrentState() == WigMainController.State.Battle );
				if( _usingBattleCtrl != isBattleState ) {
					_usingBattleCtrl = isBattleState;
					if( isBattleState ) {
						Enable();
					}
				}

				// 배틀상태가 아니면 pending
				if( isBattleState == false ) {
					if( _current_high_state.ThisType != HighState.Type.Nothing ) {
						Disable();
						changeState( HighState.Type.Nothing, false );
					}
				}
			}
		}
	}
}
