/*
 * Takes raid boss events sent by the server and applies them on the client. receive reads each
 * DataType's boxed arguments into one of seven reusable AI message objects, one of them a phase
 * message for RaidBoss_PhaseChanged. _sendMessage hands that message to the owner's AI. A
 * Monster_EngageSkillStart event starts a dash that update moves forward each frame over 0.1
 * seconds. Instead of setting the position directly, update pushes the owner through its move
 * agent by the step between this frame's point and the previous one. _skill_last_position must
 * therefore track the last point applied.
 */
using UnityEngine;

namespace PO.Network.Synchronizer
{
	//===============================================================================================
	/// <summary>
	/// 레이드 보스 동기화 해주는 클래스.
	/// </summary>
	public sealed class RaidBoss: Object
	{
		//===============================================================================================
		private MonsterRef	_owner;
		/// <summary>
		/// True while a dash is active. The skill start event sets it; update clears it at the end
		/// of the dash, and _clear clears it too.
		/// </summary>
		private bool		_skill;
		private float		_skill_elapsed_time;

		private Vector3		_skill_start_position	= Vector3.zero;
		private Vector3		_skill_position			= Vector3.zero;
		/// <summary>
		/// Last point handed to the move agent. Each frame moves by the difference from it, so it
		/// must start equal to _skill_start_position.
		/// </summary>
		private Vector3		_skill_last_position	= Vector3.zero;

		/// <summary>
		/// Each message object is reused and refilled on every matching event. If the AI keeps a
		/// reference, a later event of the same type overwrites its fields.
		/// </summary>
		private PO.AI.Message_PatrolPointChanged AI_MESSAGE_PatrolPointChanged	= new PO.AI.Message_PatrolPointChanged();
		private PO.AI.Message_EngageAttackStart  AI_MESSAGE_EngageAttackStart	= new PO.AI.Message_EngageAttackStart();
		private PO.AI.Message_StateChanged       AI_MESSAGE_StateChanged		= new PO.AI.Message_StateChanged();
		private PO.AI.Message_TargetChanged      AI_MESSAGE_TargetChanged		= new PO.AI.Message_TargetChanged();
		private PO.AI.Message_EscapePoint        AI_MESSAGE_EscapePoint			= new PO.AI.Message_EscapePoint();
		private PO.AI.Message_EngagePosition     AI_MESSAGE_EngagePosition		= new PO.AI.Message_EngagePosition();
		private PO.AI.Message_Phase				 AI_MESSAGE_Phase				= new PO.AI.Message_Phase();
		//===============================================================================================

		public RaidBoss(UnitRef owner)
		{
			_owner = owner.asMonster();
		}

		//-----------------------------------------------------------------------------------------------

		/// <summary>
		/// 매 프레임 갱신
		/// </summary>
		public void update(float elapsed_time)
		{
			// While the owner fails the check or is a corpse, the dash is paused, not cancelled,
			// and it resumes later.
			if(false == Ref.check(_owner) || true == _owner.get().isCorpse())
			{
				return;
			}

			// 스킬 돌진을 위한 위치 셋팅.
			if(true == _skill)
			{
				_skill_elapsed_time += elapsed_time;

				// The dash lasts 0.1 seconds. With frames of 0.05 s, ratio is 0.5 on the first
				// frame and 1.0 on the second, which ends the dash.
				float ratio = _skill_elapsed_time / 0.1f;
				if(1.0f <= ratio)
				{
					ratio               = 1.0f;
					_skill_elapsed_time = 0.0f;

					_skill = false;
				}

				// Example: start (0,0,0), target (10,0,0), frames of 0.05 s. The first frame
				// reaches (5,0,0) and moves by (5,0,0). The second reaches (10,0,0) and moves by
				// another (5,0,0), so the total equals the full start-to-target distance.
				Vector3 new_position = Vector3.Lerp(_skill_start_position, _skill_position, ratio);

				MoveAgent agent = _owner.get().getMoveAgent();
				Vector3 movement = new_position - _skill_last_position;
				// Unity's Vector3 inequality treats points within a tiny tolerance as equal.
				// Near-zero steps, such as a dash whose target is the start, skip the Move call.
				if(new_position != _skill_last_position)
				{
					// Each step is relative, so the owner ends on the target only if every Move is
					// applied in full. No absolute position is ever set.
					agent.getRawAgent().Move(movement);
				}

				_skill_last_position = new_position;
			}
		}
		
		//-----------------------------------------------------------------------------------------------

		public void send(DataType data_type, params object[] args)
		{
		}
		
		//-----------------------------------------------------------------------------------------------

		public void receive(DataType data_type, params object[] args)
		{
			// In every case below, args are unboxed by position. Each event's argument order and
			// exact boxed types must match these casts, or the cast throws.
			switch(data_type)
			{
                //-----------------------------------------------------------------------------------
                case DataType.Monster_TargetChanged:
                    {
                        AI_MESSAGE_TargetChanged.TargetUnit = (UnitRef)args[0];

                        _sendMessage(AI_MESSAGE_TargetChanged);
                    }
                    break;

				//-----------------------------------------------------------------------------------
				case DataType.Monster_StateChanged:
				{
					AI_MESSAGE_StateChanged.StateType    = (AI.HighState.Type)  args[0];
					AI_MESSAGE_StateChanged.ElapsedTime  = (float)              args[1];

					_sendMessage(AI_MESSAGE_StateChanged);
				}break;

				//-----------------------------------------------------------------------------------
				case DataType.Monster_PatrolPointChanged:
				{
					AI_MESSAGE_PatrolPointChanged.PatrolPoint  = (Vector3) args[0];
					// The discard still unboxes args[1], so this event needs three arguments with
					// a Vector3 in the middle.
					_                                          = (Vector3) args[1];	// 클라에서 쓰지 않는다..., 서버에서만 맵 그리드 계산할때 쓴다.
					AI_MESSAGE_PatrolPointChanged.TimeMS       = (int)     args[2];

					_sendMessage(AI_MESSAGE_PatrolPointChanged);
				}break;
				
				//-----------------------------------------------------------------------------------
				case DataType.Monster_EngageSkillStart:
				{
					int id = (int)args[0];
					var skill_table = PParam.Instance.GetData_Skill(id);
				
					// The message gets the ID from the looked-up skill table entry, not the raw id
					// argument.
					AI_MESSAGE_EngageAttackStart.SkillID   = (PParam3.PParamData_One._ID_Skill)skill_table.ID;
					AI_MESSAGE_EngageAttackStart.Position  = (Vector3)args[1];
					AI_MESSAGE_EngageAttackStart.Direction = (Vector3)args[2];
					_sendMessage(AI_MESSAGE_EngageAttackStart);

					_skill                 = true;
					_skill_position        = AI_MESSAGE_EngageAttackStart.Position;
					// The owner's position when the event arrives. The dash covers the distance
					// from here to the target.
					_skill_start_position  = _owner.get().getPosition();
					// This is required so the first frame's step is measured from the start, not
					// from a point left over from an earlier dash.
					_skill_last_position   = _skill_start_position;
				}break;

				//-----------------------------------------------------------------------------------
				case DataType.Monster_EngagePosition:
				{
					AI_MESSAGE_EngagePosition.EngagePosition = (Vector3)args[0];
					AI_MESSAGE_EngagePosition.TimeMS         = (int)args[1];

					_sendMessage(AI_MESSAGE_EngagePosition);
				}break;

				//-----------------------------------------------------------------------------------
				case DataType.Monster_EscapePoint:
				{
					AI_MESSAGE_EscapePoint.EscapePoint = (Vector3)args[0];
					AI_MESSAGE_EscapePoint.TimeMS      = (int)args[1];

					_sendMessage(AI_MESSAGE_EscapePoint);
				}break;

				//-----------------------------------------------------------------------------------
				case DataType.RaidBoss_PhaseChanged:
				{
					// The phase arrives as a boxed int in args[0]. A phase change alters no local
					// dash state.
					AI_MESSAGE_Phase.Phase      = (int)args[0];

					_sendMessage(AI_MESSAGE_Phase);
				}break;
			}
		}

		//-----------------------------------------------------------------------------------------------
		
		/// <summary>
		/// 소유 객채 삭제
		/// </summary>
		public void dead()
		{
			// Resets only the dash state. The owner reference and the message objects are kept.
			_clear();
		}
		
		//-----------------------------------------------------------------------------------------------
		
		/// <summary>
		/// 소유 객채 삭제
		/// </summary>
		public void clear()
		{
		}


		//-----------------------------------------------------------------------------------------------
		//-----------------------------------------------------------------------------------------------
		//-----------------------------------------------------------------------------------------------
		//		Private Methods
		//-----------------------------------------------------------------------------------------------
		//-----------------------------------------------------------------------------------------------
		//-----------------------------------------------------------------------------------------------
		private void _clear()
		{
			_skill                 = false;

			_skill_start_position  = Vector3.zero;
			_skill_position        = Vector3.zero;
			_skill_last_position   = Vector3.zero;
			_skill_elapsed_time    = 0.0f;
		}

		//-----------------------------------------------------------------------------------------------
		
		private void _sendMessage(PO.AI.Message message)
		{
			// Like receive, this does not check the owner reference. An event that arrives after
			// the owner is gone depends on get still working.
			_owner.get().getAI().message(message);
		}
	}
}
