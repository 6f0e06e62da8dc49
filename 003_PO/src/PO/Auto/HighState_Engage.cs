using PO.Skill;
using System.Collections.Generic;
using PO.UI;
using UnityEngine;

namespace PO.Auto
{
	public sealed class HighState_Engage : HighState
	{
		/// <summary>
		/// Counts down; on reaching zero the approach path is recomputed and the timer resets to
		/// 0.5 s.
		/// </summary>
		private float _move_timer = 0.0f;			// 재탐색 타이밍
		private float _attack_timer = 0.0f;			// 스킬 사용 타이밍
		/// <summary>
		/// Random pause between auto skill uses: after a skill pick, more skills wait until this
		/// timer passes a target drawn between the Config min and max.
		/// </summary>
		private float _autoPlayDelayTimer = 0.0f;
		private float _autoPlayDelayTargerTime = 2.0f;
		private bool _isEnableAutoPlayUseSkill = true;

		// 예약고지된 퀵슬롯 번호
		private QuickslotID _selectedQuickslotID = QuickslotID.None;
		private List<QuickslotID> _secondaryQuickSlotList = new List<QuickslotID>();

		//=======================================
		public HighState_Engage() : base(Type.Engage)
		{
			// Collects the secondary-skill slots _10 to _13 inclusive, assuming their enum values
			// are consecutive.
			for (int i = (int)QuickslotID._10; (int)QuickslotID._13 >= i; ++i)
			{
				QuickslotID quickslot_id = (QuickslotID)i;
				_secondaryQuickSlotList.Add(quickslot_id);
			}

			_autoPlayDelayTargerTime = UnityEngine.Random.Range(Config.AutoPlayDelayMinTime, Config.AutoPlayDelayMaxTime);
		}

		//=======================================
		public override void update(float elapsed_time)
		{
			base.update(elapsed_time);

			if (!_property.Owner.check())
				return;

			// 자동전투 타겟이 사라지거나 죽은것인지 Check ( 몬스터 탐색 Low상태에서 체크하고 있지만 타이밍 때문에 한번더 체크)
			// 먼저 검색된 몬스터가 처치때까지 정찰위치에서 멀어져 검색이 되지 않을수 있기 때문에 확인 필요
			if (!_property.TargetUnit.check() || _property.TargetUnit.get().isCorpse() || _property.TargetUnit.get().isRemovedTargeting())
			{
				// 몬스터에 대한 루팅이 발생하지 않도록 추가
				_property.Controller.finishNormalAttack(true);
				_property.SetTargetUnit(null);
				return;
			}

			Unit owner = _property.Owner.get();
			Unit target = _property.TargetUnit.get();

			// 씬이동과 같이 볼수 없는 상태가 되면 대기 하위상태로 전이
			if (owner.getStateType() == UnitState.Type.Abnormal)
			{
				changeLowState(LowState.Type.Idle, false);
				return;
			}

			if (!_isEnableAutoPlayUseSkill)
			{
				_autoPlayDelayTimer += elapsed_time;

				if (_autoPlayDelayTargerTime <= _autoPlayDelayTimer)
				{
					_isEnableAutoPlayUseSkill = true;
					_autoPlayDelayTimer = 0.0f;
					_autoPlayDelayTargerTime = UnityEngine.Random.Range(Config.AutoPlayDelayMinTime, Config.AutoPlayDelayMaxTime);
				}
			}

			// 스킬 사용 시도(시간이 지나면 예약) / 교전 관련 상태 전이 정지
			_attack_timer -= elapsed_time;
			if (_attack_timer <= 0.0f)
			{
				_attack_timer = _property.AttackTryRepeat;

				// 타겟이 교전 범위 밖으로 나가면 예약 취소

				// 타겟이 존재할때
				if (_property.TargetUnit.check())
				{
					// 이동할 때 이동 제한 (캐릭터가 목적지로 이동 완료하지는 않았고 스킬을 시전했을 경우)
					// StartPos값이 세팅되어 있는지 체크하는 이유는 스킬 시전으로 인한 W_Attack 최초 상태에서 StartPos가 null로 뜨기 때문임. 이 오류 수정에 대한 방법으로 Check.
					if (_property.StartPos != Vector3.zero)
					{
						// 스킬 시도시 이동 제한에 대한 예외 처리
						// 현재 캐릭터 상태가 스킬 사용인상태
						// 타겟이 이동 하고 있는 상태에서만 이동 제한 체크
						if (owner.getStateType() == UnitState.Type.Skill &&
							target.getStateType() == UnitState.Type.Move)
						{
							// 현재 타겟이 교전 범위 밖으로 나가면 예약 취소
							Vector3 dist_vec = target.getPosition2D() - PO.Utility.GetPosition2D(_property.StartPos);
							// Squared distances are compared to avoid a square root; e.g.
							// SearchingDist 10 allows up to 100 in sqrMagnitude.
							if (dist_vec.sqrMagnitude > _property.SearchingDist * _property.SearchingDist)
							{
								_property.Controller.finishNormalAttack(true);
								_property.SetTargetUnit(null);
								return;
							}
						}
					}
				}

				Vector3 diff_pos = target.getPosition2D() - owner.getPosition2D();
				if (diff_pos.sqrMagnitude <= _property.EngageMaxDist * _property.EngageMaxDist)
				{
					_TryAttack();
				}
				else
				{
					_StopAttack();
				}
			}

			// 스킬 시전중일때 이동 정지
			if (owner.getStateType() == UnitState.Type.Skill)
			{
				// This compares the reference wrapper to null, not whether the target is still
				// alive.
				if (_property.TargetUnit != null)
				{
					_property.ClearDestination();
					SingletonMB<World>.Instance.AutoPlayManager.SetMoveMessage(_property, 0f);
				}
				changeLowState(LowState.Type.Attack, false);
				return;
			}

			// 대상에게 다가가는 처리
			{
				Vector3 diff_pos = target.getPosition2D() - owner.getPosition2D();
				float target_dist = diff_pos.sqrMagnitude;

				// 근접 타겟 확인
				if (target_dist > target.getRadius() * target.getRadius())
				{
					// 재탐색까지 텀 계산
					_move_timer -= elapsed_time;
					if (_move_timer <= 0.0f)
					{
						_move_timer = 0.5f;
						_Approach(owner, target, target_dist);
						return;
					}
				}
				// 타겟이 근처에 와있으면 대기 하위상태 진입
				else
				{
					changeLowState(LowState.Type.Idle, false);
				}
			}
		}

		//=======================================
		//
		private void _Approach(Unit owner, Unit target, float target_dist)
		{
			MoveAgent agent = owner.getMoveAgent();
			if (agent.isEnabled() == true)
			{
				// start ======================================================
				UnityEngine.AI.NavMeshPath path = agent.calculatePath(target.getPosition());
				// 유효한 위치에 도착이 가능한지 확인 용
				if (path != null &&
					path.status == UnityEngine.AI.NavMeshPathStatus.PathComplete)
				{
					// 타겟간 거리를 재 확인함. 공격 가능한 거리까지 접근중인지 아니면 타겟 범위로 벗어나있는지 아님 다른과정 중에 생성된 타겟(MessageQue를 통한)인지를 확인
					// 스킬의 공격 범위를 검사함.

					#region ------------------------------------------------------
					float attackMaxDist = 0.0f;

					// With no selected skill the approach stops at EngageMinDist; an unusable
					// selected skill falls back to that too.
					if (_selectedQuickslotID == QuickslotID.None)
					{
						attackMaxDist = _property.EngageMinDist;
					}
					else
					{
						Skill.Property skillProperty = _property.SkillContainer.getProperty(_selectedQuickslotID);

						if (Executor.checkValidate(_property.Owner, skillProperty) == Executor.CheckResult.Success)
						{
							attackMaxDist = skillProperty.AttackMaxDist;
						}
						else
						{
							attackMaxDist = _property.EngageMinDist;
						}
					}

					// 다가가려는 적의 위치 구하기
					Vector3 target_pos = Vector3.zero;

					// Only moves when outside attack range and a random point on the navmesh
					// around the target is found; otherwise the low state is left as it is.
					if (target_dist > attackMaxDist * attackMaxDist &&
						PO.Utility.randomCirclePosOnNavi(target.getPosition(), target.getRadius(), ref target_pos) == true)
					{
						_property.SetTargetPos(target_pos, target.getPosition());
						// 이동 제한에 대한 초기화. 캐릭터의 출발지점 정의.
						_property.ClearDestination();
						SingletonMB<World>.Instance.AutoPlayManager.SetMoveMessage(_property, 0f);
						changeLowState(LowState.Type.Move, false);
					}

					#endregion -----------------------------------------------------

				}
				// 이동 불가능한 위치일 경우 타겟 설정을 취소
				else
				{
					_property.SetTargetUnit(null);
				}
				// end ========================================================

			} // (agent is enabled)
			else
			{
				_property.SetTargetUnit(null);
			}
		}

		//=======================================
		public override void enter(Type prevType)
		{
			// Forced so Idle is entered again even if Idle was the last low state.
			changeLowState(LowState.Type.Idle, true);
		}

		//=======================================
		public override void leave()
		{
			_StopAttack();
			_move_timer = 0.0f;
		}

		//=======================================
		// 공격 시도
		private void _TryAttack()
		{
			// 스킬 버튼 누르기로 스킬을 교체 중일 경우는 패스한다.
			if (Logic.Combat.ChangingSkillQuickSlot)
				return;

			// A reserved quickslot takes precedence over automatic skill selection.
			QuickslotID reservedQuickSlotId = _property.Controller.GetReservedQuickSlot();
			bool enableGoToNavigation = (reservedQuickSlotId != QuickslotID.None);

			// Ticket890 - 스킬 미사용 등록시, 일반 스킬일 경우 즉시 사용
			// Logic.Combat.ChangingSkillQuickSlot가 true일 경우가 이미 Check되고 있어 무조건 수행 되는것은 아님
			if (SingletonMB<World>.Instance.AutoPlayManager.AutoState == AutoButtonState.WithoutSkill)
			{
				if (!enableGoToNavigation)
				{
					if ((_property.SkillType & Property.SkillTypeFlag.SKILL_NORMAL) != 0)
					{
						Skill.Property skill = _property.SkillContainer.getProperty(QuickslotID._0);
						if (Executor.checkValidate(_property.Owner, skill) == Executor.CheckResult.Success)
						{
							_selectedQuickslotID = QuickslotID._0;
							_property.Controller.PressQuickslot_ByAuto(_property.TargetUnit, _selectedQuickslotID);
						}
					}
					return;
				}
			}

			// 예약된 퀵슬롯이 존재하지 않고 도발 상태가 아니면
			if (!enableGoToNavigation && _CheckTaunted() == false)
			{
				// 2차 스킬 및 1차 스킬 검색해서 고지하고 선택된 퀵슬롯 번호 얻어옴
				_selectedQuickslotID = _SelectQuickslotID();

				// 선택된 퀵슬롯 번호가 있으면 처리
				if (_selectedQuickslotID != QuickslotID.None)
				{
					_property.Controller.PressQuickslot_ByAuto(_property.TargetUnit, _selectedQuickslotID);
				}
			}
			// 예약된 퀵슬롯이 있거나 도발 상태면
			else
			{
				// 도발 상태에서는 _0번 스킬을 고지
				if (_CheckTaunted() == true)
				{
					// While taunted, the Controller's forced reserved slot is pressed in place of
					// any automatic choice.
					_selectedQuickslotID = _property.Controller.GetReservedQuickSlot(true);
					_property.Controller.PressQuickslot_ByAuto(_property.TargetUnit, _selectedQuickslotID);
				}
				else
				{
					Skill.Property reserved_skill = _property.SkillContainer.getProperty(reservedQuickSlotId);
					if (reserved_skill != null)
						_selectedQuickslotID = reservedQuickSlotId;
					else
						_selectedQuickslotID = QuickslotID._0;

					// 해당 베팅 퀵슬롯이 발동되는지 확인
					Executor.CheckResult result = Executor.checkValidate(_property.Owner, reserved_skill);
					// cool time 체크에 대해서 예약된 스킬 순서대로 전투예약하지않고 일반스킬을 예약하도록 변경 => 이동예약을 없애기 위함
					if (result == Executor.CheckResult.Success)
					{
						_property.Controller.PressQuickslot_ByAuto(_property.TargetUnit, _selectedQuickslotID);
					}
					// 예약된 스킬이 쿨이면, 일반스킬 예약
					else if (result == Executor.CheckResult.Cooltime)
					{
						_selectedQuickslotID = QuickslotID._0;
						_property.Controller.PressQuickslot_ByAuto(_property.TargetUnit, _selectedQuickslotID);
					}
					else if(result == Executor.CheckResult.Null)
					{
						_property.Controller.PressQuickslot_ByAuto(_property.TargetUnit, _selectedQuickslotID);
					}
				}
			}
		}

		//=======================================
		// 공격 중단
		private void _StopAttack()
		{
			if (_selectedQuickslotID != QuickslotID.None)
			{
				_property.Controller.ReleasedQuickslot(_selectedQuickslotID);
				_selectedQuickslotID = QuickslotID.None;
			}
		}

		// 자동전투 기본, 2차스킬 중 프로퍼티에 따라 고지 우선순위 선정하여 반환
		private QuickslotID _SelectQuickslotID()
		{
			// Secondary skills need the flag, a usable secondary skill, a positive use count, an
			// expired pause and no global secondary delay.
			if ((_property.SkillType & Property.SkillTypeFlag.SKILL_2) != 0 && _property.SkillContainer.UseableSecondarySkill(true) && _property.SkillContainer.GetSecondSkillUseCount() > 0
				&& _isEnableAutoPlayUseSkill && !PO.Logic.Combat.GetSecondSkillDelay())
			{
				// The pause starts even if no secondary slot passes validation, so primary skills
				// are then skipped too until it expires.
				_isEnableAutoPlayUseSkill = false;

				// 2차 스킬은 순서를 섞어서 검색
				ExtensionMethods.Shuffle(_secondaryQuickSlotList);
				for (int i = 0; i < _secondaryQuickSlotList.Count; ++i)
				{
					QuickslotID quickSlotId = _secondaryQuickSlotList[i];
					Skill.Property skillProperty = _property.SkillContainer.getProperty(quickSlotId);
					if (skillProperty != null && !skillProperty.IsServerLock && Executor.checkValidate(_property.Owner, skillProperty) == Executor.CheckResult.Success)
					{
						return quickSlotId;
					}
				}
			}

			if ((_property.SkillType & Property.SkillTypeFlag.SKILL_1) != 0)
			{
				if (_isEnableAutoPlayUseSkill == true)
				{
					_isEnableAutoPlayUseSkill = false;

					// Primary skills are tried in slot order _1 to _4, the first valid one
					// winning.
					for (int i = (int)QuickslotID._1; (int)QuickslotID._4 >= i; ++i)
					{
						QuickslotID quickSlotId = (QuickslotID)i;
						Skill.Property skillProperty = _property.SkillContainer.getProperty(quickSlotId);
						if (skillProperty != null && !skillProperty.IsServerLock && Executor.checkValidate(_property.Owner, skillProperty) == Executor.CheckResult.Success)
						{
							return quickSlotId;
						}
					}
				}
			}

			// The normal attack ignores the pause and is the fallback whenever the skill tiers
			// yield nothing.
			if ((_property.SkillType & Property.SkillTypeFlag.SKILL_NORMAL) != 0)
			{
				Skill.Property skill = _property.SkillContainer.getProperty(QuickslotID._0);
				if (Executor.checkValidate(_property.Owner, skill) == Executor.CheckResult.Success)
				{
					return QuickslotID._0;
				}
			}

			return QuickslotID.None;
		}

		// 캐릭터가 도발 상태인지 체크
		private bool _CheckTaunted()
		{
			// 도발상태일 경우 기본공격 스킬만 발동
			HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
			// The main hero from World is checked, not the property's owner.
			if (mainHero.check() == true && mainHero.get().getBuffManager().HasBuff(PParam3.PParamData_One._ID_Buff.BUFF_Taunt))
				return true;

			return false;
		}
	}
}
