/*
 * Turns one skill effect into per-target results, then carries those results out on the game
 * state. calculate is the first pass. It filters out invalid and dead targets, rolls the effect
 * probability for each target, and fills SkillEffectResult records through DamageCalculator or
 * plain field copies. It can also add a drain heal for the caster, conditional extra buffs and
 * amplifier damage. apply is the second pass, called once per result; it dispatches by EffectType
 * to private appliers that change HP, buffs or stats, show numbers and effects, and handle deaths,
 * fairy auto-skills and stochastic triggers. The buff applier also keeps per-target counters that
 * shorten repeated mez debuffs, using the two duration helpers near the end of the class.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PParam3;
using static PParam3.PParamData_One;
using PO;
using PO.Buff;
using PO.Logic;
using PO.Network;
using PO.Skill;
using PO.UI;

namespace PO
{
    /// <summary>
    /// All members are static and the class holds no state of its own; everything it changes lives
    /// in the units, their buff managers and the singletons it reaches.
    /// </summary>
    public class SkillEffectProcessor
    {
        private const float CLOSE_ATTACK_CHECK_DIST = 3f;

        /**
         * @brief 스킬효과계산기의 계산 결과테이블을 생성하는 역할.
         */
        public static List<SkillEffectResult> calculate
        (
                int level,
                UnitRef caster, 
                List<UnitRef> apply_target_list, 
                Skill.EffectPParamData effect_data, 
                List<float> effect_params, 
                int event_input_value, 
                float probability, 
                float damage_deviation,
                int is_normal_attack, 
                int is_skill_attack,
                bool is_buff_effect,
                bool is_close,
                bool is_evade_impossible,
                int stack,
                DamageCalcData skillCalcData
        )
        {
            // The list comes back empty, never null, when the caster reference is invalid, so
            // callers can loop over it without a null check.
            List<SkillEffectResult> effect_result = new List<SkillEffectResult>();
            if ( !Ref.check(caster) ) return effect_result;
        
            // Only the main effect is chosen by type here; the addition-buff and amplifier passes
            // below run afterwards for every effect type, including SET_Return and unknown types.
            switch(effect_data.EffectType)
            {
                case SkillEffectType.SET_DamageHP:
                    {
                        //HP 피해
                        for(int i = 0; i < apply_target_list.Count; ++i)
                        {
                            // Invalid references and corpses are skipped before the roll, so they
                            // never use up a random draw.
                            if ( !Ref.check(apply_target_list[i]) ) continue;
                            if ( apply_target_list[i].get().isCorpse() ) continue;

                            // A probability of 0 means the effect always lands; otherwise a roll
                            // in 0..100 above it skips this target. For example, with probability
                            // 30 a roll of 45.2 skips and a roll of 12 applies. Each target rolls
                            // on its own.
                            if (probability != 0 && UnityEngine.Random.Range(0f, 100f) > probability) continue;

                            SkillEffectResult result = new SkillEffectResult();
                            result.EffectData = effect_data;
                            result.TargetUnit = apply_target_list[i];
                            result.EffectType = effect_data.EffectType;
                            result.IsBuffEffect = is_buff_effect;

                            // 방어자 타입 정보 체크
                            bool defender_is_pc = false;
                            bool defender_is_boss = false;
                            bool attacker_is_pc = false;
                            bool attacker_is_boss = false;
                            // The flags stay false if either reference is invalid, because
                            // _checkParams returns early. In the call below, effect_params[0]
                            // becomes the damage type and effect_params[1] is truncated to the
                            // damage value, so damage effects need at least two params. is_close
                            // is passed twice, once as-is and once inverted as the range flag.
                            _checkParams( caster, apply_target_list[i], ref defender_is_pc, ref defender_is_boss, ref attacker_is_pc, ref attacker_is_boss );

                            //피해량 계산
                            _calcDamageHP(ref result, caster.get().getStat(), apply_target_list[i].get().getStat(), (SkillDamageType)effect_params[0], (int)effect_params[1], event_input_value, damage_deviation, is_normal_attack, is_skill_attack, defender_is_pc ? 1 : 0, defender_is_boss ? 1 : 0, attacker_is_pc ? 1 : 0, attacker_is_boss ? 1 : 0, is_close ? 1 : 0, is_close ? 0 : 1, is_buff_effect, is_evade_impossible, stack, skillCalcData);
                        
                            // Evaded hits are added too, with IsEvade set, so apply can still show
                            // the miss without lowering HP.
                            effect_result.Add(result);
                        }

                        //흡혈 계산
                        if(!is_buff_effect)
                        {
                            // Find returns the first damage entry, so with several targets the
                            // combat-absorb bonus below is based only on the first hit target's
                            // damage.
                            SkillEffectResult found_result = effect_result.Find(delegate (SkillEffectResult x) 
                            {
                                return x.EffectType == SkillEffectType.SET_DamageHP;
                            });

                            if (found_result != null)
                            {
                                // The heal amount starts from the flat DrainBloodAttack stat, not
                                // from damage dealt. It fires only when both drain stats are
                                // non-zero and the roll passes.
                                float drain_blood_rate = caster.get().getStat().getStat(_ID_StatInfo.STAT_DrainBlood) / 100f;
                                long draim_blood_attack = caster.get().getStat().getStat(_ID_StatInfo.STAT_DrainBloodAttack);
                                long drain_blood_result = 0;

                                if (drain_blood_rate != 0 && draim_blood_attack != 0 && UnityEngine.Random.Range(0f, 100f) <= drain_blood_rate)
                                {
                                    drain_blood_result = draim_blood_attack;
                                }

                                //전투력흡수
                                if (effect_data.EffectParams_INT[3] == 188274)
                                {
                                    // When the effect's fourth integer parameter holds this one
                                    // value, a share of the first damage is added and truncated
                                    // toward zero. For example, EffectParams[4] of 0.1 with 500
                                    // damage adds 50.
                                    int combat_plus = (int)(effect_data.EffectParams[4] * found_result.EffectValue);
                                    drain_blood_result += combat_plus;
                                }

                                // Nothing is added when neither source produced a positive amount.
                                if (0 < drain_blood_result)
                                {
                                    // The heal entry targets the caster, not a defender. It is
                                    // marked constant, non-critical, non-evaded and IsDrain, so
                                    // _applyRecoveryHP passes the drain flag on to the heal
                                    // display.
                                    SkillEffectResult heal_result = new SkillEffectResult();
                                    heal_result.TargetUnit = caster;
                                    heal_result.EffectType = SkillEffectType.SET_RecoveryHP;
                                    heal_result.EffectData = effect_data;
                                    heal_result.IsBuffEffect = false;
                                    heal_result.EffectValue = (int)drain_blood_result;
                                    heal_result.DamageType = SkillDamageType.SDT_Const;
                                    heal_result.IsCritical = false;
                                    heal_result.IsEvade = false;
                                    heal_result.IsDrain = true;
                                    effect_result.Add(heal_result);
                                }
                            }
                        }
                    }
                    break;

                // Healing uses the same filtering and per-target roll as damage.
                // DamageCalculator.heal reports no evade, and is_evade_impossible is not passed.
                case SkillEffectType.SET_RecoveryHP:
                    {
                        //HP 회복
                        for(int i = 0; i < apply_target_list.Count; ++i)
                        {
                            if ( !Ref.check(apply_target_list[i]) ) continue;
                            if ( apply_target_list[i].get().isCorpse() ) continue;

                            if (probability != 0 && UnityEngine.Random.Range(0f, 100f) > probability) continue;

                            SkillEffectResult result = new SkillEffectResult();
                            result.EffectData = effect_data;
                            result.TargetUnit = apply_target_list[i];
                            result.EffectType = effect_data.EffectType;
                            result.IsBuffEffect = is_buff_effect;

                            // 방어자 타입 정보 체크
                            bool defender_is_pc = false;
                            bool defender_is_boss = false;
                            bool attacker_is_pc = false;
                            bool attacker_is_boss = false;
                            _checkParams(caster, apply_target_list[i], ref defender_is_pc, ref defender_is_boss, ref attacker_is_pc, ref attacker_is_boss);

                            //피해량 계산
                            _calcRecoveryHP(ref result, caster.get().getStat(), apply_target_list[i].get().getStat(), (SkillDamageType)effect_params[0], (int)effect_params[1], event_input_value, damage_deviation, is_normal_attack, is_skill_attack, defender_is_pc ? 1 : 0, defender_is_boss ? 1 : 0, attacker_is_pc ? 1 : 0, attacker_is_boss ? 1 : 0, is_close ? 1 : 0, is_close ? 0 : 1, is_buff_effect, stack, skillCalcData);
                            effect_result.Add(result);
                        }
                    }
                    break;

                case SkillEffectType.SET_ActivateBuff:
                    {
                        //버프 적용
                        _ID_Buff buff_id = (_ID_Buff)effect_params[0];
                        // The buff id comes from effect_params[0], and params 1 to 4 become
                        // duration, interval and the two custom values in _calcBuff, so this
                        // effect type needs five params.
                        Data_Buff buff_data = PParam.Instance.GetData_Buff((int)buff_id);
                        for(int i = 0; i < apply_target_list.Count; ++i)
                        {
                            if ( !Ref.check(apply_target_list[i]) ) continue;
                            if ( apply_target_list[i].get().isCorpse() ) continue;

                            if (probability != 0 && UnityEngine.Random.Range(0f, 100f) > probability) continue;

                            SkillEffectResult result = new SkillEffectResult();
                            result.EffectData = effect_data;
                            result.TargetUnit = apply_target_list[i];
                            result.EffectType = effect_data.EffectType;
                            result.IsBuffEffect = is_buff_effect;
                            
                            // Nothing is applied yet; _calcBuff only packs the values into a
                            // BuffData, which apply later hands to _applyBuff.
                            _calcBuff(ref result, caster.get().getStat(), apply_target_list[i].get().getStat(), buff_id, level, effect_params[1], effect_params[2], effect_params[3], effect_params[4], effect_data);
                            effect_result.Add(result);
                        }
                    }
                    break;

                // Both stat types share one builder; apply later decides the direction from
                // EffectType.
                case SkillEffectType.SET_StatIncrease:
                case SkillEffectType.SET_StatDecrease:
                    {
                        //Stat 증가, 감소
                        for(int i = 0; i < apply_target_list.Count; ++i)
                        {
                            if ( !Ref.check(apply_target_list[i]) ) continue;
                            if ( apply_target_list[i].get().isCorpse() ) continue;

                            if (probability != 0 && UnityEngine.Random.Range(0f, 100f) > probability) continue;

                            SkillEffectResult result = new SkillEffectResult();
                            result.EffectData = effect_data;
                            result.TargetUnit = apply_target_list[i];
                            result.EffectType = effect_data.EffectType;
                            result.IsBuffEffect = is_buff_effect;
                            result.StatData = new StatData();
                            result.StatData.StatID = (_ID_StatInfo)((int)effect_params[0]);
                            // The raw param is divided by Constants.DIVIDE_VALUE and then
                            // truncated to int, so any fractional part is dropped.
                            result.StatData.StatValue = (int)(effect_params[1] / Constants.DIVIDE_VALUE);
                            effect_result.Add(result);
                        }
                    }
                    break;

                // SET_Return adds no main result, but the addition-buff and amplifier passes below
                // can still add entries.
                case SkillEffectType.SET_Return:
                    {
                        //전체스킬 돌려주기는 적용하지 않음.
                    }
                    break;
                        
                default:
                    break;
            }

            //부가버프
            if ( effect_data.AdditionBuff_ConditionID != _ID_Buff.B_None )
            {
                // The extra buff is given only to targets that already carry the condition buff.
                // It reuses this effect's params 1 to 4 as duration, interval and custom values,
                // whatever the main effect type is.
                Data_Buff buff_data = PParam.Instance.GetData_Buff((int)effect_data.AdditionBuff_ApplyID);
                for(int i = 0; i < apply_target_list.Count; ++i)
                {
                    if ( !Ref.check(apply_target_list[i]) ) continue;
                    if ( apply_target_list[i].get().isCorpse() ) continue;

                    // Targets without the condition buff are skipped before the roll, so only
                    // qualifying targets draw a random number.
                    if( apply_target_list[i].get().getBuffManager().getBuff(effect_data.AdditionBuff_ConditionID) == null ) continue;
                    
                    if (probability != 0 && UnityEngine.Random.Range(0f, 100f) > probability) continue;

                    // EffectData is left unset on this result itself; the effect data still
                    // reaches the buff through _calcBuff.
                    SkillEffectResult result = new SkillEffectResult();
                    result.TargetUnit = apply_target_list[i];
                    result.EffectType = SkillEffectType.SET_ActivateBuff;
                    result.IsBuffEffect = is_buff_effect;
                          
                    _calcBuff(ref result, caster.get().getStat(), apply_target_list[i].get().getStat(), effect_data.AdditionBuff_ApplyID, level, effect_params[1], effect_params[2], effect_params[3], effect_params[4], effect_data);
                    effect_result.Add(result);
                }
            }

            //증폭버프
            if ( effect_data.AmplifierBuffID != _ID_Buff.B_None )
            {
                // Amplifier damage requires the amplifier buff on the target and, unlike the other
                // passes, has no probability roll.
                for(int i = 0; i < apply_target_list.Count; ++i)
                {
                    if ( !Ref.check(apply_target_list[i]) ) continue;
                    if ( apply_target_list[i].get().isCorpse() ) continue;

                    if( apply_target_list[i].get().getBuffManager().getBuff(effect_data.AmplifierBuffID) == null ) continue;
                    
                    SkillEffectResult result = new SkillEffectResult();
                    result.TargetUnit = apply_target_list[i];
                    result.EffectType = SkillEffectType.SET_DamageHP;
                    result.IsBuffEffect = is_buff_effect;

                    // 방어자 타입 정보 체크
                    bool defender_is_pc = false;
                    bool defender_is_boss = false;
                    bool attacker_is_pc = false;
                    bool attacker_is_boss = false;
                    // The amplifier uses its own damage type and value from the effect data and
                    // passes 0 as the event input, while the other combat flags match the main
                    // hit.
                    _checkParams( caster, apply_target_list[i], ref defender_is_pc, ref defender_is_boss, ref attacker_is_pc, ref attacker_is_boss );

                    //피해량 계산
                    _calcDamageHP(ref result, caster.get().getStat(), apply_target_list[i].get().getStat(), effect_data.AmplifierDamageType, (int)effect_data.AmplifierValue, 0, damage_deviation, is_normal_attack, is_skill_attack, defender_is_pc ? 1 : 0, defender_is_boss ? 1 : 0, attacker_is_pc ? 1 : 0, attacker_is_boss ? 1 : 0, is_close ? 1 : 0, is_close ? 0 : 1, is_buff_effect, is_evade_impossible, stack, skillCalcData);
                  
                    // 계산된 증폭 데미지에 들어가 있는 target과 같은 타겟이 있을 경우
                    bool is_found_target = false;
                    bool is_merged = false;
                    // Amplifier damage is folded into an existing damage entry for the same
                    // target, so the target shows one number. For example, 300 from the main hit
                    // plus 120 amplified becomes a single 420 entry.
                    for(int j = 0; j < effect_result.Count; ++j)
                    {
                        if(effect_result[j].TargetUnit.Equals(result.TargetUnit))
                        {
                            if(effect_result[j].EffectType == SkillEffectType.SET_DamageHP)
                            {
                                int total_damage = effect_result[j].EffectValue;
                                total_damage += result.EffectValue;
                                effect_result[j].EffectValue = total_damage;
                                is_merged = true;
                            }
                            is_found_target = true;
                        }
                    }

                    if(is_found_target && !is_merged)
                    {
                        effect_result.Add(result);
                    }
                }
            }
        
            return effect_result;
        }

        /**
         * @brief 스킬효과계산기의 계산 결과 처리함수.
         */
        public static void apply(UnitRef caster, _ID_Skill skill_id, SkillEffectResult result)
        {
            // Each result is dispatched by its EffectType. SET_Return and any other type do
            // nothing, and a buff result without BuffData is ignored.
            switch(result.EffectType)
            {
                case SkillEffectType.SET_DamageHP:
                    _applyDamageHP(caster, result.TargetUnit, skill_id, result);
                    break;
			

                case SkillEffectType.SET_RecoveryHP:
                    _applyRecoveryHP(caster, result.TargetUnit, result);
                    break;
			

                case SkillEffectType.SET_ActivateBuff:
                    if (result.BuffData != null)
                    {    
                        _applyBuff(caster, result.TargetUnit, skill_id, result.BuffData);
                    }
                    break;
                
                case SkillEffectType.SET_StatIncrease:
                    _applyStatIncrease(caster, result.TargetUnit, result.StatData);
                    break;

                case SkillEffectType.SET_StatDecrease:
                    _applyStatDecrease(caster, result.TargetUnit, result.StatData);
                    break;
            }
        }
    
        /// <summary>
        /// Sets the four type flags from the actual unit classes: a Hero counts as PC, and a
        /// Monster whose data type is boss or raid boss counts as boss. Both flags of one side can
        /// be false, as for an ordinary monster.
        /// </summary>
        private static void _checkParams(UnitRef attacker, UnitRef defender, ref bool defender_is_pc, ref bool defender_is_boss, ref bool attacker_is_pc, ref bool attacker_is_boss)
        {
            // Returning here leaves the caller's flags untouched; in calculate that means all four
            // stay false.
            if ( !Ref.check(attacker) ) return ;
            if ( !Ref.check(defender) ) return ;

            defender_is_pc = defender.get() is Hero;
            defender_is_boss = false;
        
            Monster defendMonstar = defender.get() as Monster;
            if (defendMonstar != null) {
                MonsterType defendeType = (MonsterType)(defendMonstar.getMonsterData().Type);
                if (defendeType == MonsterType.MONSTER_BOSS || defendeType == MonsterType.MONSTER_RAID_BOSS)
                {
                    defender_is_boss = true;
                }
            }
        
            attacker_is_pc = attacker.get() is Hero;
            attacker_is_boss = false;
        
            Monster attackerMonster = attacker.get() as Monster;
            if(attackerMonster != null) {
                MonsterType attackerType = (MonsterType)(attackerMonster.getMonsterData().Type);
                if (attackerType == MonsterType.MONSTER_BOSS || attackerType == MonsterType.MONSTER_RAID_BOSS)
                {
                    attacker_is_boss = true;
                }
            }
        }
    
        private static void _calcDamageHP(ref SkillEffectResult result, UnitStat caster, UnitStat target, SkillDamageType damage_type, int damage_calc_value, int event_input_value, float deviation, int is_normal_attack, int is_skill_attack, int defender_is_pc, int defender_is_boss, int attacker_is_pc, int attacker_is_boss, int is_close, int is_range, bool is_buff_effect, bool is_evade_impossible, int stack, DamageCalcData skillCalcData)
        {
            // DamageCalculator.damage returns the amount and reports critical and evade through
            // ref flags. This wrapper copies both flags onto the result together with the damage
            // type.
            bool isCritical = false;
            bool isEvade = false;
        
            int damage = DamageCalculator.damage(caster, target, damage_type, damage_calc_value, event_input_value, deviation, is_normal_attack, is_skill_attack, defender_is_pc, defender_is_boss, attacker_is_pc, attacker_is_boss, is_close, is_range, stack, is_buff_effect, is_evade_impossible, skillCalcData, ref isCritical, ref isEvade);

            result.EffectValue = damage;
            result.DamageType = damage_type;
            result.IsCritical = isCritical;
            result.IsEvade = isEvade;
        }

        private static void _calcRecoveryHP(ref SkillEffectResult result, UnitStat caster, UnitStat target, SkillDamageType damage_type, int damage_calc_value, int event_input_value, float deviation, int is_normal_attack, int is_skill_attack, int defender_is_pc, int defender_is_boss, int attacker_is_pc, int attacker_is_boss, int is_close, int is_range, bool is_buff_effect, int stack, DamageCalcData skillCalcData)
        {
            // Same shape as the damage wrapper, but heal reports only critical. isEvade is never
            // changed, so IsEvade is always stored as false.
            bool isCritical = false;
            bool isEvade = false;

            int heal = DamageCalculator.heal(caster, target, damage_type, damage_calc_value, event_input_value, deviation, stack, is_buff_effect, ref isCritical);

            result.EffectValue = heal;
            result.DamageType = damage_type;
            result.IsCritical = isCritical;
            result.IsEvade = isEvade;
        }
     
        private static void _calcBuff(ref SkillEffectResult result, UnitStat caster, UnitStat target, _ID_Buff buff_id, int level, float duration, float interval, float custom1, float custom2, Skill.EffectPParamData effect_data)
        {
            // Only builds the BuffData from the passed values; the caster and target stats are not
            // read.
            BuffData data = new BuffData();
            data.BuffID = buff_id;
            data.Level = level;
            data.Duration = duration;
            data.Interval = interval;
            data.Custom_1 = custom1;
            data.Custom_2 = custom2;
            data.EffectData = effect_data;
            result.BuffData = data;
        }
    
        private static void _applyDamageHP(UnitRef caster, UnitRef target, _ID_Skill skillID, SkillEffectResult result)
        {
            // Applies a calculated damage result, then runs every side effect of a hit in this
            // order: immunity and safe-area checks, HP loss, damage display, stochastic triggers,
            // fairy auto-skill, kill handling, party UI refresh and own-hero death.
            if ( !Ref.check(caster) ) return;
            if ( !Ref.check(target) || target.get().isCorpse()) return;
        
            Buff.Manager buff_manager = target.get().getBuffManager();
            // Damage-immune targets, and heroes standing in a safety area, take nothing. They also
            // get no display, triggers or death handling, because the method returns before all of
            // them.
            if ( buff_manager != null && buff_manager.HasDamageImmune() ) return;
        
            if (target.get().getType() == UnitType.Hero && target.asHero().get().GetStandingAreaType() == AreaType.Safety)
                return ;
    
            // An evaded result keeps its value but does not reduce HP; it still reaches the
            // display below so the miss can be shown.
            if( !result.IsEvade )
            {
                target.get().decreaseHP(result.EffectValue);
            }

            // When MultipleDamageDisplay reports an active entry for this caster and attack, the
            // hit is queued there. Otherwise Combat.occurDamage shows it at once.
            if ( MultipleDamageDisplay.check(caster.get().UnitIdx, MultipleDamageDisplay.CurrentAttackID) )
            {   
                MultipleDamageDisplay.addData(
                    MultipleDamageDisplay.CurrentAttackID, 
                    skillID, 
                    MultipleDamageDisplay.CurrentEffectID, 
                    caster, 
                    target, 
                    result.EffectValue, 
                    result.ElementalType, 
                    result.IsCritical, 
                    result.IsEvade, 
                    Singleton<Account>.Instance.UseMagicStone);
            }
            else
            {
                Combat.occurDamage(caster, target, result.EffectValue, result.ElementalType, result.IsCritical, result.IsEvade, result.IsBuffEffect, false, false, Combat.GetBoneEffectStrength(skillID));
            }

            //< Stochastic skill
            bool isFirstEffect = !result.IsEvade && result.IsFirstEffect;

            // Both the stochastic triggers and the fairy roll need a result that is not evaded and
            // is flagged IsFirstEffect.
            if(isFirstEffect)
            {
                // A hero caster fires its own triggers. Otherwise, if the target is a living hero,
                // the target gets an on-damaged trigger against the caster. A hero hitting a hero
                // only takes the first branch.
                if( caster.get().getType() == UnitType.Hero )
                {
                    HeroRef casterHero = caster.asHero();
                    PO.Skill.PropertyContainer skillProperties = SingletonMB<World>.Instance.getSkillPropertyContainer(casterHero.get().HeroID);
                    PO.Skill.Property skillProperty = skillProperties.getProperty(skillID);

                    //< StochasticSkill중인 상황이면 Return을 해줄필요가 있다
                    if(skillProperty != null && !skillProperty.IsStochasticSkill)
                    {
                        // UseSkill triggers fire only for positive skill ids that are not normal
                        // attacks, while OnHit fires for any hit. Both are skipped when the skill
                        // property is missing or is itself a stochastic skill, so a triggered
                        // skill does not trigger further skills.
                        if((int)skillID > 0 && !skillProperties.IsNormalAttack(skillID))
                        {
                            Combat.DoStochasticSkill_Local(PParamData_One.StochasticTriggerType.STT_UseSkill, casterHero, target);
                        }

                        Combat.DoStochasticSkill_Local(PParamData_One.StochasticTriggerType.STT_OnHit, casterHero, target);
                    } 
                }
                else if ( target.get().getType() == UnitType.Hero && !target.get().isCorpse() ) 
                {
                    HeroRef heroTarget = target.asHero();
                    Combat.DoStochasticSkill_Local(PParamData_One.StochasticTriggerType.STT_Damaged, heroTarget, caster);
                }
            }
            //> Stochastic skill

            //pvp인지 pve인지,내가하는행위인지 남이하는것인지 따라 식별해야 한다.
            // 현재는 pve 이고 나에 대한 반응만 식별한다.


            bool isMyHero = SingletonMB<World>.Instance.isMyHero(caster);

            // The fairy auto-skill runs only for the local player's hero on a first hit against a
            // living target. It never runs when the hit came from one of the equipped fairy's own
            // two skills.
            if(isMyHero && isFirstEffect)
            {
                if(!target.get().isCorpse())
                {
                    FairyInfo fairyInfo = Singleton<Account>.Instance.FairyContainer.EquippedFairyInfo;

                    if(fairyInfo != null)
                    {
                        FairySkillInfo skillInfo = fairyInfo.SkillInfo_01_ForLocal;
                        FairySkillInfo defaultSkillInfo = fairyInfo.SkillInfo_00_ForLocal;

                        if((int)skillID != skillInfo.SkillID && (int)skillID != defaultSkillInfo.SkillID)
                        {
                            int useSkillID = 0;
                            int nextEnergyIfUse = 0;
                            int useEnergy = fairyInfo.DBData.energy;
                            bool skillInfoCooltimeEnd = Singleton<Account>.Instance.FairyContainer.IsEnd_CoolTime(skillInfo);
                            bool skillInfo2Used = fairyInfo.CurrentGradeInfo.PParamData.SkillID_02 > 0;

                            // The roll is on a per-million scale: a SkillUseRate of 50000 gives a
                            // 5% chance. The same roll is checked against both skills.
                            int randomVal = UnityEngine.Random.Range(0, 1000000);

                            // The second skill is tried first, and only when the grade defines
                            // SkillID_02 and its cooldown is over. If that branch is taken but
                            // energy is short, the default skill is not tried for this hit.
                            if(skillInfo2Used && randomVal < skillInfo.SkillUseRate && skillInfoCooltimeEnd)
                            {
                                if(skillInfo.UseEnergy <= useEnergy)
                                {
                                    useSkillID = skillInfo.SkillID;
                                    nextEnergyIfUse = useEnergy - skillInfo.UseEnergy;
                                }
                            }
                            else if (randomVal < defaultSkillInfo.SkillUseRate)
                            {
                                // The default skill needs the roll below its own rate, enough
                                // energy and an ended cooldown.
                                bool defaultSkillInfoCooltimeEnd = Singleton<Account>.Instance.FairyContainer.IsEnd_CoolTime(defaultSkillInfo);

                                if(defaultSkillInfo.UseEnergy <= useEnergy && defaultSkillInfoCooltimeEnd)
                                {
                                    useSkillID = defaultSkillInfo.SkillID;
                                    nextEnergyIfUse = useEnergy - defaultSkillInfo.UseEnergy;
                                }
                            }

                            //쿨이 되어 있으면
                            if( 0 < useSkillID )
                            {
                                // The packet carries the caster's index, the chosen skill, the
                                // energy left after paying its cost (clamped at 0), and the
                                // caster's current position and direction.
                                Shared.FairyAttackData	fairyAttackInfo = new Shared.FairyAttackData();
                                {	
                                    fairyAttackInfo.HeroObjectIdx	=caster.get().UnitIdx;		
                                    fairyAttackInfo.SkillPParamID	=useSkillID;
                                    fairyAttackInfo.Energy			=Mathf.Max(0, nextEnergyIfUse);
                                    fairyAttackInfo.Position		=caster.get().getPosition();
                                    fairyAttackInfo.Direction		=caster.get().getDirection();						
                                }
                                // A dummy fairy unit is made the caster and forced onto the hit
                                // target. The skill runs locally at once with no additional
                                // targets.
                                UnitRef fairy = UnitCreator.createFairy_For_Dummy(caster);
                                CastingInfo castingInfo = CastingInfo.createForceTarget(fairy,target);
                                List<int> additional_target_ids = new List<int>();
                                Skill.Property skillProperty = new Skill.Property(PParam.Instance.GetData_Skill(useSkillID));
                                skillProperty.CalcTotalSkillAniLength(caster);
                                Skill.Object skillObject = Executor.execute(fairy, castingInfo, skillProperty, false, false, Skill.Object.EffectProcessType.Self);
                                skillObject.startEffect(0, castingInfo, additional_target_ids, 0, 0, 0);

                                // The cooldown stored on the fairy slot comes from the executed
                                // skill's property, so it matches the skill that was just cast.
                                float reset_cool_time = skillObject.Property.Cooltime;

                                if(useSkillID == skillInfo.SkillID)
                                {
                                    Singleton<Account>.Instance.FairyContainer.SetSkillCooltime(skillInfo, reset_cool_time);
                                }
                                else
                                {
                                    Singleton<Account>.Instance.FairyContainer.SetSkillCooltime(defaultSkillInfo, reset_cool_time);
                                }

                                // The local cast is followed by the start notification and a use
                                // request naming the fairy grade's data index and the skill id.
                                Logic.Fairy.Send_Fairy_StartSkill(fairyAttackInfo);

                                Logic.Fairy.Request_Infinity_UseFairySkill(fairyInfo.CurrentGradeInfo.PParamData.Index, useSkillID);
                            }
                        }
                    }
                }
            }

            //< RIP(사망처리)
            bool isCasterSubHero	= caster.get().getType()==UnitType.Hero?caster.asHero().get().SubHero:false;

            // Kill handling happens only for hits by the local hero or by a hero marked SubHero;
            // kills by other casters are not turned into corpses here.
            if(isMyHero || isCasterSubHero)
            {
                // 죽었다?
                if (target.get().getType() == UnitType.Monster)
                {
                    MonsterRef defender_monster = target.asMonster();
                    // The corpse check keeps one monster from being killed twice when several hits
                    // reach zero HP. makeCorpse runs first, so later checks see the corpse.
                    if (defender_monster.get().getHP() <= 0 && !defender_monster.get().isCorpse())
                    {
                        target.get().makeCorpse();
                        // In offline play, kill rewards are granted locally through _monsterKill;
                        // the disappearance is reserved in both cases.
                        if(Main.PlayWithoutServer)
                            _monsterKill(defender_monster);

                        // 몬스터 제거 예약
                        Singleton<MonsterManager>.Instance.corpseProcessAndReserveDisappear(defender_monster, 0, 0);
                    }
                }
                else if (target.get().getType() == UnitType.Hero)
                {
                    if (target.get().getHP() <= 0 && !target.get().isCorpse())
                    {
                        // A hero killed by these casters is reported dead only while not yet a
                        // corpse.
                        Heroes.receiveHeroDead(target, target.get().getPosition());
                    }
                }
            }

            // A sub-hero target's HP is pushed to the party member list after each hit that gets
            // this far.
            bool isSubHero = false;

            if(target.get().getType()==UnitType.Hero)
            {
                HeroRef heroTarget = target.asHero();

                isSubHero = heroTarget.get().SubHero;

                if(isSubHero)
                {
                    SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigSimplePartyMemeberList>().RefreshPlayerState(heroTarget.get().HeroIdx, target.get().getHP(), target.get().getMaxHP(), isSubHero);
                }
            }

            //히어로가 Die되었을 경우 처리
            if( SingletonMB<World>.Instance.isMyHero(target) || isSubHero )
            {
                // The corpse check stops a hero's death from being reported twice.
                if ( target.get().getHP() <= 0 && !target.get().isCorpse() )
                {
                    bool is_pvp = SingletonMB<World>.Instance.getGameMode().Type == GameMode.Type.PVP_Single;
                    // Offline play, single PvP and a true CurrentInifinityTower handle death
                    // locally. There, the main hero gets revive prompt data, taking the normal
                    // revive type from map data on fields and from dungeon data elsewhere, with
                    // cost 5 and auto time 60000. Outside these modes, only a sub-hero's death is
                    // reported here.
                    if(Main.PlayWithoutServer || is_pvp || SingletonMB<World>.Instance.CurrentInifinityTower())
                    {   
                        int reviveType = 0;
                        if(SingletonMB<World>.Instance.CurrentMapInfo.MapType==MapType.Field)
                            reviveType = PParam.Instance.GetData_Map(SingletonMB<World>.Instance.CurrentMapInfo.ResourceID).ReviveNormal;
                        else
                            reviveType = PParam.Instance.GetData_DungeonInfo(SingletonMB<World>.Instance.CurrentMapInfo.ResourceID).ReviveNormal;

                        if( !isSubHero)
                        {
                            target.asHero().get().questionInfo_Revive = new Hero.ReviveQuestionInfo()
                            {
                                NormalReviveType	= reviveType,
                                ReviveCost			= 5,
                                ReviveAutoTime		= 60 * 1000
                            };
                        }
                        
                        Heroes.receiveHeroDead(target, target.get().getPosition());
                    }
                    else if(isSubHero)
                    {
                        Heroes.receiveHeroDead(target, target.get().getPosition());
                    }
                }
            }
            //> RIP(사망처리)
        }

        private static void _applyRecoveryHP(UnitRef caster, UnitRef target, SkillEffectResult result)
        {
            // Corpses are never healed. IsDrain is passed along to the heal display together with
            // the amount and critical flag.
            if ( !Ref.check(caster) ) return;
            if ( !Ref.check(target) || target.get().isCorpse() ) return;
         
            target.get().increaseHP(result.EffectValue);

            Logic.Combat.occurHeal(caster, target, result.EffectValue, result.IsCritical, result.IsDrain);
        }
    
        private static void _applyBuff(UnitRef caster, UnitRef target, _ID_Skill parent_skill_id, BuffData buff_data)
        {
            //< Error Processing
            if(SingletonMB<World>.Instance == null)
            {
                return;
            }

            // Every guard returns silently. With no world, an invalid caster or target, a corpse,
            // a missing BuffData or a missing buff table entry, no buff is applied and no counter
            // changes.
            if( !Ref.check(caster) )
            {
                return;
            }

            if ( !Ref.check(target) || target.get().isCorpse() )
            {
                return;
            }

            if(buff_data == null)
            {
                return;
            }

            // The buff table entry is looked up by id on each call; a missing entry ends the call.
            Data_Buff buffData = PParam.Instance.GetData_Buff((int)buff_data.BuffID);

            if(buffData == null)
            {
                return;
            }

            // 아직은 PC와 Monster가 다르지 않다면 Normal로 되어있는 상태 그대로 수정하지 말것.
            Buff.Property property = new Buff.Property( Skill.Object.EffectProcessType.Self, buffData, parent_skill_id, buff_data.EffectData, buff_data.Level, 1, buff_data.Duration, buff_data.Interval, buff_data.Custom_1, buff_data.Custom_2, buff_data.CustomPosition, buff_data.CustomDirection);
            // The property above is built with the result's level, stack 1, duration, interval,
            // custom values, position and direction.
            Buff.Manager buff_manager = target.get().getBuffManager();

            //< 디버프의 Resist 적용
            {
                // Only buffs accepted by Buff.Base.isMesmerize go through the resistance logic;
                // all other buffs go straight to activate.
                if(Buff.Base.isMesmerize(property))
                {
                    // Mez immunity blocks the buff unless BuffData.ForceApply is set.
                    if(buff_manager.HasMezImmune() && !buff_data.ForceApply)
                    {
                        return;
                    }

                    // The feature is the first listed mez feature of the buff, or None, and it
                    // keys the target's diminishing counter.
                    BuffFeature buffFeature = _GetDebuffFeature(property.FeatureList);

                    // For a resettable mez that the target already has, the existing buff is
                    // refreshed instead of a new one being activated, and the method returns after
                    // updating the counter.
                    if(property.ResetAbleMez)
                    {
                        Buff.Base baseBuffInfo = buff_manager.getBuff(property.ID);

                        if (baseBuffInfo != null)
                        {
                            // The counter is stored at 0 for the first application, so the first
                            // refresh reads 0 and becomes 1.
                            int findItemCount = buff_manager.GetDecrescenceItemStack(buffFeature);

                            //+1
                            findItemCount = findItemCount + 1;

                            //기존 지속회수보다 적으니까);
                            if(findItemCount < 3)
                            {
                                //지속시간 리셋.
                                //속성보호,영원한 것들의 지속시간도 초기화해서 쓰임(속성보호,영원한의 자동처리는 Buff.Base.update()에 있음)
                                //해결:속성보호,영원한 버프들은 장비 착용중일때만 실제 버프가 적용되도록 처리해서 이렇게 자동처리되는 것이 문제가 없도록 처리해 줌

                                float currentRemainderTime = baseBuffInfo.GetRemainTime();
                                // Example: with a duration of 4 and a count of 1, the reduced time
                                // is 2 seconds. If 1.5 seconds remain, the buff is set to 2; if 3
                                // remain, it keeps 3, so a refresh never shortens the current
                                // buff.
                                float calRemainderTime = _CalculateDebuffDuration(buff_data.Duration, findItemCount);
                                float callRemainderTime = 0f;

                                callRemainderTime = currentRemainderTime;

                                if(currentRemainderTime <= calRemainderTime)
                                {
                                    callRemainderTime = calRemainderTime;
                                }

                                // The chosen time is also written to the property, so resetMez
                                // receives it.
                                property.DecrescenceDuration = callRemainderTime;

                                baseBuffInfo.setRemainderTime(callRemainderTime);

                                baseBuffInfo.resetMez(property);
                            }
                            else
                            {
                                // At count 3 or more, the refresh is resisted: the buff keeps its
                                // current remaining time and only the resist effect shows.
                                _ShowResistFX(target);
                                //지속회수 저하증가//resetMez함수를 호출하지 않음
                            }

                            //지속회수 저하 값을 저장
                            buff_manager.ResetDecrescenceItemStack(buffFeature, findItemCount, _GetDecrescenceDuration(property));
                            // This path never reaches activate, whether the mez was extended or
                            // resisted. The counter was saved just before with the increased count
                            // and _GetDecrescenceDuration as the entry's duration.
                            return;
                        }
                    }

                    // 이미 다른 몹에게 기절/몬스터일 경우 보스 잡으면 지속 시간(액티브 스킬의 지속시간)이 다 끝나기 전까지는 기절이 되지 않는 이유로...
                    // 추가로 몬스터 입장에서는 깨웠다가 죽일 수 있으니 기절이 다 풀리기 전까지 같은 몬스터들은 날리지 못하게 한다....
                    // 내 스텟의 문제가 아니라 타켓 몬스터가 기절 상태여야 메즈를 발동 할 수 있는 구조로 변경이 필요 할 듯..
                    if(buff_manager.getAllMezBuff().Count > 0)
                    {
                        // Any active mez on the target blocks a new one completely, without
                        // touching the counter or showing a resist.
                        return;
                    }

                    //저항대상디버프가 Manager에 이미 있으면
                    if(buff_manager.IsResistDebuff(buffFeature))
                    {
                        // A target that already has a counter for this feature gets the next
                        // count, saved before the check so even a resisted attempt raises it. A
                        // target without one gets a new counter at 0, and the buff lands at full
                        // duration.
                        int findItemCount = buff_manager.GetDecrescenceItemStack(buffFeature);

                        //+1
                        findItemCount = findItemCount + 1;
                     
                        //지속회수 저하값을 저장
                        buff_manager.ResetDecrescenceItemStack(buffFeature, findItemCount, _GetDecrescenceDuration(property));

                        // Count 1 halves the duration and count 2 quarters it, so 4 seconds
                        // becomes 2 and then 1. Count 3 or more is resisted and not activated.
                        if(findItemCount < 3)
                        {
                            //기존 지속회수보다 적으니까
                            //기존버프삭제.적용.
                            float calRemainderTime = _CalculateDebuffDuration(buff_data.Duration, findItemCount);
                            // The reduced time travels on the property that is handed to activate
                            // below.
                            property.DecrescenceDuration = calRemainderTime;

                            //적용
                        }
                        else
                        {
                            _ShowResistFX(target);
                            //지속회수 저하증가//resetMez함수를 호출하지 않음
                            return;
                        }
                    }
                    else
                    {
                        //부족하면 Add하면서 지속회수 저하값을 저장
                        buff_manager.AddDecrescenceItem(buffFeature, 0, _GetDecrescenceDuration(property));

                        //초과하면 여기까지 도착할 수가 없음
                    }
                }
            }
            //> 디버프의 Resist 적용

            buff_manager.activate(caster, property);

            //이걸 몬스터에게 줬으니까 gauge hud에 갱신해야지...
            if(SingletonMB<World>.Instance.isMyHero(target))
                PO.Logic.RefreshUI.mainHeroHP();
        }
    
        private static void _applyStatIncrease(UnitRef caster, UnitRef target, StatData stat_data)
        {
            // Changes the target's stat and recalculates it. For the local hero, the same change
            // also goes to the separate battle-power stat set, so the two stay in step.
            if ( !Ref.check(target) || target.get().isCorpse() ) return;
            // Unlike the damage and heal appliers, the caster is not checked here; only the target
            // must be valid and alive, and the StatData must be present.
            if(stat_data == null)
            {
                return;
            }

            UnitStat stat = target.get().getStat();
            stat.increase(stat_data.StatID, stat_data.StatValue);
            stat.calculate();
        
            //Battle파워 갱신을 위해
            if(SingletonMB<World>.Instance.isMyHero(target))
            {
                UnitStat statForBattlepower = target.asHero().get().GetStatForBattlePower();
                statForBattlepower.increase(stat_data.StatID, stat_data.StatValue);

                statForBattlepower.calculate();
            }
        }
    
        private static void _applyStatDecrease(UnitRef caster, UnitRef target, StatData stat_data)
        {
            // Mirror of _applyStatIncrease, calling decrease on both the unit stat and, for the
            // local hero, the battle-power stat set.
            if ( !Ref.check(target) || target.get().isCorpse() ) return;
            if(stat_data == null)
            {
                return;
            }

            UnitStat stat = target.get().getStat();
            stat.decrease(stat_data.StatID, stat_data.StatValue);
            stat.calculate();
        
            //Battle파워 갱신을 위해
            if(SingletonMB<World>.Instance.isMyHero(target))
            {
                UnitStat statForBattlepower = target.asHero().get().GetStatForBattlePower();
                statForBattlepower.decrease(stat_data.StatID, stat_data.StatValue);

                statForBattlepower.calculate();
            }
        }
    
        private static void _monsterKill(MonsterRef monster)
        {
            // Called only in offline play. It computes the hero's experience after the kill by
            // adding the monster's Exp, or a random 10 to 19 when the reference is invalid, since
            // the int overload of Random.Range excludes the upper bound.
            int total_exp = 0;
            if ( Ref.check(monster) )
            {
                total_exp = Singleton<Account>.Instance.CurrentHeroData.Exp + monster.get().getMonsterData().Exp;
                // The fake server is told about the corpse only when its instance exists.
                if(Singleton<FakeServer>.Instance != null)
                    Singleton<FakeServer>.Instance.addedCorpse(monster);
            }
            else
            {
                total_exp = Singleton<Account>.Instance.CurrentHeroData.Exp + UnityEngine.Random.Range(10, 20);
            }

            // Rewards and the level-up check are deferred to the next frame through
            // CoroutineDelegate, using the total_exp value captured here.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame
            (
                delegate()
                {
                    PO.Logic.Heroes.rewardMonsterKill(total_exp);
                    HeroRef hero = SingletonMB<World>.Instance.getMainHero();
                    // 강화는 랩업애니메이션에 있으므로 하지 않아요.

                    // 레벨 업 처리
                    short level = (short)hero.get().getLevel();
                    bool is_level_up = false;
                    // At most one level is gained per kill: reaching or passing getEndExp raises
                    // the level by exactly 1, even if the experience would cover more.
                    if ( total_exp >= hero.get().getEndExp() )
                    {
                        is_level_up = true;
    
                        level += 1;
                    }

                    int hero_id = hero.get().UnitIdx;
                    if( is_level_up )
                    {
                        PO.Logic.Heroes.heroLevelup(hero_id, level);

                        List<Shared.ItemData> itemList = new List<Shared.ItemData>();
                        List<Shared.CostData> costList = new List<Shared.CostData>();

                        // 레벨 보상
                        {
                            // 스킬포인트1
                            {
                                // Each reward entry carries the currency's current amount plus
                                // one, which is an absolute new total rather than an increment.
                                costList.Add
                                (
                                    new Shared.CostData()
                                    {
                                        CostSet = new Shared.CostSet()
                                        {
                                            Type = 7,
                                            Param = 2,
                                            Amount = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.FirstSkillPoint) + 1
                                        }
                                    }
                                );    
                            }

                            // 스킬포인트2
                            {
                                costList.Add
                                (
                                    new Shared.CostData()
                                    {
                                        CostSet = new Shared.CostSet()
                                        {
                                            Type = 7,
                                            Param = 1,
                                            Amount = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.PassiveSkillPoint) + 1
                                        }
                                    }
                                );    
                            }
                        }

                        // The reward call receives the new level, the total experience and the two
                        // cost entries; itemList stays empty.
                        PO.Logic.Heroes.receivedHeroLevelupReward
                        (
                            level,
                            total_exp,
                            costList,
                            itemList
                        );
                    }
                }
            );
        }
    
        private static float _GetDecrescenceDuration(Buff.Property property)
        {
            // Gives the duration stored with a mez counter. The first matching feature in the list
            // decides: 25 for stun and 15 for the other listed features. A buff with none of them
            // gives 0.
            for(int i = 0; i < property.FeatureList.Count; ++i)
            {
                switch (property.FeatureList[i])
                {
                    case BuffFeature.BF_Knockdown:
                        return 15f; 
                    case BuffFeature.BF_Knockback:
                        return 15f; 
                    case BuffFeature.BF_KnockbackDown:
                        return 15f; 
                    case BuffFeature.BF_Pull:
                        return 15f; 
                    case BuffFeature.BF_Stun:
                        return 25f; 
                    case BuffFeature.BF_Slience:
                        return 15f; 
                    case BuffFeature.BF_Hold:
                        return 15f; 
                    case BuffFeature.BF_Taunt:
                        return 15f; 
                    case BuffFeature.BF_Fear:
                        return 15f; 
                }
            }

            return 0;
        }

        //< Debuff Resist(MEZ상태이상 저항의 경우에만 처리되고 있음)
        private static float _CalculateDebuffDuration(float defaultDuration, int stack)
        {
            // Scales the duration by 0.5 minus 0.25 for each stack above 1: stack 1 gives half,
            // stack 2 a quarter and stack 3 zero. The callers only pass counts below 3, so 6
            // seconds becomes 3 and then 1.5.
            return defaultDuration * (0.5f - ((stack - 1) * 0.25f));
        }

        private static void _ShowResistFX(UnitRef target)
        {
            // Shows the resist text as an ally for the local hero and as an enemy for anyone else.
            // If the effect is available, it then attaches the immune effect to the target's
            // damage bone at the target's level of detail.
            if(SingletonMB<World>.Instance.isMyHero(target))
            {
                Singleton<UI.Manager>.Instance.DamageFlotter.allianceResist(target);
            }
            else
            {
                Singleton<UI.Manager>.Instance.DamageFlotter.enemyResist(target);
            }

            FXHelper.eFxLodLevel lodLevel = FXHelper.GetLodLevel(target, true);

            string	resistEffectName	= "FX_Buff_Immune";
            FXHelper fx_resistEffect	= HideSingletonMB<FXContainer>.Instance.getFX_New(resistEffectName, lodLevel, false);
            if ( fx_resistEffect != null ){
                fx_resistEffect.SetLod(true, lodLevel);
                UnityEngine.GameObject goDummyPos = target.get().getDummy(DummyBone.DummyBoneType.Damage);

                fx_resistEffect.setParent(goDummyPos);
            }
        }

        private static PParam3.PParamData_One.BuffFeature _GetDebuffFeature(List<BuffFeature> listFeature)
        {
            // Picks the first feature in the list that is one of the eight handled mez kinds; the
            // order of the list, not of the switch, decides which one wins.
            for(int i = 0; i < listFeature.Count; ++i)
            {
                switch (listFeature[i])
                {
                    //< Both
                    case BuffFeature.BF_Knockback:
                    case BuffFeature.BF_KnockbackDown:
                    case BuffFeature.BF_Knockdown:
                    case BuffFeature.BF_Fear:
                    case BuffFeature.BF_Hold:
                    case BuffFeature.BF_Pull:
                    case BuffFeature.BF_Stun:
                    case BuffFeature.BF_Taunt:
                        {
                            return listFeature[i];
                        }
                    default:
                        break;
                }
            }

            //정보가 없는 경우
            return BuffFeature.None;
        }

        //> Debuff Resist
    }
}
