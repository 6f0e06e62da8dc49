using UnityEngine;
using System.Collections.Generic;

namespace PO.Skill
{
	/// <summary>
	/// <para>거구 목장이 공격: 몬스터 돌진</para>
	/// SkillData (MonsterSkill/Mon15_MB_S1000_RushAttack)
	/// </summary>
	public sealed class SKILL_Cob_RushAttack : Object
	{
		/// <summary>
		/// Fixed dash destination, set once at loop start 20 units along _targetDir.
		/// </summary>
		private Vector3	_targetPos;
		private Vector3	_targetDir;
		private Vector3 _prevPos;
		/// <summary>
		/// Time the caster has not moved; after 0.5s it is treated as blocked.
		/// </summary>
		private float	_samePosCheckTimer = 0f;

		#region public

		/// <summary>
		/// SKILL_Cob_RushAttack 생성자
		/// </summary>
		/// <param name="caster">throw한 유닛의 레퍼런스 궤도 발생 유닛</param>
		/// <param name="casting_info">궤도체 발사에 필요한 정보</param>
		/// <param name="skill_property">궤도체 발사 관련 프로퍼티</param>
		public SKILL_Cob_RushAttack(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
		{
		}

		/// <summary>
		/// 스킬 시작시 실행
		/// </summary>
		public override void startInstant()
		{
			base.startInstant();
			// Dash speed is hard-coded; finishProc restores the normal move speed.
			_caster.get().getMoveAgent().setSpeed(16f);
		}

		/// <summary>
		/// 프레임별 처리
		/// </summary>
		protected override void _updateInstant(float elapsed_time)
		{
			// 목표구가 유효하지 않은 경우 사용자 보호
			if (!Ref.check(_caster)) return;
			
			// 스킬 시작(우선) ...
			if (_state == State.Instant_Start)
			{
				if (Ref.check(_caster.get().getMainTargetUnit()))
				{
					// The direction is measured on the ground plane and re-aimed each frame during
					// wind-up, so the dash locks onto the target's position when the wind-up ends.
					_targetDir = _caster.get().getMainTargetUnit().get().getPosition2D() - _caster.get().getPosition2D(); _targetDir.Normalize();
				}
				else
				{
					_targetDir = _caster.get().getDirection();
				}

				_caster.get().setDirection(_targetDir);
				
				// 준비 모션 종료시 바로 루프로...
				if (_caster.get().isAnimationFinished(_cur_ani_name))
				{
					var aniName = _getAniName(1);
					if (!string.IsNullOrEmpty(aniName))
					{
						_state = State.Instant_Loop;
						// The loop plays at 1.6x speed.
						_cur_ani_name = _playAni(1, aniName, true, 1.6f);
						_targetPos = _caster.get().getPosition() + _targetDir * 20f;
					}
					else
					{
						_state = State.Instant_End;
					}
				}
			} 
			
			// ... 스킬 루프 ...
			else if (_state == State.Instant_Loop)
			{
				_caster.get().getMoveAgent().moveTo(_targetPos);
				_caster.get().setDirection(_targetDir);
				
				//피격대상 체크
				List<UnitRef> TargetTypeList = new List<UnitRef>();
				if (Ref.check(_caster.get().getMainTargetUnit()))
				{
					TargetTypeList.Add(_caster.get().getMainTargetUnit());
				}
				
				// A hit both applies the effect and ends the dash, so one rush damages at most
				// once.
				if (_CheckCollisionTargets(TargetTypeList))
				{
					startEffect(0, 0f, 0);
					_state = State.Instant_End;
				}
				
				// Squared distance within 1 means within 1 unit of the destination.
				if(Vector3.SqrMagnitude(_targetPos - _caster.get().getPosition()) <= 1f)
				{
					_state = State.Instant_End;
				}
				else
				{
					// Exact Vector3 equality: any tiny movement resets the stuck timer.
					if(_prevPos == _caster.get().getPosition())
					{
						_samePosCheckTimer += elapsed_time;
						if (_samePosCheckTimer > 0.5f)
						{
							_state = State.Instant_End;
						}
					}
					else
					{
						_samePosCheckTimer = 0f;
						_prevPos = _caster.get().getPosition();
					}					
				}
			}
			
			// ... 스킬 엔드
			else if (_state == State.Instant_End)
			{
				_caster.get().getMoveAgent().stop();
				// Stopping first keeps the agent from continuing toward _targetPos after the skill
				// ends.
				forceFinish();
			}
			
			else
			{
				if (_caster.get().isAnimationFinished(_cur_ani_name))
				{
					_state = State.Instant_End;
				}
			}
		}
		public override void finishProc()
		{
			base.finishProc();
			// This also restores the speed and stops movement when the skill is cut short from outside.
			_caster.get().getMoveAgent().setSpeed(_caster.get().getMoveSpeed());
			_caster.get().getMoveAgent().stop();
		}
		#endregion

		#region private
		/// <summary>
		/// 충돌 체크해서 히트 대상 여부 결정
		/// </summary>
		private bool _CheckCollisionTargets(List<UnitRef> targetList)
		{
			// 피격체크
			List<UnitRef> hitCheckList = null;
			Scanner.circle(_caster.get().getPosition(), _caster.get().getCollider().radius, Config.TargetSearchDist_Y, targetList, out hitCheckList);
			
			if (hitCheckList.Count > 0)
			{
				return true;
			}
			return false;
		}
		#endregion
	}
}
