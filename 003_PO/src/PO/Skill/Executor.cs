/*
 * Starts skill casts for units and decides whether a cast may begin. Every execute overload builds
 * or takes a skill Property and hands it to _execute. _execute stops the caster, dismounts a
 * riding hero and turns the caster toward its target. It then has Factory build the Skill.Object,
 * registers it on the caster, optionally casts it, sets the remaining cooltime and puts the caster
 * into battle stance. checkValidate is a separate gate that walks the caster's state, buffs and
 * cooltimes in a fixed order and returns the first blocking reason.
 */
using UnityEngine;

namespace PO.Skill
{
    public class Executor
    {
        /// <summary>
        /// Window after a normal attack starts during which checkValidate refuses a non-normal
        /// skill, measured against the running skill's TimeSinceStartup. A normal attack at 0.1
        /// blocks the skill; one at 0.2 does not.
        /// </summary>
        public const float NORMAL_SKILL_BLOCK_TIME = 0.15f;
        /// <summary>
        /// Reason returned by checkValidate. The first matching check wins, and Success means no
        /// check blocked the cast.
        /// </summary>
        public enum CheckResult
        {
            Null,
            Success,
            Corpse,
            Abnormal,
            Jump,
            SpecialMove,
            Skill,
            Approach,
            Cooltime,
            Cost,
            Level,
            Flying,
            TeamBattleCrown,
        }

        /// <summary>
        /// @PO_M_Type_Decision: 여기서부터 PO_M_Type를 Property로 전달하면 된다. PO_M_Type를 Skill.StartCustom에서 설정해야 하는 부분이 있다.
        /// Skill.Property와 Skill 사이나 Skill.Property와 Skill.Effect에 공유돼야 하는 값들에 (PO_M_Type, M호스트_OR_P나머지) 이런 판단 값을 놔서
        /// Skill.StartCustom으로 값을 받아서 사용 한다.
        /// 다른 곳에서 Hero는 PO 모드에서 그냥 M호스트를 기준으로 P와 M간에 값을 동기화 해주면 되고, Boss는 Server 기준으로 생성부터 다시해서
        /// Property참조 구조를 만들어 줘야 한다.
        /// 원론적으로는 M호스와 P 또는 Svr간 Skill생성부터 그래서 ReceivedSyncData가 And가 아니라 OR로 오는 것 부터 고려를 했지만 너무 손대는게 많고
        /// 특히 Server를 걷어내느라 PO모드 위해서 ReceivedSyncData서 Or로 만드는게 너무 낭비인것 같았다. @PO_M_Type_Decision을 보고 수정을
        /// 안한 부분이 있다면 이 것의 알림을 한번 보고 넘어가면 될 것 같다.
        /// </summary>
        public static Skill.Object execute(UnitRef caster, CastingInfo casting_info, Property skill_property, bool startCoolTime = true, bool stop_moving = true, Skill.Object.EffectProcessType processType = Object.EffectProcessType.None)
        {
            // Uses the caller's Property as is, casts at once, and reports through the shared
            // static StartedCooltimeCallback rather than a per-call callback.
            return _execute(caster, casting_info, skill_property, startCoolTime, stop_moving, processType, true, Executor.StartedCooltimeCallback);
        }

        // 보스스킬이 사용할 함수. processType을 변경해 주지 않는다. 보스스킬은 보스가 시전하니까 상관은 없겠으나..
        public static Skill.Object execute(UnitRef caster, CastingInfo casting_info, PParam3.PParamData_One._ID_Skill skill_id, bool startCoolTime = true, bool stop_moving = true, Skill.Object.EffectProcessType processType = Object.EffectProcessType.None, int ani_index = 0, Object.StartedCooltimeCallback started_cooltime_callback = null)
        {
            // Builds a Property from the skill table entry for skill_id, selects ani_index as the
            // sequential animation and computes the total animation length for this caster before
            // handing off.
            Property skill_property = new Property(PParam.Instance.GetData_Skill(((int)skill_id)));
            skill_property.setSequentialAniIndex(ani_index);
            skill_property.CalcTotalSkillAniLength(caster);
            
            return _execute(caster, casting_info, skill_property, startCoolTime, stop_moving, processType, true, started_cooltime_callback);
        }

        /// <summary>
        /// A simulated skill runs with startCoolTime false; execute_imediate casts it at once, as
        /// execute does, or leaves cast() to the caller, as execute_NonCast does.
        /// </summary>
        public static Skill.Object execute(UnitRef caster, CastingInfo casting_info, PParam3.PParamData_One._ID_Skill skill_id, Skill.Object.EffectProcessType effect_process_type, bool simulate, bool execute_imediate)
        {
            Property skill_property = new Property(PParam.Instance.GetData_Skill(((int)skill_id)));
            skill_property.CalcTotalSkillAniLength(caster);
            // Movement is always stopped here, and execute_imediate becomes the immediate-cast
            // flag given to _execute.
            return _execute(caster, casting_info, skill_property, !simulate, true, effect_process_type, execute_imediate, null);
        }

        /// <summary>
        /// cast() is never called on this path, so the caller must cast the returned object itself.
        /// </summary>
        public static Skill.Object execute_NonCast(UnitRef caster, CastingInfo casting_info, PParam3.PParamData_One._ID_Skill skill_id, bool startCoolTime, bool stop_moving = true, Skill.Object.EffectProcessType processType = Object.EffectProcessType.None, int ani_index = 0, Object.StartedCooltimeCallback started_cooltime_callback = null)
        {
            Property skill_property = new Property(PParam.Instance.GetData_Skill(((int)skill_id)));
            skill_property.CalcTotalSkillAniLength(caster);
            return _execute(caster, casting_info, skill_property, false, false, processType, false, started_cooltime_callback);
        }

        /// <summary>
        /// Hero일 경우만 들어옴.. Hero일 경우에는 어떤 경우라도 m_isMine여야 됨..
        /// </summary>
        public static CheckResult checkValidate(UnitRef caster, Property skill_property)
        {
            // A dead reference or a missing property ends the check before anything reads the
            // unit.
            if (Ref.check(caster) == false || skill_property == null)
                return CheckResult.Null;

            Unit unit = caster.get(); ;

            if (unit.getStateType() == UnitState.Type.Corpse) {
                return CheckResult.Corpse;
            }

            // Traps pass at once and skip every later check, including cooltime.
            if (unit.getType() == UnitType.Trap) {
                return CheckResult.Success;
            }

            // Set only for the local player's own hero. It enables the dash test in the Approach
            // case and the quickslot cooltime check below.
            bool is_mine = false;

            if (unit.getType() == UnitType.Hero) {
                HeroRef ref_hero = caster.asHero();
                if (Ref.check(ref_hero))
                {
                    if (SingletonMB<World>.Instance.isMyHero(ref_hero))
                        is_mine = true;

                    // A flying hero is refused before any buff or state check.
                    if (ref_hero.get().GetRideMode() == UnitState.RideMode.flying)
                        return CheckResult.Flying;
                }
            }

            // Silence blocks everything except normal attacks and reports Abnormal. The arena
            // crown buff blocks every skill, normal attacks included.
            PO.Buff.Manager buff_manager = unit.getBuffManager();

            // 일반공격인경우는 통과
            if (buff_manager.hasFeature(PParam3.PParamData_One.BuffFeature.BF_Slience) == true && skill_property.IsNormalAttack == false)
                return CheckResult.Abnormal;

            if(buff_manager.HasBuff(PParam3.PParamData_One._ID_Buff.BUFF_Arena_Crown))
            {
                return CheckResult.TeamBattleCrown;
            }

            // This state check comes after the buff checks, so a silenced unit is reported as
            // Abnormal either way.
            if (unit.getStateType() == UnitState.Type.Abnormal) {
                return CheckResult.Abnormal;
            }

            // Item skills pass here, so the jump, level, special move, approach, current-skill and
            // cooltime checks never apply to them.
            if (skill_property.getSkillType() == PParam3.PParamData_One.SkillType.ST_Item)
                return CheckResult.Success;

            if (unit.getStateType() == UnitState.Type.Jump) {
                return CheckResult.Jump;
            }


            if (unit.getLevel() < skill_property.getRequiredLevel()) {
                return CheckResult.Level;
            }            

            if (unit.getStateType() == UnitState.Type.SpecialMove) {
                return CheckResult.SpecialMove;
            }

            // For the local hero, Approach only blocks while HeroController reports a dash
            // approach. For any other unit, the Approach state always blocks.
            if (unit.getStateType() == UnitState.Type.Approach) {
                if (is_mine == true)
                {
                    if (Singleton<HeroController>.Instance.IsDashApproach())
                        return CheckResult.Approach;
                }
                else
                    return CheckResult.Approach;
            }

            // While another skill runs, a normal attack is blocked if the current skill is a
            // normal attack whose next combo is not open, or if the current skill cannot be
            // revoked.
            if (unit.getStateType() == UnitState.Type.Skill) {
                Skill.Object obj_skill = unit.getCurrentSkill();
                if (skill_property.IsNormalAttack == true)
                {
                    if ((obj_skill.isNormalAttackSkill() && !obj_skill.isEnabledNextSkillCombo()) || !obj_skill.isRevocable())
                    {
                        return CheckResult.Skill;
                    }
                }
                else
                {
                    // A non-normal skill is blocked when the current skill is neither revocable
                    // nor open to a next skill. It is also blocked during the first
                    // NORMAL_SKILL_BLOCK_TIME of a running normal attack, even a revocable one.
                    if (obj_skill.isRevocable() == false && obj_skill.isEnabledNextSkill() == false)
                        return CheckResult.Skill;
                    else if(obj_skill.isNormalAttackSkill() && obj_skill.TimeSinceStartup < NORMAL_SKILL_BLOCK_TIME)
                        return CheckResult.Skill;
                }
            }

            // Stacked charges bypass cooltime. With MaxStackCount 3 and RemainStackCount 1, a
            // skill on cooltime still passes; with MaxStackCount 1 a skill never counts as
            // stacked.
            var is_stack = 1 < skill_property.MaxStackCount && 0 < skill_property.RemainStackCount;
            if (skill_property.getRemainCooltime() > 0f && false == is_stack) {
                return CheckResult.Cooltime;
            }

            // 내 경우의 쿨타임 체크 한번 더
            if (is_mine)
            {
                // 쿨타임 체크
                UI.QuickslotID quickslotId = UI.QuickslotID.None;

                // The battle UI's quickslot cooldown is checked too, so a skill still cooling on
                // its quickslot is refused even when the Property's remaining cooltime is zero. A
                // skill with no quickslot is looked up as QuickslotID.None.
                PropertyContainer propertyContainer = SingletonMB<World>.Instance.getSkillPropertyContainer(0);
                if (propertyContainer != null)
                {
                    quickslotId = propertyContainer.getQuickslotID(skill_property.ID);
                }

                PO.UI.WigBattleController pController = SingletonMB<World>.Instance.getMainUI().WigBattleController;
                if (pController != null && 0 < pController.GetQuickslotCoolTime(quickslotId) && false == is_stack)
                {
                    return CheckResult.Cooltime;
                }
            }

            return CheckResult.Success;
        }

        /// <summary>
        /// Static and shared by every caller; only the first execute overload reads it, so
        /// reassigning it changes what every later call of that overload reports to.
        /// </summary>
        public static Object.StartedCooltimeCallback StartedCooltimeCallback { get; set; }

        /// <summary>
        /// Shared body of every execute overload. startedSkill is called before cast(), so the
        /// caster already holds the new skill object when it is cast.
        /// </summary>
        static Skill.Object _execute(UnitRef caster, CastingInfo casting_info, Property skill_property, bool startCoolTime, bool stop_moving, Skill.Object.EffectProcessType processType, bool immediatelyCast, Object.StartedCooltimeCallback started_cooltime_callback)
        {
            // Movement is stopped only for skills with at least one animation. The local hero
            // stops through HeroController; another hero stops only if it is a sub hero with a
            // controller.
            if (stop_moving && skill_property.AniCount > 0)
            {
                if (SingletonMB<World>.Instance.isMyHero(caster))
                {
                    Singleton<HeroController>.Instance.stop();
                }
                else if (caster.Is<Hero>())
                {
                    HeroRef heroRef = caster.asHero();
                    if (heroRef.get().SubHero == true)
                    {
                        var v = heroRef.get().GetSubHeroController();
                        if (v != null)
                            v.stop();
                    }
                }
            }

            // Active skills dismount a riding hero first, while item, passive and event buff
            // skills leave the ride alone. For the local hero, a ReqUnLoadRide request is also
            // sent with the equipped ride's Idx.
            if (skill_property.getSkillType() != PParam3.PParamData_One.SkillType.ST_Item 
                && skill_property.getSkillType() != PParam3.PParamData_One.SkillType.ST_Passive
                && skill_property.getSkillType() != PParam3.PParamData_One.SkillType.ST_EventBuff)
            {
                HeroRef heroRef = caster.asHero();
                if (Ref.check(heroRef) && heroRef.get().GetRideMode() == UnitState.RideMode.On)
                {
                    PO.Logic.Ride.UnLoadRide(caster, true);
                    if (SingletonMB<World>.Instance.isMyHero(caster))
                    {
                        // ReqUnLoadRide 패킷 보낼때 Ride
                        Shared.RideData equippedRide = Singleton<Account>.Instance.RideContainer.EquippedRideData;
                        if (equippedRide != null)
                            PO.Logic.Ride.ReqUnLoadRide(equippedRide.Idx, null);
                    }
                }
            }

            // Heroes always face their closest enemy. Other units prefer a non-zero casting
            // direction and fall back to the closest enemy; with neither, the facing is left
            // unchanged. The turn is immediate unless NoImmediatelyRotate is set.
            if (skill_property.NoRotateToTarget == false)
            {
                var _immediately_rotate = skill_property.NoImmediatelyRotate == false;
                if (caster.Is<Hero>())
                {
                    UnitRef ref_closest_enemy = casting_info.ClosestEnemy;

                    if (Ref.check(ref_closest_enemy))
                    {
                        Vector3 delta_dir = ref_closest_enemy.get().getPosition2D() - caster.get().getPosition2D();
                        caster.get().setDirection(delta_dir.normalized, _immediately_rotate);
                    }
                }
                else
                {
                    var casting_direction = casting_info.Direction;

                    if (0f < casting_direction.sqrMagnitude)
                    {
                        caster.get().setDirection(casting_info.Direction, _immediately_rotate);
                    }
                    else
                    {
                        UnitRef ref_closest_enemy = casting_info.ClosestEnemy;

                        if (Ref.check(ref_closest_enemy))
                        {
                            Vector3 delta_dir = ref_closest_enemy.get().getPosition2D() - caster.get().getPosition2D();
                            caster.get().setDirection(delta_dir.normalized, _immediately_rotate);
                        }
                    }
                }
            }

            Skill.Object retvalue = Factory.create(caster, casting_info, skill_property);
            // The effect process type is overridden only when one is given; None keeps the
            // object's own setting.
            if (processType != Skill.Object.EffectProcessType.None) {
                retvalue.setEffectProcessType(processType);
            }

            caster.get().startedSkill(retvalue);

            if (immediatelyCast)
                retvalue.cast();

            // The local hero's non-item skills in the infinity tower get a stat-reduced cooltime.
            // Every other case starts the full Property Cooltime.
            if (SingletonMB<World>.Instance.isMyHero(caster) && skill_property.getSkillType() != PParam3.PParamData_One.SkillType.ST_Item)
            {
                if (SingletonMB<World>.Instance.CurrentInifinityTower())
                {
                    float skill_cooldown_value = caster.get().getStat().getStat(PParam3.PParamData_One._ID_StatInfo.STAT_SkillCoolDown);
                    // corrected_cooltime is the fraction taken off the cooltime: if it works out
                    // to 0.2, a Cooltime of 10 becomes 10 - 2 = 8. A non-normal skill is then
                    // raised to the player minimum if it falls below it, while normal attacks may
                    // go lower.
                    float corrected_cooltime = skill_cooldown_value * (SharedConstants.CORRECTION_STAT_SKILLCOOLDOWN * Constants.DIVIDE_VALUE_THOUSAND) / Constants.DIVIDE_VALUE_INT;

                    float final_cooltime = skill_property.Cooltime - (skill_property.Cooltime * corrected_cooltime);

                    float player_limit_coltime = SharedConstants.MINIMUM_SKILL_COOLTIME / Constants.DIVIDE_VALUE_INT;

                    if (final_cooltime < player_limit_coltime && skill_property.IsNormalAttack == false)
                        final_cooltime = player_limit_coltime;

                    skill_property.setRemainCooltime(final_cooltime);

                    // 쿨타임
                    UI.QuickslotID quickslotId = UI.QuickslotID.None;
                    // In the tower, the quickslot's own cooldown display is hidden for this skill.
                    PropertyContainer propertyContainer = SingletonMB<World>.Instance.getSkillPropertyContainer(0);
                    if (propertyContainer != null)
                    {
                        quickslotId = propertyContainer.getQuickslotID(skill_property.ID);
                    }

                    PO.UI.WigBattleController pController = SingletonMB<World>.Instance.getMainUI().WigBattleController;
                    if (pController != null)
                    {
                        pController.SetHideCoolTime(quickslotId, true);
                    }
                }
                else
                    skill_property.setRemainCooltime(skill_property.Cooltime);
            }
            else
                skill_property.setRemainCooltime(skill_property.Cooltime);

            // The callback receives the caster's PParamID cast to a hero id, plus the id of the
            // created skill object.
            if (started_cooltime_callback != null)
                started_cooltime_callback((PParam3.PParamData_One._ID_Hero)caster.get().PParamID, retvalue.getID());

            // Battle stance is set for every skill type except item, casting item, passive and
            // event buff. This list differs from the dismount check, which does dismount for
            // casting items.
            if (skill_property.getSkillType() != PParam3.PParamData_One.SkillType.ST_Item
                && skill_property.getSkillType() != PParam3.PParamData_One.SkillType.ST_CastingItem
                && skill_property.getSkillType() != PParam3.PParamData_One.SkillType.ST_Passive
                && skill_property.getSkillType() != PParam3.PParamData_One.SkillType.ST_EventBuff)
            {
                caster.get().setBattleStance(BattleStance.Battle);
            }
            return retvalue;
        }
    }
}
