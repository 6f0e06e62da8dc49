/*
 * Runs a hero's attack followed by a dash. After the opening animation (index 0), the hero moves
 * _moveDist backward or forward depending on how close the closest enemy is, then plays a
 * finishing animation (index 3). _updateInstant steps from Instant_Start to Instant_Loop to
 * Instant_End, and each step waits for the animation named in _cur_ani_name to finish. If there is
 * no live closest enemy, the dash is skipped and animation 3 plays directly.
 */
using UnityEngine;

namespace PO.Skill
{
	/// <summary>
	/// 휩쓸기 공격
	/// </summary>
	public sealed class SKILL_StapFire : Object
	{
		private float _moveDist; // 이동 거리(스킬이펙터 참고)
		private float _moveTime; // 이동 속도

		public SKILL_StapFire(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
		{
			PParam3.PParamData_One.Data_Skill staff_skill = Property.getRawSkillData();
			// Both distance and time come from the skill's custom parameters, scaled by
			// Constants.DIVIDE_VALUE.
			_moveDist = staff_skill.CustomParam_2 * Constants.DIVIDE_VALUE;
			_moveTime = staff_skill.CustomParam_3 * Constants.DIVIDE_VALUE;
		}

		/// <summary>
		/// 즉시 시전 단계.
		/// </summary>
		public override void startInstant()
		{
			// A second call during Instant_Start does nothing, so the opening animation is not
			// restarted.
			if (_state == State.Instant_Start) return;

			_state = State.Instant_Start;
			
			int ani_index = 0;
			string ani_name = _getAniName(ani_index);
			if (!string.IsNullOrEmpty(ani_name))
			{
				float atk_speed = _caster.get().getAttackSpeed();
				_cur_ani_name = _playAni(ani_index, ani_name, false, atk_speed);
			}
			else
			{
				startEffect(0, 0f);
			}
		}

		/// <summary>
		/// 시전 단계 갱신.
		/// </summary>
		/// <param name="elapsed_time">경과 시간(초 단위)</param>
		protected override void _updateInstant(float elapsed_time)
		{
			if(_state == State.Instant_Start) {
				if(_caster.get().isAnimationFinished(_cur_ani_name)) {
					Hero caster_hero = _caster.asHero().get();
					UnitRef enemy1 = _casting_info.ClosestEnemy;
					int AFIndex = 3;
                    if (enemy1.check() == true && enemy1.get().isCorpse() == false)
                    {
                        //거리가 재공격가능 거리범위 안에있나?
						Vector3 dir3f_Target = enemy1.get().getPosition2D() - caster_hero.getPosition2D();
						float fTargetRadius = enemy1.get().getRadius();
						float fSelfRadius = caster_hero.getRadius();
						// The range is CustomParam_1 scaled, plus both radii, plus 0.1. For
						// example, 2 + 0.5 + 0.5 + 0.1 = 3.1, compared in 2D against 9.61 squared.
						float enableRange = (this.Property.getRawSkillData().CustomParam_1 * Constants.DIVIDE_VALUE) + fTargetRadius + fSelfRadius + 0.1f;
                        string s;
						if (dir3f_Target.sqrMagnitude <= enableRange * enableRange) //빗변을 구할때 루트를 씌우지 않고 계산하자
						{
							//근위치라서 사격후 뒷구르다 
							MoveAgent agent1 = _caster.get().getMoveAgent();

							// The speed is distance divided by time, so 4 units over 0.5 seconds
							// gives 8 units per second.
							float real_speed = _moveDist * (1f / _moveTime);
							agent1.setSpeed(real_speed);
							agent1.moveToDir(-_caster.get().getDirection(), _moveDist);
							// A close enemy makes the hero dash backward with animation 2;
							// otherwise it dashes forward with animation 1.
							AFIndex = 2;
						}
						else
						{
							MoveAgent agent1 = _caster.get().getMoveAgent();
							float real_speed = _moveDist * (1f / _moveTime);
							agent1.setSpeed(real_speed);
							agent1.moveToDir(_caster.get().getDirection(), _moveDist);
							AFIndex = 1;
						}
						s = _getAniName(AFIndex);

						if(!string.IsNullOrEmpty(s))
						{
							float atk_speed = _caster.get().getAttackSpeed();
							_cur_ani_name = _playAni(AFIndex, s, false, atk_speed);

							// The state advances only when animation 2 or 1 has a name; otherwise
							// this branch runs again on the next frame.
							_state = State.Instant_Loop;
						}
					}
					else
                    {
						string ASname = _getAniName(AFIndex);
						float atk_speed = _caster.get().getAttackSpeed();
						_cur_ani_name = _playAni(AFIndex, ASname, false, atk_speed);
						_state = State.Instant_End;
                    }
				}
			}
			else if(_state == State.Instant_Loop) {
				if(_caster.get().isAnimationFinished(_cur_ani_name))
				{
					string s = _getAniName(3);
					float atk_speed = _caster.get().getAttackSpeed();
					this._cur_ani_name = _playAni(3, s, false, atk_speed);

					_state = State.Instant_End;
				}
			}
			else if(_state == State.Instant_End) {
				if(_caster.get().isAnimationFinished(_cur_ani_name))
				{
					finishInstant();
				}
			}
		}

		/// <summary>
		/// 즉시 시전 단계 종료 처리.
		/// </summary>
		public override void finishInstant()
		{
			// Sets Instant_End once; a call made while already in Instant_End changes nothing.
			if (_state == State.Instant_End) return;

			_state = State.Instant_End;
		}
	}
}
