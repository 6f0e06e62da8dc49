/*
 * Takes monster events sent by the server and applies them on the client. receive reads each
 * DataType's boxed arguments into one of six reusable AI message objects. _sendMessage then hands
 * that message to the owner's AI. A Monster_EngageSkillStart event also starts a dash. update
 * moves the dash forward each frame by placing the owner at a point between where it stood and the
 * skill position, reaching the target after SKILL_DASH_TIME seconds. update must run every frame
 * for a dash to finish, and dead resets the dash state.
 */
using UnityEngine;

namespace PO.Network.Synchronizer
{
	//===============================================================================================
	/// <summary>
	/// 몬스터 동기화 해주는 클래스.
	/// </summary>
	public sealed class Monster: Object
	{
		//===============================================================================================
		private const float	SKILL_DASH_TIME			= 0.3f;

		//===============================================================================================
		private MonsterRef	_owner;
		/// <summary>
		/// True while a dash is in progress. The Monster_EngageSkillStart case sets it; update
		/// clears it when the dash ends, and _clear clears it too.
		/// </summary>
		private bool		_skill;
		/// <summary>
		/// Seconds counted since the dash started. It is reset to zero when the dash completes.
		/// </summary>
		private float		_skill_elapsed_time;

		/// <summary>
		/// Owner position taken when the skill start arrives. The dash moves from this point toward
		/// _skill_position.
		/// </summary>
		private Vector3		_skill_start_position	= Vector3.zero;
		private Vector3		_skill_position			= Vector3.zero;
		private Vector3		_skill_last_position	= Vector3.zero;
		 	
		/// <summary>
		/// Each message object is created once and refilled on every matching event, so no message
		/// is allocated per event. If the AI keeps a reference, the next event of the same type
		/// overwrites its fields.
		/// </summary>
		private PO.AI.Message_PatrolPointChanged AI_MESSAGE_PatrolPointChanged	= new PO.AI.Message_PatrolPointChanged();
		private PO.AI.Message_StateChanged       AI_MESSAGE_StateChanged		= new PO.AI.Message_StateChanged();
		private PO.AI.Message_TargetChanged      AI_MESSAGE_TargetChanged		= new PO.AI.Message_TargetChanged();
		private PO.AI.Message_EscapePoint        AI_MESSAGE_EscapePoint			= new PO.AI.Message_EscapePoint();
		private PO.AI.Message_EngagePosition     AI_MESSAGE_EngagePosition		= new PO.AI.Message_EngagePosition();
		private PO.AI.Message_EngageAttackStart  AI_MESSAGE_EngageAttackStart	= new PO.AI.Message_EngageAttackStart();
		
		//===============================================================================================

		public Monster(UnitRef owner)
		{
			_owner = owner.asMonster();
		}

		//-----------------------------------------------------------------------------------------------

		/// <summary>
		/// 매 프레임 갱신
		/// </summary>
		public void update(float elapsed_time)
		{
			// While the owner fails the check or is a corpse, the dash is paused, not cancelled.
			// _skill keeps its value until dead resets it.
			if(false == Ref.check(_owner) || true == _owner.get().isCorpse())
			{
				return;
			}

			// 스킬 돌진을 위한 위치 셋팅.
			if(true == _skill)
			{
				_skill_elapsed_time += elapsed_time;

				// Fraction of the dash done so far. At 60 frames per second (about 0.0167 s per
				// frame), ratio reaches 1 after about 18 frames, since 0.3 / 0.0167 ≈ 18.
				float ratio = _skill_elapsed_time / SKILL_DASH_TIME;
				if(1.0f <= ratio)
				{
					// The clamp and reset happen before the Lerp below, so the last frame still
					// runs at ratio 1 and the owner lands exactly on the skill position.
					ratio               = 1.0f;
					_skill_elapsed_time = 0.0f;

					_skill = false;   
				}

				Vector3 new_position = Vector3.Lerp(_skill_start_position, _skill_position, ratio);

				_owner.get().setPosition(new_position, true);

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
			// Each case casts args by position. An unboxing cast throws InvalidCastException
			// unless the boxed value has exactly that type, for example a boxed int and not a long
			// for TimeMS. An args array that is too short throws IndexOutOfRangeException.
			switch(data_type)
			{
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
					// The discard still unboxes args[1], so this event must carry three arguments
					// with a Vector3 in the middle, even though that value is dropped.
					_                                          = (Vector3) args[1];	// 클라에서 쓰지 않는다..., 서버에서만 맵 그리드 계산할때 쓴다.
					AI_MESSAGE_PatrolPointChanged.TimeMS       = (int)     args[2];

					_sendMessage(AI_MESSAGE_PatrolPointChanged);
				}break;
				
				//-----------------------------------------------------------------------------------
				case DataType.Monster_TargetChanged:
				{
					AI_MESSAGE_TargetChanged.TargetUnit = (UnitRef)args[0];

					_sendMessage(AI_MESSAGE_TargetChanged);
				}break;

				//-----------------------------------------------------------------------------------
				case DataType.Monster_EngagePosition:
				{
					AI_MESSAGE_EngagePosition.EngagePosition = (Vector3)args[0];
					AI_MESSAGE_EngagePosition.TimeMS         = (int)args[1];

					_sendMessage(AI_MESSAGE_EngagePosition);
				}break;
			
				//-----------------------------------------------------------------------------------
				case DataType.Monster_EngageSkillStart:
				{
					int id = (int)args[0];
					// The message gets the ID from the looked-up skill table entry, not the raw id
					// argument.
					var skill_table = PParam.Instance.GetData_Skill(id);
					
					AI_MESSAGE_EngageAttackStart.SkillID   = (PParam3.PParamData_One._ID_Skill)skill_table.ID;
					AI_MESSAGE_EngageAttackStart.Position  = (Vector3)args[1];
					AI_MESSAGE_EngageAttackStart.Direction = (Vector3)args[2];
                    // The AI is told about the attack before the dash state below is set.
                    _sendMessage(AI_MESSAGE_EngageAttackStart);

					_skill                 = true;
					_skill_position        = AI_MESSAGE_EngageAttackStart.Position;
					// The start is the owner's position at the moment the event arrives. The dash
					// therefore covers whatever distance is left from there to the target
					// Position.
					_skill_start_position  = _owner.get().getPosition();
					_skill_last_position   = _skill_start_position;
				}break;
				
				//-----------------------------------------------------------------------------------
				case DataType.Monster_EscapePoint:
				{
					AI_MESSAGE_EscapePoint.EscapePoint = (Vector3)args[0];
					AI_MESSAGE_EscapePoint.TimeMS      = (int)args[1];

					_sendMessage(AI_MESSAGE_EscapePoint);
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
			// Clearing _skill stops update from moving the owner until the next skill start event.
			_skill                  = false;

			_skill_start_position   = Vector3.zero;
			_skill_position         = Vector3.zero;
			_skill_last_position    = Vector3.zero;
			_skill_elapsed_time     = 0.0f;
		}

		//-----------------------------------------------------------------------------------------------
		
		private void _sendMessage(PO.AI.Message message)
		{
			// Unlike update, this does not check the owner reference first. receive therefore
			// depends on the owner still being reachable when an event arrives.
			_owner.get().getAI().message(message);
		}
	}
}
