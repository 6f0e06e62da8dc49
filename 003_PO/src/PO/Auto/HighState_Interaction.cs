/*
 * Drives auto-play toward an interaction target: a quest NPC, a job NPC, a waypoint, a dungeon
 * gate, a portal or a gimmick to research. On entry it chooses the target from the tracked quest's
 * state and target type, or from the target NPC. It stores the target position and a stop radius
 * in the shared property. If the owner is already in range it switches the low state at once;
 * otherwise it starts a Move low state and records a MoveState. Each update compares the 2D
 * distance to that radius and, on arrival, switches to the low state the MoveState calls for.
 * leave clears the per-target fields so the next entry starts fresh.
 */
namespace PO.Auto
{
	using System.Collections.Generic;
	using UnityEngine;


	public sealed class HighState_Interaction : HighState
	{
		/// <summary>
		/// Records what to do once the owner arrives; None makes update do nothing beyond the guide
		/// refresh.
		/// </summary>
		private enum MoveState
		{
			None,
			ForTalking,
			ForJopOpen,
			ToWaypoint,
			ToDungeonGate,
			ForResearching,
			ToPortal,
		}


		/// <summary>
		/// Counts down to a refresh of the move guide message every 0.5 seconds; leave does not
		/// reset it.
		/// </summary>
		private float _guide_check_timer = 0.5f;


		private MoveState				_moveState;
		/// <summary>
		/// Countdown between gimmick research retries; it is 0 at first and after leave, so the
		/// first eligible ForResearching update retries at once.
		/// </summary>
		private float					_searching_timer;
		/// <summary>
		/// Arrival distance on the XZ plane; every check compares squared values, so no square root
		/// is taken.
		/// </summary>
		private float					_interactionStopRadius;
		private DungeonGateInfo			_targetDungeonGateInfo;
		/// <summary>
		/// Kept so update can rerun the nearest-gimmick selection on the same list.
		/// </summary>
		private List<Gimmick>			_targetGimmickList;


		public HighState_Interaction() : base( Type.Interaction )
		{
			
		}


		public override void update( float elapsed_time )
		{
			base.update( elapsed_time );

			if (false == Ref.check( _property.Owner ))
			{
				return;
			}


			_guide_check_timer -= elapsed_time;
			if (_guide_check_timer < 0f)
			{
				SingletonMB<World>.Instance.AutoPlayManager.SetMoveMessage( _property, 0 );
				_guide_check_timer = 0.5f;
			}


			Unit owner = _property.Owner.get();

			switch (_moveState)
			{
				case MoveState.ForTalking:
					// Example: with a stop radius of 2 and the target 3 and 4 units away on the
					// two axes, 25 > 4, so the owner keeps moving and Talk does not start yet.
					if ((Utility.GetPosition2D( _property.TargetPos ) - owner.getPosition2D()).sqrMagnitude <= _interactionStopRadius * _interactionStopRadius)
					{
						_moveState = MoveState.None;
						changeLowState( LowState.Type.Talk, false );
					}
					break;
				case MoveState.ForJopOpen:
					if ((Utility.GetPosition2D( _property.TargetPos ) - owner.getPosition2D()).sqrMagnitude <= _interactionStopRadius * _interactionStopRadius)
					{
						_moveState = MoveState.None;
						changeLowState( LowState.Type.JobOpen, false );
					}
					break;
				case MoveState.ToWaypoint:
					if ((Utility.GetPosition2D( _property.TargetPos ) - owner.getPosition2D()).sqrMagnitude <= _interactionStopRadius * _interactionStopRadius)
					{
						_moveState = MoveState.None;
						changeLowState( LowState.Type.Idle, false );
					}
					break;
				case MoveState.ToDungeonGate:
					if ((Utility.GetPosition2D( _property.TargetPos ) - owner.getPosition2D()).sqrMagnitude <= _interactionStopRadius * _interactionStopRadius)
					{
						_moveState = MoveState.None;
						changeLowState( LowState.Type.Idle, false );

						// Arriving at a gate turns off quest auto-play before the enter-area
						// message is posted.
						SingletonMB<World>.Instance.AutoPlayManager.DisableQuest( true );

						if (_targetDungeonGateInfo != null)
						{
							Message_EnterArea message = new Message_EnterArea();
							message.AreaObjName = _targetDungeonGateInfo.AreaName;
							message.TriggerUnit = _property.Owner;
							Singleton<MessageCenter>.Instance.Post( null, message );

							// Cleared after posting so the message is sent only once per target.
							_targetDungeonGateInfo = null;
						}
					}
					break;
				case MoveState.ForResearching:
					// Retries only while the owner is not in its Research unit state, and only
					// every SearchingRepeat seconds; force_state false lets the low state machine
					// decide whether to switch.
					if (owner.getStateType() != UnitState.Type.Research)
					{
						_searching_timer -= elapsed_time;
						if (_searching_timer <= 0f)
						{
							_searching_timer = _property.SearchingRepeat;
							_MoveAndResearchGimmick( _targetGimmickList, false );
						}
					}
					break;
				case MoveState.ToPortal:
					// Strict comparison, unlike the other cases, so a distance exactly equal to
					// the radius does not yet count as arrival.
					if ((Utility.GetPosition2D( _property.TargetPos ) - owner.getPosition2D()).sqrMagnitude < _interactionStopRadius * _interactionStopRadius)
					{
						_moveState = MoveState.None;
						changeLowState( LowState.Type.Idle, false );
					}
					break;
			}
		}


		public override void enter( Type prevType )
		{
			// Quest-driven targets take priority; a target unit is used only when no quest info is
			// set.
			if (_property.SimpleQuestInfo != null)
			{
				SimpleQuestInfo sqi = _property.SimpleQuestInfo;
				QuestBase quest = Singleton<Account>.Instance.QuestContainer.Find( sqi );

				// A quest in the MainRegister state leaves the state without any move or low state
				// change.
				if (quest.GetState() != QuestState.MainRegister)
				{
					if (quest.GetState() == QuestState.Ready)
					{
						// A Ready quest gets a walk to its start NPC only if it is neither auto-
						// nor user-manual-accepted and has a nonzero start NPC.
						if (quest.GetAcceptType() != QuestAcceptType.Auto && quest.GetAcceptType() != QuestAcceptType.UserManual && quest.GetStartNpcID() != 0)
						{
							_MoveAndInteraction( quest.GetStartNpcID(), LowState.Type.Talk );
						}
					}

					else if (quest.GetState() == QuestState.Achieve)
					{
						if (quest.GetCompleteNpcID() != 0)
						{
							_MoveAndInteraction( quest.GetCompleteNpcID(), LowState.Type.Talk );
						}
					}

					else if (quest.GetState() == QuestState.Progress)
					{
						// A dungeon-move quest on a field map goes to the gate by target option
						// ID, whatever its target type.
						if (quest.GetTargetMoveType() == QuestMoveType.Dungeon && SingletonMB<World>.Instance.MapType == MapType.Field)
						{
							_MoveToDungeonGate( quest.GetTargetOptionID() );
						}
						else
						{
							switch (quest.GetTargetType())
							{
								case QuestTargetType.PortalMove:
									_MoveToPortal( quest.GetTargetPParamID() );
									break;

								case QuestTargetType.ModeEnter:
								case QuestTargetType.ModeClear:
									_MoveToDungeonGate( quest.GetTargetPParamID() );
									break;

								case QuestTargetType.MonsterKill:
								case QuestTargetType.MonsterKillCollect:
									Logger.error( "인터랙션과 관련없는 퀘스트 타입을 자동진행, type:{0}", quest.GetTargetType() );
									break;

								case QuestTargetType.DungeonBossKill:
									_MoveToDungeonGate( quest.GetTargetPParamID() );
									break;

								case QuestTargetType.MoveToGimmick:
									_MoveToWaypoint( quest.GetTargetPParamID() );
									break;

								case QuestTargetType.GimmickTouch:
									// Stored so update can retry the research when no active
									// gimmick is reachable now.
									_targetGimmickList = Singleton<GimmickManager>.Instance.FindGimmickListAll( quest.GetTargetPParamID() );
									_MoveAndResearchGimmick( _targetGimmickList, true );
									break;

								case QuestTargetType.Talk:
									// Talk targets use the completion NPC, not a target parameter.
									_MoveAndInteraction( quest.GetCompleteNpcID(), LowState.Type.Talk );
									break;

								default:
									Logger.error( "인터랙션과 관련없는 퀘스트 타입을 자동진행, type:{0}", quest.GetTargetType() );
									break;
							}
						}
					}
					else
					{
						Logger.error( "알수 없는 상태를 자동플레이 하려 했다. {0}", quest.GetState() );
					}
				}
			}
			else if (Ref.check( _property.TargetUnit ))
			{
				if (_property.TargetUnit.Is<Npc>())
				{
					NpcRef targetNpc = _property.TargetUnit.asNpc();
					PParam3.PParamData_One._ID_Npc npcId = (PParam3.PParamData_One._ID_Npc)targetNpc.get().PParamID;

					// An NPC with an available quest is talked to first; otherwise JobOpen is used
					// if it has an enabled job, else Talk.
					if (Singleton<Account>.Instance.QuestContainer.FindNpcQuestOne( npcId, true ) != null)
					{
						_MoveAndInteraction( npcId, LowState.Type.Talk );
					}
					else
					{
						if (targetNpc.get().HasEnabledJob())
						{
							_MoveAndInteraction( npcId, LowState.Type.JobOpen );
						}
						else
						{
							_MoveAndInteraction( npcId, LowState.Type.Talk );
						}
					}
				}
				else
				{
					Logger.error( "퀘스트가 아닌 인터랙션 상태는 대상이 npc여야 한다, {0}", _property.TargetUnit.get().Name );
					// Forced to Idle, since there is nothing to interact with.
					changeLowState( LowState.Type.Idle, true );
				}
			}
			else
			{
				Logger.error( "퀘스트가 아닌 인터랙션 상태는 대상이 있어야 한다." );
				changeLowState( LowState.Type.Idle, true );
			}
		}


		public override void leave()
		{
			_moveState = MoveState.None;
			_searching_timer = 0f;
			_interactionStopRadius = 0f;
			_targetDungeonGateInfo = null;
			_targetGimmickList = null;
		}


		/// <summary>
		/// Looks up the NPC, uses its position as both target and center, and uses the NPC's stop
		/// radius. If the NPC is not found, it returns with no state change.
		/// </summary>
		private void _MoveAndInteraction( PParam3.PParamData_One._ID_Npc npcId, LowState.Type todoType )
		{
			NpcRef targetNpc = Singleton<NpcManager>.Instance.FindNpc( npcId );
			if (false == Ref.check( targetNpc ))
			{
				return;
			}

			_property.SetTargetPos( targetNpc.get().getPosition(), targetNpc.get().getPosition() );
			_interactionStopRadius = targetNpc.get().GetInteractionStopRadius();


			// Already in range: the requested low state starts at once with force set.
			if ((Utility.GetPosition2D( _property.TargetPos ) - _property.Owner.get().getPosition2D()).sqrMagnitude <= _interactionStopRadius * _interactionStopRadius)
			{
				_moveState = MoveState.None;
				changeLowState( todoType, true );
			}
			else
			{
				if (todoType == LowState.Type.Talk)
				{
					_moveState = MoveState.ForTalking;
				}
				else if (todoType == LowState.Type.JobOpen)
				{
					_moveState = MoveState.ForJopOpen;
				}
				else
				{
					// Any other type is only logged; the move below still starts and leaves
					// _moveState unchanged.
					Logger.error( "npc 인터랙션으로 할수 없는 type 호출, {0}", todoType );
				}

				_property.ClearDestination();
				SingletonMB<World>.Instance.AutoPlayManager.SetMoveMessage( _property, 0 );
				changeLowState( LowState.Type.Move, true );
			}
		}


		/// <summary>
		/// Scans waypoint gimmicks for the first one whose parameter ID matches and whose position
		/// projects onto the navmesh within its radius. A match that fails the projection is
		/// skipped. If nothing qualifies, no state changes.
		/// </summary>
		private void _MoveToWaypoint( int targetPParamId )
		{
			List<Gimmick_Waypoint> gimmicks = Singleton<GimmickManager>.Instance.GetGimmickList<Gimmick_Waypoint>();
			for (int i = 0; i < gimmicks.Count; ++i)
			{
				Gimmick_Waypoint element = gimmicks[i];
				if (element.GetGimmickPParamID() == targetPParamId)
				{
					Vector3 onNaviPos = Vector3.zero;
					if(Utility.closestPointOnNavi(element.getPosition(), element.GetRadius(), ref onNaviPos))
					{
						_property.SetTargetPos( onNaviPos, element.getPosition() );
						// The stop radius is 40% of the waypoint radius; for example, radius 5
						// gives a stop radius of 2.
						_interactionStopRadius = element.GetRadius() * 0.4f;


						if ((Utility.GetPosition2D( _property.TargetPos ) - _property.Owner.get().getPosition2D()).sqrMagnitude <= _interactionStopRadius * _interactionStopRadius)
						{
							_moveState = MoveState.None;
							changeLowState( LowState.Type.Idle, true );
						}
						else
						{
							_moveState = MoveState.ToWaypoint;
							_property.ClearDestination();
							SingletonMB<World>.Instance.AutoPlayManager.SetMoveMessage( _property, 0 );
							changeLowState( LowState.Type.Move, true );
						}
						break;
					}
				}
			}
		}


		/// <summary>
		/// Finds the first gate whose dungeon type equals the dungeon info's type. For type 1 the
		/// gate's dungeon ID list must also contain the target ID. The stop radius is fixed at 1
		/// unit.
		/// </summary>
		private void _MoveToDungeonGate( int targetDungeonId )
		{
			PParam3.PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo( targetDungeonId );

			List<DungeonGateInfo> gateInfos = SingletonMB<World>.Instance.GetDungeonGateInfo();
			for (int i = 0; i < gateInfos.Count; ++i)
			{
				DungeonGateInfo element = gateInfos[i];
				if (dungeonInfo.Type == (int)element.DungeonType)
				{
					if (dungeonInfo.Type == 1)
					{
						if(false == element.DungeonIdList.Exists( v => (int)v == targetDungeonId ))
						{
							continue;
						}

						_property.SetTargetPos( element.GatePosition, element.GatePosition );
						_interactionStopRadius = 1f;

						_targetDungeonGateInfo = element;
					}
					else
					{
						_property.SetTargetPos( element.GatePosition, element.GatePosition );
						_interactionStopRadius = 1f;

						_targetDungeonGateInfo = element;
					}
					break;
				}
			}


			// The in-range check after the loop uses whatever TargetPos the property holds at that
			// point.
			if ((Utility.GetPosition2D( _property.TargetPos ) - _property.Owner.get().getPosition2D()).sqrMagnitude <= _interactionStopRadius * _interactionStopRadius)
			{
				_moveState = MoveState.None;
				changeLowState( LowState.Type.Idle, true );

				SingletonMB<World>.Instance.AutoPlayManager.DisableQuest( true );

				// Tells the area system that the owner triggered the gate's area, the same way
				// update does on arrival.
				Message_EnterArea message = new Message_EnterArea();
				message.AreaObjName = _targetDungeonGateInfo.AreaName;
				message.TriggerUnit = _property.Owner;
				Singleton<MessageCenter>.Instance.Post( null, message );

				_targetDungeonGateInfo = null;
			}
			else
			{
				_moveState = MoveState.ToDungeonGate;
				_property.ClearDestination();
				SingletonMB<World>.Instance.AutoPlayManager.SetMoveMessage( _property, 0 );
				changeLowState( LowState.Type.Move, true );
			}
		}


		/// <summary>
		/// Finds the portal by ID and projects its position onto the navmesh within 1 unit. The
		/// projected point becomes TargetPos and the portal position becomes the center. A failed
		/// projection does nothing and logs nothing.
		/// </summary>
		private void _MoveToPortal( int targetPortalID )
		{
			PortalInfo portalInfo = SingletonMB<World>.Instance.GetPortalList().Find( v => v.PortalID == targetPortalID );
			if (portalInfo != null)
			{
				Vector3 targetNaviPos = Vector3.zero;
				if(Utility.closestPointOnNavi(portalInfo.PortalPosition, 1f, ref targetNaviPos))
				{
					_property.SetTargetPos( targetNaviPos, portalInfo.PortalPosition );
					_interactionStopRadius = 1f;

					// Uses strict < to match the ToPortal arrival check in update.
					if ((Utility.GetPosition2D( _property.TargetPos ) - _property.Owner.get().getPosition2D()).sqrMagnitude < _interactionStopRadius * _interactionStopRadius)
					{
						_moveState = MoveState.None;
						changeLowState( LowState.Type.Idle, true );
					}
					else
					{
						_moveState = MoveState.ToPortal;
						_property.ClearDestination();
						SingletonMB<World>.Instance.AutoPlayManager.SetMoveMessage( _property, 0 );
						changeLowState( LowState.Type.Move, true );
					}
				}
			}
			else
			{
				Logger.error( "자동진행시 맵에서 해당 포탈 ID 찾을수 없다, PortalID:{0}", targetPortalID );
			}
		}


		/// <summary>
		/// Picks the nearest active gimmick whose position projects onto the navmesh, measuring
		/// from the owner to the projected point. Because the comparison is &lt;=, a later gimmick
		/// wins a tie. The stop radius comes from the chosen gimmick.
		/// </summary>
		private void _MoveAndResearchGimmick( List<Gimmick> targetGimmickList, bool force_state )
		{
			// int.MaxValue converted to float is the starting best, so any real distance replaces
			// it.
			float minDistSqr = int.MaxValue;
			Vector3 targetNaviPos = Vector3.zero;
			Vector3 gimmickPos = Vector3.zero;
			bool found = false;

			for (int i = 0; i < targetGimmickList.Count; ++i)
			{
				Gimmick element = targetGimmickList[i];
				if (element.GetState() == Gimmick.State.Active)
				{
					Vector3 onNaviPos = Vector3.zero;
					if (Utility.closestPointOnNavi(element.getPosition(), element.GetInteractionRadius(), ref onNaviPos))
					{
						float tmp = (_property.Owner.get().getPosition2D() - Utility.GetPosition2D( onNaviPos )).sqrMagnitude;
						if (tmp <= minDistSqr)
						{
							minDistSqr = tmp;
							targetNaviPos = onNaviPos;
							gimmickPos = element.getPosition();
							found = true;
							_interactionStopRadius = element.GetInteractionStopRadius();
						}
					}
				}
			}

			if (found)
			{
				_property.SetTargetPos( targetNaviPos, gimmickPos );

				// The arrival test uses the gimmick's own position, not the projected navmesh
				// point the move targets.
				if ((Utility.GetPosition2D( gimmickPos ) - _property.Owner.get().getPosition2D()).sqrMagnitude <= _interactionStopRadius * _interactionStopRadius)
				{
					_moveState = MoveState.None;
					changeLowState( LowState.Type.Research, force_state );
				}
				else
				{
					_moveState = MoveState.ForResearching;
					_property.ClearDestination();
					SingletonMB<World>.Instance.AutoPlayManager.SetMoveMessage( _property, 0 );
					changeLowState( LowState.Type.Move, force_state );
				}
			}
			else
			{
				// With no reachable gimmick it stays in ForResearching and idles, so update
				// retries after SearchingRepeat.
				_moveState = MoveState.ForResearching;
				changeLowState( LowState.Type.Idle, force_state );
			}
		}
	}
}
