/*
 * Hides the caster after its start animation, moves it to a random point around the pinned target,
 * and after a delay reveals it facing the target and plays the attack animation. Hiding and search
 * exclusion use the same key in _updateInstant and finishProc, so finishProc restores both if the
 * skill ends while the caster is hidden, for example through forceFinish when the target is lost.
 */
using UnityEngine;
using PO;
using PO.Buff;

namespace PO.Skill
{
	/// <summary>
	/// 타겟 주변으로 순간이동 후 공격
	/// </summary>
	public sealed class SKILL_Meruem_TeleportAttack : Object
	{
		// Skill External Property
		private float _teleportDelayTime;
		private float _teleportMinRandomDist;
		private float _teleportMaxRandomDist;
		
		// Skill State
		private float _currentTeleportDelayTime;
		
		public SKILL_Meruem_TeleportAttack(UnitRef caster, CastingInfo casting_info, Property skill_property)
		: base(caster, casting_info, skill_property)
		{
			
			
		}
		
		public override void startInstant()
		{
			base.startInstant();
			
			Monster monster = _caster.asMonster().get();
			
			monster.getAI().getVariable("TeleportAttackDelayTime").getValue(out _teleportDelayTime);
			monster.getAI().getVariable("TeleportAttackMinRandomDist").getValue(out _teleportMinRandomDist);
			monster.getAI().getVariable("TeleportAttackMaxRandomDist").getValue(out _teleportMaxRandomDist);
		}
		
		protected override void _updateInstant(float elapsed_time)
		{
			UnitRef targetRef = _casting_info.PinnedTarget;
			
			// Losing the target in any state ends the skill, and finishProc then undoes the
			// hiding.
			if (Ref.check(targetRef) == false)
			{
				forceFinish();
				return;
			}
			
			if (_state == State.Instant_Start)
			{
				if (_caster.get().isAnimationFinished(_cur_ani_name) == true)
				{
					// 안 보이게 만들어준다.
					_caster.get().hide(UnitVisibleKey.SKILL_Meruem_TeleportAttack);
					
					// Transit
					_state = State.Instant_Loop;
					
					// 탐색 제외
					_caster.get().excludeSearching(UnitExcludeKey.SKILL_Meruem_TeleportAttack, false);
					
					// 타겟 주변으로 텔레포트
					_caster.get().setPosition(_getRandomTargetPosition(), false);
					
					// Returns at once so the delay starts counting on the next update.
					return;
				}
			}
			else if (_state == State.Instant_Loop)
			{
				_currentTeleportDelayTime += elapsed_time;
				
				// The delay timer starts after the teleport; the test is strictly greater, so a
				// delay of 0 reveals the caster on the next update.
				if (_currentTeleportDelayTime > _teleportDelayTime)
				{
					// 모습 드러내기
					Vector3 dirToTarget = (targetRef.get().getPosition() - _caster.get().getPosition()).normalized;
					_caster.get().show(UnitVisibleKey.SKILL_Meruem_TeleportAttack);
					// Faces the target; this direction includes any height difference.
					_caster.get().setDirection(dirToTarget, true);
					
					// Animation Play
					string animation_name = _getAniName(1);
					_caster.get().getMoveAgent().setSpeed(_caster.get().getMoveSpeed()); //머룸이 일반공격을 하지 않아 일시적으로 처리
					
					// If slot 1 has no animation name, the state stays Instant_Loop and this
					// reveal block runs again on the next update.
					if (string.IsNullOrEmpty(animation_name) == false)
					{
						_cur_ani_name = _playAni(1, animation_name, false, 1.0f);
						_caster.get().includeSearching(UnitExcludeKey.SKILL_Meruem_TeleportAttack);
						_state = State.Instant_End;
					}
				}
			}
		}
		
		public override void finishProc()
		{
			base.finishProc();
			
			// 캐스터가 설정한 것 다시 복구 
			_caster.get().show(UnitVisibleKey.SKILL_Meruem_TeleportAttack);
			_caster.get().includeSearching(UnitExcludeKey.SKILL_Meruem_TeleportAttack);
		}
		
		private Vector3 _getRandomTargetPosition()
		{
			// Example: with min 2 and max 4, the point lies 2 to 4 units from the target on the
			// horizontal plane, at the target's height.
			float randDist = UnityEngine.Random.Range(_teleportMinRandomDist, _teleportMaxRandomDist);
			
			Vector3 rand
				= new Vector3(
					UnityEngine.Random.Range(-1f, 1f),
					0f,
					UnityEngine.Random.Range(-1f, 1f)
					).normalized;
			
			return _casting_info.PinnedTarget.get().getPosition() + (rand * randDist);
		}
	}
}
