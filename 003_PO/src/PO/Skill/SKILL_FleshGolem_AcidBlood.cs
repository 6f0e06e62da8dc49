/*
 * Runs a boss skill that drops a spreading acid pool in front of the caster. While the caster's
 * main target stands inside the pool, it is slowed and takes damage at fixed intervals. Tuning
 * values come from the caster's AI variables in the constructor. Custom point 0 spawns the pool
 * and its FX, and custom point 1 returns the FX. update grows the radius, times the damage and
 * slow checks, and clears the pool once its duration runs out. The skill counts as finished only
 * after the pool is gone and the time-over flag is set, and finishProc tells the AI state to clear
 * its reserved skill.
 */
using System;
using System.Collections.Generic;
using PO;
using PO.AI;
using PO.AI.Event;
using PParam3;
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 플레쉬고렘 스킬-강산의 피
    /// </summary>
    public sealed class SKILL_FleshGolem_AcidBlood : Object
    {
        /// <summary>
        /// Per-pool state: update grows CurrentRadius and advances ElapsedTime, and both range
        /// checks measure from CenterPos.
        /// </summary>
        class AcidBloodData
        {
            public float StartTime { get; set; }
            public float ElapsedTime { get; set; }
            public float CurrentRadius { get; set; }
            public Vector3 CenterPos { get; set; }
        }

        /// <summary>
        /// These defaults are overwritten in the constructor by the matching AI variables;
        /// _checkBuffIntervalTime has no AI override.
        /// </summary>
        private float ACID_MAX_RADIUS = 8.0f;
        private float ACID_EXPAND_SPEED = 6.0f;
        private float _checkDMGIntervalTime = 0.5f;
        private float _checkBuffIntervalTime = 0.15f;
        private float DURATION_TIME = 5.0f;

        /// <summary>
        /// Separate accumulators for the slow check and the damage tick; each resets to zero when
        /// its interval is reached.
        /// </summary>
        private float _elapsedTimeBuff = 0.0f;
        private float _elapsedTimeDMG = 0.0f;

        private Vector3 _acidCenterPos = Vector3.zero;
        /// <summary>
        /// The unit currently holding the pool slow; while it is set, a matching speed increase is
        /// still owed to it.
        /// </summary>
        private UnitRef _debuffUnit;

        private AcidBloodData _createdAcidData;
        private FXHelper _acidBloodFXHelper;
        private string _bloodFXName = string.Empty;
        /// <summary>
        /// Set only when the pool's duration expires; isFinished needs it together with a null
        /// pool.
        /// </summary>
        private bool _acidTimeOver;

        /// <summary>
        /// Expects the caster to be a monster whose AI defines these variables, since
        /// asMonster().get() is used directly.
        /// </summary>
        public SKILL_FleshGolem_AcidBlood(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
            Monster monster = _caster.asMonster().get();
            monster.getAI().getVariable("AcidBloodFX").getValue(out _bloodFXName);
            monster.getAI().getVariable("AcidDurationTime").getValue(out DURATION_TIME);
            monster.getAI().getVariable("AcidMaxRadius").getValue(out ACID_MAX_RADIUS);
            monster.getAI().getVariable("AcidExpandSpeed").getValue(out ACID_EXPAND_SPEED);
            monster.getAI().getVariable("AcidDamageIntervalTime").getValue(out _checkDMGIntervalTime);
        }

        public override void startInstant()
        {
            base.startInstant();
            // Half a unit ahead of the caster along its facing; the FX started at custom point 0
            // is placed here.
            _acidCenterPos = _caster.get().getPosition() + _caster.get().getDirection() * 0.5f;
        }

        public override void finishProc()
        {
            base.finishProc();
            _caster.asMonster().get().getAI().currentState().message(new Message_ClearReserveSkill());
        }

        public override bool isFinished()
        {
            return _createdAcidData == null && _acidTimeOver;
        }

        public override void customPoint(SkillCustomPoint point)
        {
            base.customPoint(point);
            if (point.Index == 0)
            {
                _acidBloodFXHelper = FXHelper.startFX(_bloodFXName, _acidCenterPos, _caster, false);
                // The pool center is recomputed from the caster's current position with the same
                // half-unit offset, so it can differ from the FX spot if the caster moved since
                // startInstant.
                var start = _caster.get().getPosition() + _caster.get().getDirection() * 0.5f;
                _Create(start);
            }
            else if (point.Index == 1)
            {
                if (_acidBloodFXHelper != null)
                {
                    // Hands the FX back to the container and drops the reference, so a repeated
                    // index 1 does nothing.
                    FXContainer.Instance.retriveHelper(_acidBloodFXHelper);
                    _acidBloodFXHelper = null;
                }
            }
        }

        public override void update(float deltaTime)
        {
            base.update(deltaTime);

            // Nothing to do before custom point 0 creates the pool, or after the pool has expired.
            if (_createdAcidData == null)
            {
                return;
            }

            _createdAcidData.ElapsedTime += deltaTime;
            // Once elapsed time reaches the duration the pool is dropped and any slow is lifted
            // at once.
            if (DURATION_TIME <= _createdAcidData.ElapsedTime)
            {
                _createdAcidData = null;
                _acidTimeOver = true;
                _SpeedIncreseDebuffUnit();
            }
            else
            {
                // The radius starts at 2 and grows linearly; with the default speed 6 and cap 8 it
                // reaches the cap after 1 second (2 + 6 × 1 = 8).
                _createdAcidData.CurrentRadius += deltaTime * ACID_EXPAND_SPEED;
                if (ACID_MAX_RADIUS <= _createdAcidData.CurrentRadius)
                {
                    _createdAcidData.CurrentRadius = ACID_MAX_RADIUS;
                }
            }

            if (Ref.check(_caster) == false)
            {
                return;
            }

            // Only the caster's main target is damaged or slowed; other units in the pool are
            // ignored.
            UnitRef hero = _caster.get().getMainTargetUnit();
            if (Ref.check(hero) == false)
            {
                return;
            }

            // The pool expired this frame, so any leftover slow is lifted and the timers stop.
            if (_createdAcidData == null)
            {
                _SpeedIncreseDebuffUnit();
                return;
            }

            _elapsedTimeBuff += deltaTime;
            _elapsedTimeDMG += deltaTime;

            // With the default 0.5 s interval and 5 s duration this gives up to about ten damage
            // checks, each still gated by range in _intervalDamageProc.
            if (_checkDMGIntervalTime <= _elapsedTimeDMG)
            {
                _intervalDamageProc();
                _elapsedTimeDMG = 0.0f;
            }

            if (_elapsedTimeBuff < _checkBuffIntervalTime)
            {
                return;
            }
            _elapsedTimeBuff = 0.0f;

            // Compares squared distance with squared radius to avoid a square root; for example,
            // radius 4 accepts any target with a squared distance up to 16.
            if ((hero.get().getPosition() - _createdAcidData.CenterPos).sqrMagnitude <=
                _createdAcidData.CurrentRadius * _createdAcidData.CurrentRadius)
            {
                // The slow is applied once per stay; while _debuffUnit is set, repeated checks
                // inside the pool change nothing.
                if (Ref.check(_debuffUnit) == false)
                {
                    _debuffUnit = hero;
                    _ApplySkillEffectStat(hero, PParamData_One._ID_SkillEffect.BE_FleshGolem_AcidBlood_SpeedDec);
                    // Pushes the recalculated move speed into the move agent so the stat change
                    // takes effect at once.
                    hero.get().getMoveAgent().setSpeed(hero.get().getMoveSpeed());
                }
            }
            else
            {
                _SpeedIncreseDebuffUnit();
            }
        }

        /// <summary>
        /// 속도 증가 디버프 적용
        /// </summary>
        private void _SpeedIncreseDebuffUnit()
        {
            // Undoes the slow by applying the paired increase effect to the stored unit,
            // refreshing its agent speed and clearing the reference, so a second call does
            // nothing.
            if (Ref.check(_debuffUnit))
            {
                _ApplySkillEffectStat(_debuffUnit, PParamData_One._ID_SkillEffect.BE_FleshGolem_AcidBlood_SpeedInc);
                _debuffUnit.get().getMoveAgent().setSpeed(_debuffUnit.get().getMoveSpeed());
                _debuffUnit = UnitRef.Null;
            }
        }

        private void _Create(Vector3 centerPos)
        {
            // Stays true only when the caster is a monster with a valid main target.
            bool willAffect = true;

            var monRef = _caster.asMonster();
            if (Ref.check(monRef))
            {
                var targetRef = monRef.get().getMainTargetUnit();
                if (Ref.check(targetRef))
                {
                    // A target whose move speed ratio is already negative gets the pool slow now,
                    // so leaving the pool will apply the matching increase.
                    if (targetRef.get().getStat().getStat(PParamData_One._ID_StatInfo.STAT_MoveSpeedRatio) < 0L)
                    {
                        _debuffUnit = targetRef;
                        _ApplySkillEffectStat(targetRef, PParamData_One._ID_SkillEffect.BE_FleshGolem_AcidBlood_SpeedDec);
                        targetRef.get().getMoveAgent().setSpeed(targetRef.get().getMoveSpeed());
                    }
                }
                else
                    willAffect = false;
            }
            else
                willAffect = false;

            AcidBloodData newAcidData = new AcidBloodData();
            newAcidData.CenterPos = centerPos;
            newAcidData.StartTime = Time.time;
            newAcidData.CurrentRadius = 2.0f;
            // Without a target, the elapsed time starts past the duration, so the next update
            // clears the pool and sets the time-over flag right away.
            newAcidData.ElapsedTime = willAffect ? 0.0f : (DURATION_TIME + 1.0f);
            _createdAcidData = newAcidData;
        }

        /// <summary>
        /// 타겟 대상에게 주어진 스킬 이펙트 마킹을 적용한다.
        /// </summary>
        private void _ApplySkillEffectStat(UnitRef targetUnit, PParamData_One._ID_SkillEffect skillEff)
        {
            // The effect's first parameter is read as a stat ID and its second as the amount; only
            // the SpeedInc effect raises the stat, and every other effect lowers it.
            var seData = PParam.Instance.GetData_SkillEffect((int)skillEff);
            SkillEffectResult result = new SkillEffectResult();
            result.EffectType = (PParamData_One.SkillEffectType)seData.EffectType;
            result.TargetUnit = targetUnit;
            result.StatData = new StatData
            {
                StatID = (PParamData_One._ID_StatInfo)seData.EffectParam_1,
                StatValue = seData.EffectParam_2
            };

            UnitStat stat = targetUnit.get().getStat();
            if (skillEff == PParamData_One._ID_SkillEffect.BE_FleshGolem_AcidBlood_SpeedInc)
            {
                stat.increase(result.StatData.StatID, result.StatData.StatValue);
            }
            else
            {
                stat.decrease(result.StatData.StatID, result.StatData.StatValue);
            }
            // Recalculates derived stats so that getMoveSpeed reflects the change.
            stat.calculate();
        }

        /// <summary>
        /// 일정 시간동안 데미지를 주는 로직
        /// </summary>
        private void _intervalDamageProc()
        {
            if(Ref.check(_caster) == false)
            {
                return;
            }
            UnitRef hero = _caster.get().getMainTargetUnit();
            if (Ref.check(hero) == false || hero.get().isCorpse())
            {
                return;
            }
            Vector3 targetPos = hero.get().getPosition();

            // Reads the pool state, which update has already checked for null before calling here.
            Vector3 dirToCenter = hero.get().getPosition() - _createdAcidData.CenterPos;
            if (_createdAcidData.CurrentRadius * _createdAcidData.CurrentRadius < dirToCenter.sqrMagnitude)
            {
                return;
            }

            // The first entry of the skill's effect group 0 supplies the damage parameters.
            EffectPParamData skillEffData = Property.getEffects(0)[0];
            // Offline play computes and applies the result locally; otherwise the server is asked
            // to resolve the hit.
            if (Main.PlayWithoutServer)
            {
                List<float> effectParams = new List<float>();
                for (int i = 0; i < skillEffData.EffectParams.Count; ++i)
                {
                    // Level scaling adds the per-level value for each level above 1; for example,
                    // 100 + 10 × (3 − 1) = 120 at level 3.
                    float value = skillEffData.EffectParams[i] + (skillEffData.EffectAddParams[i] * (Property.getLevel() - 1));
                    effectParams.Add(value);
                }

                List<UnitRef> targetUnits = new List<UnitRef> { hero };
                List<SkillEffectResult> skillEffList = SkillEffectProcessor.calculate(
                    Property.getLevel() + Property.getBonusLevel(),
                    _caster,
                    targetUnits,
                    skillEffData,
                    effectParams,
                    0,
                    skillEffData.Probability,
                    _getDeviation(),
                    0,
                    1,
                    true,
                    true,
                    false,
                    1,
                    _damageCalcData);

                for (int j = 0; j < skillEffList.Count; ++j)
                {
                    SkillEffectProcessor.apply(_caster, 0, skillEffList[j]);
                }
            }
            else
            {
                // Sends a new attack ID, the effect ID and the target position captured before the
                // range check.
                _requestDamageToServerSingleMonster(this.generateAttackID(), skillEffData.ID, 0, targetPos);
            }
        }
    }
}
