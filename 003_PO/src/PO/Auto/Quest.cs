using PParam3;
using PO.UI;
using UnityEngine;

namespace PO.Auto
{
	/// <summary>
	/// Quest guidance: navigates between maps and sections, then interacts, fights or idles
	/// according to quest state and target type.
	/// </summary>
	public sealed class Quest : Object
	{
		private QuestState		_questState;
		private QuestTargetType	_questTargetType;
		// 현재 조이스틱으로 조종중인지 판단
		private bool			_usingJoypad;

		public Quest( Property property ) : base( property ){ }

		protected override void _setup() {
			// Auto 기능을 변경하려면 여기를 수정하면 된다. Nothing부터 시작함.
			{ // 시체
				_PushHighState( new HighState_Coprse() );
				_PopHighState();
			}
			{ // 퀘스트 무반응
				_PushHighState( new HighState_Nothing() );
				_AddLowState( new LowState_Idle() );
				_PopHighState();
			}
			{ // 퀘스트 네비게이션
				_PushHighState( new HighState_Navigation() );
				_AddLowState( new LowState_Idle() );
				_AddLowState( new LowState_Move() );
				_PopHighState();
			}
			{ // 퀘스트 순찰
				_PushHighState( new HighState_Patrol() );
				_AddLowState( new LowState_Idle() );
				_AddLowState( new LowState_Move() );
				_PopHighState();
			}
			{ // 퀘스트 공격
				_PushHighState( new HighState_Engage() );
				_AddLowState( new LowState_Idle() );
				_AddLowState( new LowState_Move() );
				_AddLowState( new LowState_Attack() );
				_PopHighState();
			}
			{ // 퀘스트 상호작용
				_PushHighState( new HighState_Interaction() );
				_AddLowState( new LowState_Idle() );
				_AddLowState( new LowState_Move() );
				_AddLowState( new LowState_Research() );
				_AddLowState( new LowState_Talk() );
				_PopHighState();
			}

			// default
			changeState( HighState.Type.Nothing, true );
		}

		public override void update( float elapsed_time ) {
			// Fsm 갱신
			base.update( elapsed_time );

			// Unit을 잃어 버렸으면 Dispatch
			if( Ref.check( _property.Owner ) == false ) {
				return;
			}

			var owner = _property.Owner.get();

			if( owner.isCorpse() ) {
				changeState( HighState.Type.Corpse, false );
				return;
			}

			// 퀘스트 가이드중에 수동조작 일 경우 퀘스트 네비게이션 기능 종료
			if( _property.IsEnabled == true && _IsUsingJoypad() == true ) {
				SingletonMB<World>.Instance.AutoPlayManager.DisableQuest( true );
			}

			// Enable 상태가 아니라면 바로 중단
			if( _property.IsEnabled == false ) {
				changeState( HighState.Type.Nothing, false );
				return;
			}

			// 영웅조작 불가능 상태
			if( Singleton<HeroController>.Instance.isEnabled() == false ) {
				changeState( HighState.Type.Nothing, false );
				return;
			}

			// 인게임 조작을 하고 있으면 딜레이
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
			// 채집이나 열쇠 따는 상황이면 정지시킨다.
			if( owner.getStateType() == UnitState.Type.Research || Singleton<HeroController>.Instance.PrepareResearching ) {
				changeState( HighState.Type.Nothing, false );
				return;
			}

			// 퀘스트 가이드를 위해 이동해야할 경우
			if( _needNavigationMove() == true ) {
				changeState( HighState.Type.Navigation, false );
				return;
			}

			if( _property.IsEnabled == false ) {
				changeState( HighState.Type.Nothing, false );
				return;
			}

			// 퀘스트 진행 가능 상태(등록 or 완료 or 수령) -> 상호작용
			if( _questState == QuestState.MainRegister ||
				_questState == QuestState.Ready ||
				_questState == QuestState.Achieve ) {
				changeState( HighState.Type.Interaction, false );
				return;
			}

			// 퀘스트 진행중 일 경우
			switch( _questTargetType ) {
				// 몬스터 사냥 : 순찰, 몬스터와 전투를 통해 가이드 진행 (여러 몬스타 필요할 경우에도 추후 사냥된 몬스터는 타겟으로 잡히지 않음.)
				case QuestTargetType.MonsterKill :
				case QuestTargetType.MonsterKillCollect :
					_CheckToPatrol();
					break;

				// 대화 : 상호작용 상태로 변경, 대상 NPC에게 이동
				case QuestTargetType.Talk :
				case QuestTargetType.MoveToGimmick :
				case QuestTargetType.GimmickTouch :
				case QuestTargetType.DungeonBossKill :
				case QuestTargetType.ModeClear :
				case QuestTargetType.ModeEnter :
				case QuestTargetType.PortalMove :
					changeState( HighState.Type.Interaction, false );
					break;

				// 아이템 분해
				case QuestTargetType.ItemDecompose :
				case QuestTargetType.ItemEnchant :
				case QuestTargetType.ItemBreakLimit :
				case QuestTargetType.ItemPromotion :
				case QuestTargetType.ItemSell :
				// 연합토벌
				case QuestTargetType.EnemyAllianceKill :
				// 일일퀘스트전체완료
				case QuestTargetType.DailyQuestClear :
				// Item, alliance and daily targets have no auto-play action; the current state is
				// left as is.
				default :
					break;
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
				// 상태를 바꾼다.
				changeState( HighState.Type.Nothing, false );
				Singleton<HeroController>.Instance.stop();
			}
		}

		/// <summary>
		/// True only on the frame the move controller switches to manual.
		/// </summary>
		private bool _IsUsingJoypad() {
			var isUsingJoypad = ( Singleton<HeroController>.Instance.GetMoveController() == HeroController.Controller.Manual );
			if( _usingJoypad != isUsingJoypad ) {
				_usingJoypad = isUsingJoypad;
				if( isUsingJoypad ) {
					return true;
				}
			}
			return false;
		}

		private bool _needNavigationMove() {
			// Once navigating, the quest state is not re-read until navigation leaves that state.
			if( _current_high_state.ThisType == HighState.Type.Navigation ) {
				return true;
			}

			// 원하는 퀘스트 상태 체크
			var quest = Singleton<Account>.Instance.QuestContainer.Find( _property.SimpleQuestInfo );
			// 퀘스트 상태
			_questState = quest.GetState();
			// 타겟 타입 저장
			_questTargetType = quest.GetTargetType();

			// 퀘스트 목표가 던전이면서, 현재 위치도 던전이라면 네비게이션 가이드 없이 퀘스트 가이드 진행
			if( quest.GetTargetMoveType() == QuestMoveType.Dungeon && SingletonMB<World>.Instance.MapType == MapType.Dungeon ) {
				return false;
			}
			
			var now = (PParamData_One._ID_Map)SingletonMB<World>.Instance.CurrentMapResourceID;
			// Any state other than Ready, Progress or Achieve leaves the target map at 0 after
			// logging.
			var next = (PParamData_One._ID_Map)0;
			if( _questState == QuestState.Ready ) {
				next = (PParamData_One._ID_Map)quest.GetStartMapID();
			} else if( _questState == QuestState.Progress ) {
				next = (PParamData_One._ID_Map)quest.GetTargetMapID();
			} else if( _questState == QuestState.Achieve ) {
				next = (PParamData_One._ID_Map)quest.GetCompleteMapID();
			} else {
				Logger.error( "AutoPlay 네비에서 알수 없는 퀘스트 상태가 들어왔다. - {0}/{1}", _questState, quest.GetTitle() );
			}

			// 월드링크 데이터 추출
			var link_data = SingletonMB<World>.Instance.GetWorldLinkData();
			// 월드링크 데이터에서 구역을 찾아낸다.
			var my_section = link_data.GetSection( now, _property.Owner.get().getPosition() );
			// 월드링크 데이터에서 목적지 구역을 찾아낸다.
			var target_section = link_data.GetSection( next, _property.TargetPos );

			// 맵이 다른 경우.
			if( now != next ) {
				// 맵 이동이 가능한지 상태체크
				if( Logic.Map.IsLinkedMap( next ) == false ) {
					// An unlinked target map stops quest mode with a system message instead of
					// searching for a path.
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage( 98149 );
					SingletonMB<World>.Instance.AutoPlayManager.DisableQuest(true);
					return false;
				} 
				// 다른 맵이면 일단 맵이 연결된 지점을 찾는다.
				var finded_path = link_data.FindPath(
					now, _property.Owner.get().getPosition(),
					next, _property.TargetPos );
				// 경로가 없을 경우는
				if( finded_path == null ) {
					// 경로가 없으면 퀘스트 AutoPlay 기능을 정지한다.
					Logger.error( "퀘스트 진행중 다른맵이라서 이동 하려는데 연결된 포탈이 없어서 정지했다. 시작 : {0} -> 도착 {1}", now, next );
					SingletonMB<World>.Instance.AutoPlayManager.DisableQuest( true );
					return false;
				}

				// 최고의 포탈을 찾는다.
				var info = finded_path.NavPathList[1];
				// The next hop is tagged with the final map so later map changes keep heading to
				// the quest map.
				info.MapID = next;
				_property.SetDestination( info );
				return true;
			}

			// 같은 맵이고 구역이 잡혀있지 않을 경우
			if( my_section == 0 || target_section == 0 ) {
				return false;
			}

			// 구역이 다르면
			if( my_section != target_section ) {
				var info = new NavPointInfo();
				// 맵상에 마지막 점위치를 넣어두고.
				info.Position = _property.TargetPos;
				// 현재 구역과 목표 구역이 다를 경우
				info.Section = target_section;
				// 향후 맵을 바꾸는데 이 변수가 핵심이 된다.
				info.MapID = next;
				// 길찾기 요청
				_property.SetDestination( info );
				return true;
			}

			// 구역이 같으면
			return false;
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

			// 강제 타겟팅을 시도 할 수 있는 상황을 판별
			var force_target = false;
			
			// 자동던전은 던전 안에서만 진행 가능
			if( SingletonMB<World>.Instance.MapType == MapType.Dungeon ) {
				force_target = true;
			}
			// 퀘스트중
			else if( _questState == QuestState.Progress ) {
				// 퀘스트 타입이 던전 관련일 경우
				if( _questTargetType == QuestTargetType.MonsterKill || 
					_questTargetType == QuestTargetType.MonsterKillCollect ||
					_questTargetType == QuestTargetType.EnemyAllianceKill ) {						// 연합토벌 퀘스트 타입 추가.
					force_target = true;
				}
			}

			if( force_target ) {
				// 몬스터 판별
				if( Ref.check( msg.Target ) == false ) {
					// 대상을 잃으면 순찰 진행.
					_property.SetTargetUnit( null, false );
					changeState( HighState.Type.Patrol, true );
					return;
				}

				// 강제던전. 강제로 타겟을 터치하면 타겟을 공격하러 간다.
				if( Ref.check( _property.TargetUnit ) && _property.TargetUnit.Equals( msg.Target ) ) {
					// 이미 같은 타겟이면 그대로 둔다.
					return;
				}

				if( msg.Target.Is<Monster>() == false && msg.Target.Is<Hero>() == false ) {
					// 몬스터나 적(상대방)이 아니면 패스
					return;
				}

				// 적인가
				if( Target.checkRelation( _property.Owner, msg.Target ) == PParamData_One.FactionRelationType.FRT_Enemy ) {
					// 이미 접근중인 이동 패턴을 일단 강제 중지 시킨다.
					if( Singleton<HeroController>.Instance.IsMoveOrNormalApproach() ) {
						Singleton<HeroController>.Instance.ForceStop();
					}
					// 던전은 그냥 강제타겟팅
					_property.SetTargetUnit( msg.Target, msg.ForceTarget );
					// 비전투 무반응 상태로 변경
					changeState( HighState.Type.Nothing, false );
				}
			}
		}

		private void _ChangeController( Message_ChangeController controllerState ) {
			var onCtrl = controllerState.Controller;
			var isUsingJoypad = ( onCtrl == HeroController.Controller.Manual );

			if( onCtrl == HeroController.Controller.Manual ) {
				changeState( HighState.Type.Nothing, false );
				_SetManualInputDelay();
			}

			// 조이스틱 조작시 AutoPlay 퀘스트를 비활성화 한다.
			if( _usingJoypad != isUsingJoypad ) {
				_usingJoypad = isUsingJoypad;
				if( isUsingJoypad ) {
					SingletonMB<World>.Instance.AutoPlayManager.DisableQuest( true );
				}

				// 도우미 카드의 강제 터치 상태를 초기화 한다
				UI.HelperCardManager helperCardManager = SingletonMB<World>.Instance.getMainUI().GetHelperCardManager();
				if ( helperCardManager != null ) {
					if ( helperCardManager.healperCardDelayTouchCallback != null ) {
						helperCardManager.healperCardDelayTouchCallback = null;
					}
				}
			}
		}
	}
}
