/*
 * Computes skill damage and heal amounts from attacker and defender UnitStat values. damage and
 * heal switch on SkillDamageType. Constant and target-value types use plain arithmetic, while the
 * two attack types go to _calc_damage or _calc_heal with either a flat add (ratio 100) or a ratio
 * (flat 0). _calc_damage rolls evasion, then critical, then combines a physical attack/defence
 * curve with five elemental parts, applies random deviation and floors the result at 1.
 * Percentage-style stats are divided by 10000, so 2500 contributes 0.25.
 */
using PO.Logic;
using UnityEngine;

// 주의!! 특별한 사유 없이 수정하지 마세요!
namespace PO
{
	/// <summary>
	/// Per-skill critical overrides read by _isCritical: AlwaysCritical forces a critical unless
	/// the hit is a buff effect, and AddComboCritical is added to the critical chance as a
	/// fraction. It is dereferenced on every non-evaded, non-buff attack-type hit, so those calls
	/// need an instance.
	/// </summary>
	public class DamageCalcData
	{
		public bool AlwaysCritical;
		public float AddComboCritical;
	}

	public class DamageCalculator
    {
		//====================================================================================================
		/// <summary>
		/// 데미지 계산함수
		/// </summary>
		/// <param name="attacker_stat">공격자 스탯</param>
		/// <param name="defender_stat">피격자 스탯</param>
		/// <param name="damage_type">계산타입</param>
		/// <param name="damage_calc_value">PParam</param>
		/// <param name="event_input_value">이벤트 입력 수치</param>
		/// <param name="deviation">편차</param>
		/// <param name="is_normal_attack">일반공격 여부</param>
		/// <param name="is_skill_attack">스킬공격 여부</param>
		/// <param name="defender_is_pc">피격자 pc 여부</param>
		/// <param name="defender_is_boss">피격자 보스 여부</param>
		/// <param name="attacker_is_pc">공격자 pc 여부</param>
		/// <param name="attacker_is_boss">공격자 보스 여부</param>
		/// <param name="is_close">근거리 여부</param>
		/// <param name="is_range">원거리 여부</param>
		/// <param name="stack">스택</param>
		/// <param name="is_buff_effect">버프 이펙트 여부</param>
		/// <param name="is_evade_impossible">회피 불가능 여부</param>
		/// <param name="is_critical">크리티컬 여부</param>
		/// <param name="is_evade">회피 여부</param>
		/// <returns>계산값</returns>
		//====================================================================================================
		public static int damage(
            UnitStat                                         attacker_stat,
			UnitStat                                         defender_stat,
			PParam3.PParamData_One.SkillDamageType          damage_type,
			int                                             damage_calc_value,
			int                                             event_input_value,
			float                                            deviation,
			int                                              is_normal_attack,
			int                                              is_skill_attack,
			int                                              defender_is_pc,
			int                                              defender_is_boss,
			int                                              attacker_is_pc,
			int                                              attacker_is_boss,
			int                                              is_close,
			int                                              is_range,
			int                                              stack,
			bool                                             is_buff_effect,
			bool                                             is_evade_impossible,
			DamageCalcData									skillCalcData,
			ref bool                                         is_critical,
			ref bool										is_evade)
		{
			// Both flags start false, so damage types that never roll report no critical and no
			// evasion.
			int res_damage = 0;
			is_evade = false;
			is_critical = false;

			switch(damage_type)
			{
			case PParam3.PParamData_One.SkillDamageType.SDT_Const:
                {
                    // Only this case uses stack, and it has no evade, critical or floor; a value
                    // of 150 with 3 stacks gives 450, and 0 stacks gives 0.
                    res_damage = damage_calc_value * stack;

                    break;
                }				
			case PParam3.PParamData_One.SkillDamageType.SDT_AttackAdd:
				{
					// damage_calc_value is a flat addition to attack, with the ratio argument
					// fixed at 100.
					res_damage = _calc_damage(
					   attacker_stat,
					   defender_stat,
					   damage_calc_value,
					   100,
						is_normal_attack,
						is_skill_attack,
						defender_is_pc,
						defender_is_boss,
						attacker_is_pc,
						attacker_is_boss,
						is_close,
						is_range,
						is_buff_effect,
						is_evade_impossible,
						deviation,
						skillCalcData,
						ref is_critical,
						ref is_evade);

					break;
				}
			case PParam3.PParamData_One.SkillDamageType.SDT_AttackRatio:
                {
                    // damage_calc_value becomes the ratio argument, with no flat addition.
                    res_damage = _calc_damage(
                        attacker_stat,
                        defender_stat,
                        0,
                        damage_calc_value,
						is_normal_attack,
						is_skill_attack,
						defender_is_pc,
						defender_is_boss,
						attacker_is_pc,
						attacker_is_boss,
						is_close,
						is_range,
						is_buff_effect,
						is_evade_impossible,
						deviation,
						skillCalcData,
						ref is_critical,
						ref is_evade);

                    break;
                }
			case PParam3.PParamData_One.SkillDamageType.SDT_DestValueAdd:
                {
                    // Adds to the incoming event value with no rolls; the result can be zero or
                    // negative.
                    res_damage = event_input_value + damage_calc_value;

                    break;
                }
			case PParam3.PParamData_One.SkillDamageType.SDT_DestValueRatio:
                {
                    // Scales the event value by damage_calc_value over
                    // Constants.DIVIDE_VALUE_HUNDRED_INT, with the division done before the
                    // multiplication and the product truncated to int.
                    res_damage = (int)((event_input_value) * (damage_calc_value / Constants.DIVIDE_VALUE_HUNDRED_INT));

                    break;
                }
			case PParam3.PParamData_One.SkillDamageType.SDT_MaxHPRatio:
				{
                    // Same scaling as the previous case, applied to the defender's max HP.
                    res_damage = (int)((defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_MaxHP)) * (damage_calc_value / Constants.DIVIDE_VALUE_HUNDRED_INT));
					
					break;
				}
			}

            return res_damage;
        }

		//====================================================================================================
		/// <summary>
		/// 힐량 계산함수
		/// </summary>
		/// <param name="attacker_stat">공격자 스탯</param>
		/// <param name="defender_stat">피격자 스탯</param>
		/// <param name="damage_type">계산타입</param>
		/// <param name="damage_calc_value">PParam</param>
		/// <param name="event_input_value">이벤트 입력 수치</param>
		/// <param name="deviation">편차</param>
		/// <param name="stack">스택</param>
		/// <param name="is_buff_effect">버프 이펙트 여부</param>
		/// <param name="is_critical">크리티컬 여부</param>
		/// <returns>계산값</returns>
		//====================================================================================================
		public static int heal(
			UnitStat attacker_stat,
			UnitStat defender_stat,
			PParam3.PParamData_One.SkillDamageType damage_type,
			int damage_calc_value,
			int event_input_value,
			float deviation,
			int stack,
			bool is_buff_effect,
			ref bool is_critical)
		{
			int res_heal = 0;
			// Only the attack-based heal types roll a critical; every other type reports false.
			is_critical = false;

			switch(damage_type)
			{
			case PParam3.PParamData_One.SkillDamageType.SDT_Const:
				res_heal = damage_calc_value * stack;
				break;
			case PParam3.PParamData_One.SkillDamageType.SDT_AttackAdd:
				// Flat heal bonus with the ratio argument fixed at 100; defender stats are not
				// consulted.
				res_heal = _calc_heal(
					attacker_stat,
					damage_calc_value,
					100,
					is_buff_effect,
					deviation,
					ref is_critical);
				break;
			case PParam3.PParamData_One.SkillDamageType.SDT_AttackRatio:
				// Ratio heal with no flat bonus.
				res_heal = _calc_heal(
					attacker_stat,
					0,
					damage_calc_value,
					is_buff_effect,
					deviation,
					ref is_critical);
				break;
			case PParam3.PParamData_One.SkillDamageType.SDT_DestValueAdd:
				res_heal = event_input_value + damage_calc_value;
				break;
			case PParam3.PParamData_One.SkillDamageType.SDT_DestValueRatio:
				res_heal = (int)((event_input_value) * (damage_calc_value / Constants.DIVIDE_VALUE_HUNDRED_INT));
				break;
			case PParam3.PParamData_One.SkillDamageType.SDT_MaxHPRatio:
				{
					// Multiplies by Constants.DIVIDE_VALUE_HUNDRED rather than dividing by the
					// _INT constant, and then floors at 1, so this heal type always restores at
					// least 1.
					res_heal = (int)((defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_MaxHP)) * (damage_calc_value * Constants.DIVIDE_VALUE_HUNDRED));
					if (res_heal <= 0)
						res_heal = 1;
					break;
				}
			}

			return res_heal;
		}


		//====================================================================================================
		/// <summary>
		/// 크리티컬 계산
		/// </summary>
		/// <param name="attacker_stat">공격자 스탯</param>
		/// <param name="defender_stat">피격자 스탯</param>
		/// <param name="is_buff_effect">버프이펙트인지 아닌지</param>
		/// <returns>치명타인가</returns>
		//====================================================================================================
		private static bool _isCritical(UnitStat attacker_stat, UnitStat defender_stat, bool is_buff_effect, DamageCalcData skillCalcData)
        {
            // Buff effects never crit, and AlwaysCritical wins before any roll.
            if (is_buff_effect)
                return false;
			if (skillCalcData.AlwaysCritical)
				return true;

			float cri      = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Critical);
			float critical = defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_CriticalResist);
			// Chance is attacker critical reduced by the defender's resist, plus the combo bonus.
			// Example: critical 3000 and resist 2000 give 3000 × 0.8 / 10000 = 0.24; with a 0.05
			// combo bonus the hit crits when the 0 to 1 roll is below 0.29.
			return (cri * (1f - critical / 10000f) / 10000f) + skillCalcData.AddComboCritical > Random.Range(0f, 1f);
		}
		
		//====================================================================================================
		/// <summary>
		/// 치유 크리티컬 계산
		/// </summary>
		/// <param name="attacker_stat">공격자의 스탯</param>
		/// <param name="is_buff_effect">버프 이펙트인지 아닌지</param>
		/// <returns>치명타인가</returns>
		//====================================================================================================
		private static bool _isCriticalHeal(UnitStat attacker_stat, bool is_buff_effect)
		{
			if (is_buff_effect)
				return false;


			float critical = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Critical);
			// Heal crit chance ignores any defender resist: 2500 critical means a 25% chance.
			return (critical / 10000f > Random.Range(0f, 1f));
		}

		//====================================================================================================
		/// <summary>
		/// 회피 계산
		/// </summary>
		/// <param name="attacker_stat">공격자 스탯</param>
		/// <param name="defender_stat">피격자 스탯</param>
		/// <param name="is_buff_effect">버프 이펙트 효과 여부</param>
		/// <param name="is_evade_impossible">회피 불가능 여부</param>
		/// <returns>회피했는지</returns>
		//====================================================================================================
		private static bool _isEvade(UnitStat attacker_stat, UnitStat defender_stat, bool is_buff_effect, bool is_evade_impossible)
        {
            if (is_buff_effect)
                return false;

			// Buff effects and evade-proof hits always land, since both checks return before any
			// roll.
			if (is_evade_impossible)
				return false;

			float attacker_hit = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Hit);
			float defender_dodge = defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Dodge);
            // Hit is reduced by dodge, and a roll over hit + dodge evades when it exceeds that
            // reduced hit. Example: hit 8000 and dodge 2000 give 6400 against a 0 to 10000 roll,
            // about a 36% evade. With both stats at 0, the roll is 0 and the hit lands.
            float hit_result = (attacker_hit * (1f - defender_dodge / 10000f));
			float rand_result = Random.Range(0f, attacker_hit + defender_dodge);
            if (hit_result >= rand_result)
                return false;

            return true;
        }
        
        //====================================================================================================
        /// <summary>
        /// 데미지 계산
        /// </summary>
        /// <param name="attacker_stat">공격자의 스탯</param>
        /// <param name="defender_stat">피격자의 스탯</param>
        /// <param name="is_normal_attack">일반 공격인가</param>
        /// <param name="is_skill_attack">스킬 공격인가</param>
        /// <param name="defender_is_pc">피격자가 PC인가</param>
        /// <param name="defender_is_boss">피격자가 보스인가</param>
        /// <param name="attacker_is_pc">공격자가 PC인가</param>
        /// <param name="attacker_is_boss">공격자가 보스인가</param>
        /// <param name="is_close">근거리인가</param>
        /// <param name="is_range">원거리인가</param>
        /// <param name="is_buff_effect">버프 이펙트인가</param>
        /// <param name="is_evade_impossible">회피 불가인가</param>
        /// <param name="is_critical">크리티컬인가</param>
        /// <param name="is_evade">회피인가</param>
        /// <returns>데미지</returns>
        //====================================================================================================
        private static int _calc_damage(
			UnitStat attacker_stat,
			UnitStat defender_stat, 
			int      add_value,
            int      ratio_value,
            int      is_normal_attack,
            int      is_skill_attack,
            int      defender_is_pc,
            int      defender_is_boss,
            int      attacker_is_pc,
            int      attacker_is_boss,
            int      is_close,
            int      is_range,
            bool     is_buff_effect,
            bool     is_evade_impossible,
            float       deviation,
			DamageCalcData skillCalcData,
			ref bool    is_critical,
            ref bool    is_evade)
        {
            
            // Evasion is rolled first; an evaded hit returns 0 with is_critical still false, and
            // that 0 is this method's only result below 1.
            is_evade = _isEvade(attacker_stat, defender_stat, is_buff_effect, is_evade_impossible);
            if (is_evade)
            {
                return 0;
            }

            is_critical = _isCritical(attacker_stat, defender_stat, is_buff_effect, skillCalcData);
            // The 0/1 form lets the critical bonus be switched by multiplication, like the int
            // flags below.
            int i_is_critical = is_critical ? 1 : 0;

			float attack                  = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Attack);				    // 공격력
			float extra_attack            = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BasicsAttack);          // 기본형 퍼센트	
			float skill_attack            = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_SkillAttack);			// 스킬형 퍼센트		
			float player_attack           = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_PvPAttack);				// 사람형 퍼센트			
			float boss_attack             = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BossAttack);			// 보스형 퍼센트			
			float critical_attack         = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_CriticalAttack);		// 치명형 퍼센트			
			float critical_defence        = defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_CriticalDefence);		// 치명 저항력 퍼센트			
			// Each int flag is 0 or 1, so a bonus counts only when it applies; the skill bonus
			// needs is_skill_attack, and the PvP bonus needs a PC defender.
			float basics_attack_add       = extra_attack * (is_normal_attack);
			float skill_attack_add        = skill_attack * (is_skill_attack);
			float player_attack_add       = player_attack * (defender_is_pc);
			float boss_attack_add         = boss_attack * (defender_is_boss);
			// Critical bonus reduced by the defender's critical defence: 5000 against 2000 adds
			// 4000, and it adds nothing on a non-critical hit.
			float critical_attack_add     =	critical_attack * (1f - (critical_defence / 10000f)) * (i_is_critical);
			float flat_attack			  = add_value;
			float skill_attack_ratio      = ratio_value * (Constants.DIVIDE_VALUE_HUNDRED); 
			// All applicable bonuses are summed before scaling attack. Example: attack 1000 with a
			// 2000 skill bonus gives 1000 × 1.2 = 1200; the flat value is added, and the sum is
			// multiplied by skill_attack_ratio.
			float basics_attack = ((attack * (1f + (basics_attack_add + skill_attack_add + player_attack_add + boss_attack_add + critical_attack_add) / 10000f)) + flat_attack) * skill_attack_ratio;

			float defence                 = defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Defence);					// 방어력
			float short_range_defence     = defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_ShortRangeDefence);
			float long_range_defence      = defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_LongRangeDefence);
			float player_defence          = defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_PvPDefence);				// 사람형 퍼센트			
			float boss_defence            = defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BossDefence);			// 보스형 퍼센트			
			float penetrate_attack        = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_PenetrateAttack);         // 관통
			float short_range_defence_add = short_range_defence * (is_close);
			float long_range_defence_add  = long_range_defence * (is_range);
			float player_defence_add      = player_defence * (attacker_is_pc);
			float boss_defence_add        = boss_defence * (attacker_is_boss);
			// Penetration removes a share of base defence after the range, PvP and boss bonuses
			// are applied. Example: defence 1000 with a 1000 close-range bonus and 3000
			// penetration gives 1100 - 300 = 800.
			float penetrated_defence      = defence * (penetrate_attack / 10000f);
			float basics_defence          = (defence * (1f + (short_range_defence_add + long_range_defence_add + player_defence_add + boss_defence_add) / 10000f) - penetrated_defence);
			// Penetration above 100% could push defence negative; it is clamped to 0 before the
			// curves.
			if (basics_defence < 0f)
				basics_defence = 0f;

			// Potential enlarges the denominator of the diminishing term below, slowing how fast
			// large attack values are discounted.
			float potential               = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Potential);
			float omission_offense        = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_IgnoreAttack);			// 버림 공격력
			float damage_boost            = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_DmgBoost);						// 추가 데 뎀		
			float damage_resist           = defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_DmgResist);						// 추가 데 뎀 저항


			// Attack is multiplied by a factor that falls as attack grows, because attack over
			// (attack + DAMAGE_CONST2 + potential) approaches 1; defence over DAMAGE_CONST4 is
			// then subtracted. Unlike the elemental parts, this value is not clamped at zero.
			float fore_damage             = basics_attack * ((SharedConstants.DAMAGE_CONST1) - ((basics_attack) / ((basics_attack) + (SharedConstants.DAMAGE_CONST2) + potential))) / SharedConstants.DAMAGE_CONST3 - (basics_defence) / SharedConstants.DAMAGE_CONST4;
			// Second defence reduction: defence over (defence + DAMAGE_CONST5), scaled by
			// DAMAGE_CONST6, is taken off 1, so it deepens as defence grows but never reaches it.
			float back_damage             = 1f - basics_defence / (basics_defence + SharedConstants.DAMAGE_CONST5) * SharedConstants.DAMAGE_CONST6;

			// Ignore-attack is added after both defence steps, then damage boost reduced by resist
			// scales the whole: boost 2000 against resist 5000 gives × 1.1.
			float damage                  = (fore_damage * back_damage + omission_offense) * (1f + damage_boost * (1f - damage_resist / 10000f) / 10000f);

			// 속성 데미지

			float att_boost               = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_AttributeBoost);
			float att_resist              = defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_AttributeResist);

			// Same boost-against-resist shape as damage boost, applied only to the elemental sum
			// below.
			float att_alt                 = (1f + att_boost * (1f - att_resist / 10000f) / 10000f);
			

			// All-attribute attack and defence are added to each of the five elements before their
			// curves.
			float attack_all		      = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_AllAttributeAttack);					// 속성 전체 공격력
			float defence_all             = defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_AllAttributeDefence);					// 속성 전체 방어력

			float fire_attack             = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_FireAttack) + attack_all;				// 속성 화
			float fire_defence            = defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_FireDefence) + defence_all;				// 속성 화

			// Each element reuses the physical attack/defence curve, with potential included, on
			// its own attack and defence pair.
			float fire_fore_damage        = fire_attack * ((SharedConstants.DAMAGE_CONST1) - ((fire_attack) / ((fire_attack) + (SharedConstants.DAMAGE_CONST2) + potential))) / SharedConstants.DAMAGE_CONST3 - (fire_defence) / SharedConstants.DAMAGE_CONST4;
			float fire_back_damage        = 1f - fire_defence / (fire_defence + SharedConstants.DAMAGE_CONST5) * SharedConstants.DAMAGE_CONST6;
			float fire_damage             = Mathf.Max(0f, fire_fore_damage * fire_back_damage);

			float water_attack            = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_WaterAttack) + attack_all;				// 속성 수
			float water_defence           = defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_WaterDefence) + defence_all;				// 속성 수

			float water_fore_damage       = water_attack * ((SharedConstants.DAMAGE_CONST1) - (water_attack / (water_attack + (SharedConstants.DAMAGE_CONST2) + potential))) / SharedConstants.DAMAGE_CONST3 - (water_defence) / SharedConstants.DAMAGE_CONST4;
			float water_back_damage       = 1f - water_defence / (water_defence + SharedConstants.DAMAGE_CONST5) * SharedConstants.DAMAGE_CONST6;
			float water_damage            = Mathf.Max(0f, water_fore_damage * water_back_damage);

			float earth_attack            = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_EarthAttack) + attack_all;				// 속성 지
			float earth_defence           = defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_EarthDefence) + defence_all;				// 속성 지

			float earth_fore_damage       = earth_attack * ((SharedConstants.DAMAGE_CONST1) - (earth_attack / (earth_attack + (SharedConstants.DAMAGE_CONST2) + potential))) / SharedConstants.DAMAGE_CONST3 - (earth_defence) / SharedConstants.DAMAGE_CONST4;
			float earth_back_damage       = 1f - earth_defence / (earth_defence + SharedConstants.DAMAGE_CONST5) * SharedConstants.DAMAGE_CONST6;
			float earth_damage            = Mathf.Max(0f, earth_fore_damage * earth_back_damage);

			float wind_attack             = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_WindAttack) + attack_all;				// 속성 풍
			float wind_defence            = defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_WindDefence) + defence_all;				// 속성 풍

			float wind_fore_damage        = wind_attack * ((SharedConstants.DAMAGE_CONST1) - (wind_attack / (wind_attack + (SharedConstants.DAMAGE_CONST2) + potential))) / SharedConstants.DAMAGE_CONST3 - (wind_defence) / SharedConstants.DAMAGE_CONST4;
			float wind_back_damage        = 1f - wind_defence / (wind_defence + SharedConstants.DAMAGE_CONST5) * SharedConstants.DAMAGE_CONST6;
			float wind_damage             = Mathf.Max(0f, wind_fore_damage * wind_back_damage);

			float poison_attack           = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_PoisonAttack) + attack_all;
			float poison_defence          = defender_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_PoisonDefence) + defence_all;

			float poison_fore_damage      = poison_attack * ((SharedConstants.DAMAGE_CONST1) - (poison_attack / (poison_attack + (SharedConstants.DAMAGE_CONST2) + potential))) / SharedConstants.DAMAGE_CONST3 - (poison_defence) / SharedConstants.DAMAGE_CONST4;
			float poison_back_damage      = 1f - poison_defence / (poison_defence + SharedConstants.DAMAGE_CONST5) * SharedConstants.DAMAGE_CONST6;
			float poison_damage           = Mathf.Max(0f, poison_fore_damage * poison_back_damage);

			// Elemental parts, each at least 0 (an element's defence without its attack takes
			// nothing off), are added to physical damage and are not affected by critical, ratio
			// or flat bonus.
			float sum_damage              = damage + (fire_damage + water_damage + earth_damage + wind_damage + poison_damage) * att_alt;

			// Deviation scales the total by a random factor between -deviation and +deviation:
			// 1000 with 0.1 lands between 900 and 1100, truncated toward zero by the int cast.
			int return_damage             = (int)(sum_damage + sum_damage * Random.Range(-deviation, deviation));

			// A landed hit always deals at least 1, even when defence outweighs attack.
			if (return_damage <= 0)
				return_damage = 1;

			return return_damage;
        }
		
		//====================================================================================================
		/// <summary>
		/// 치유 계산
		/// </summary>
		/// <param name="attacker_stat">공격자의 스탯</param>
		/// <param name="is_buff_effect">버프 이펙트인가</param>
		/// <param name="is_critical">치명타인가</param>
		/// <returns>치유</returns>
		//====================================================================================================
		private static int _calc_heal(
			UnitStat attacker_stat,
			int      add_value,
			int      ratio_value,
			bool     is_buff_effect,
			float       deviation,
			ref bool    is_critical)
		{
			int return_heal = 0;
			// Heal crit uses only the healer's critical stat; a buff effect never crits.
			is_critical = _isCriticalHeal(attacker_stat, is_buff_effect);
			int i_is_critical = is_critical ? 1 : 0;

			float attack                  = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Attack);				    // 공격력
			float skill_attack            = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_SkillAttack);			// 스킬형 퍼센트		
			float critical_attack         = attacker_stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_CriticalAttack);		// 치명형 퍼센트			
			float flat_attack			  = add_value;
			float skill_attack_ratio      = ratio_value * (Constants.DIVIDE_VALUE_HUNDRED); 
			// Heal uses attack, the skill bonus and the critical bonus, with no flag or defence
			// involved. Example: attack 1000, skill 2000 and critical 5000 on a critical give 1000
			// × 1.7 = 1700, plus the flat value, times skill_attack_ratio.
			float basics_heal = ((attack * (1f + (skill_attack + critical_attack * i_is_critical) / 10000f)) + flat_attack) * skill_attack_ratio;

			// Same deviation roll and int truncation as damage.
			return_heal = (int)(basics_heal + basics_heal * Random.Range(-deviation, deviation));

			// Attack-based heals always restore at least 1.
			if (return_heal <= 0)
				return_heal = 1;

			return return_heal;
		}
	}
}
