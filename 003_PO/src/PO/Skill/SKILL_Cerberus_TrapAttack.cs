/*
 * Runs a statue trap that traces a light beam from the caster toward a target, waits, then sets
 * the whole line on fire and damages units along it. startInstant finds the boss among all
 * monsters to read its timing settings, length setting and stats. It then computes the line from
 * the caster to where the heading meets the boss-area polygon. _updateInstant moves through three
 * states: growing the beam at the configured speed, waiting out the delay, and then spawning the
 * fire segments and dealing damage once. Damage is computed locally when playing without a server
 * and otherwise requested under the boss's identity, and finishProc destroys any tracked effects
 * still alive.
 */
using PO;
using PO.AI;
using PO.Logic;
using PO.Skill;
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_Cerberus_TrapAttack : Object
    {
        float _delayTime;
        float _lightSpeed;
        float _lineLengthMax;

        /// <summary>
        /// _curDelayTime accumulates the wait in the loop state, and _dist is how far the beam has
        /// grown.
        /// </summary>
        float _curDelayTime;
        float _dist;
        
        /// <summary>
        /// The boss's stats and reference are found in startInstant, and damage uses the boss's
        /// stats rather than the caster's.
        /// </summary>
        UnitStat _bossStat;
        MonsterRef _bossRef;
        Vector3 _curPos = Vector3.zero;
        Vector3 _startPos = Vector3.zero;
        Vector3 _endPos = Vector3.zero;
        List<Vector3> _bossAreaLines = new List<Vector3>();

        FXHelper _sparkFX;
        FXHelper _lightFX;
        FXHelper _lineFX;
        const string FX_Light_Name = "FX_Mon_Cerberus_StatueFire_Light";
        const string FX_Line_Name = "FX_Mon_Cerberus_StatueFire_Fire2";
        const string FX_Fire_Name = "FX_Mon_Cerberus_StatueFire_Fire";
        const string FX_Spark_Name = "FX_Mon_Cerberus_Lazer_Start";

        const float BossAreaHeight = 59.2f;     //보스존 y축 높이 (돌아다니는거 보니까 WorldPosY = 59.2 고정이던데...)

        /// <summary>
        /// Each fire segment spans 1 along the line (y) and 2 across it (x), and the width also
        /// sets the damage scan width.
        /// </summary>
        Vector2 FireFXSize = new Vector2(2.0f, 1.0f);

        public SKILL_Cerberus_TrapAttack(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
            Area_Polygon area = Singleton<AreaManager>.Instance.getArea("Poly___BossArea") as Area_Polygon;
            _bossAreaLines.AddRange(area.GetPolygonPoint());
        }

        public override void startInstant()
        {
            if (!_caster.check())
                return;

            List<MonsterRef> monsters = Singleton<UnitManager>.Instance.getAllMonsters();
            // The boss is matched by monster data ID against a fixed set. The AI variables and
            // stats below are read from it, so one of those monsters must be present.
            _bossRef = monsters.Find(m =>
            {
                int id = m.get().getMonsterData().ID;
                if (id == 35009 || id == 62792 || id == 62799)
                    return true;

                return false;
            });

            _bossRef.get().getAI().getVariable("TrapAttackDelayTime").getValue(out _delayTime);
            _bossRef.get().getAI().getVariable("TrapAttackLightSpeed").getValue(out _lightSpeed);
            _bossRef.get().getAI().getVariable("TrapAttackLineLengthMax").getValue(out _lineLengthMax);
            _bossStat = _bossRef.get().getStat();

            _state = State.Instant_Start;
            UnitRef pinnedTarget = _casting_info.PinnedTarget;

            // Without a valid pinned target, the main hero is aimed at instead.
            if (!pinnedTarget.check())
                pinnedTarget = SingletonMB<World>.Instance.getMainHero().asUnit();

            // The start point and the aim point are both pinned to the boss-area height so that
            // the line lies flat.
            _startPos = new Vector3(_caster.get().getPosition().x, BossAreaHeight, _caster.get().getPosition().z);
            Vector3 targetPos = pinnedTarget.get().getPosition();
            targetPos.y = BossAreaHeight;
            Vector3 dir = (targetPos - _caster.get().getPosition()).normalized;
            // The end point is the polygon crossing along dir from the start, with twice the
            // configured maximum line length passed as the limit.
            _endPos = Utility.GetPolyCrossPoint(_bossAreaLines, _startPos, dir, _lineLengthMax * 2);

            _curPos = _startPos;

            // The light effect starts at the caster and is aimed at the beam tip, which begins at
            // the start point.
            _lightFX = FXHelper.startFX(FX_Light_Name, _caster.get().getPosition(), _caster);
            if (_lightFX != null)
            {
                _lightFX.transform.LookAt(_curPos);
            }

            // The line effect is raised 0.2 above the floor and faced along the flattened
            // direction, and its z scale later stretches it to the beam length.
            _lineFX = FXHelper.startFX(FX_Line_Name, _startPos + Vector3.up * 0.2f, _caster);

            if(_lineFX != null)
            {
                Vector3 startToEndDir = new Vector3(dir.x, 0f, dir.z).normalized;
                _lineFX.setDirection(startToEndDir);
            }

            _sparkFX = FXHelper.startFX(FX_Spark_Name, _curPos, _caster);
        }

        protected override void _updateInstant(float elapsed_time)
        {
            if (_state == State.Instant_Start)
            {
                // _dist and _curPos advance by the same speed times frame time, so the tip
                // position and the line length stay in step.
                _dist += _lightSpeed * elapsed_time;

                Vector3 dir = (_endPos - _startPos).normalized;
                _curPos += dir * _lightSpeed * elapsed_time;

                if (_lineFX != null)
                {
                    _lineFX.transform.localScale = new Vector3(1.0f, 1.0f, _dist);
                }

                if (Vector3.Distance(_startPos, _endPos) <= _dist)
                {
                    if(_lightFX != null)
                    {
                        _lightFX.destroy(false);
                        _lightFX = null;
                    }

                    _state = State.Instant_Loop;
                }
                else
                {
                    // While the beam grows, the light effect is re-aimed and stretched to the
                    // distance from the caster to the tip, and the spark follows the tip.
                    if (_caster.check())
                    {
                        float currDist = Vector3.Distance(_curPos, _caster.get().getPosition());
                        if (_lightFX != null)
                        {
                            _lightFX.transform.LookAt(_curPos);
                            _lightFX.transform.localScale = new Vector3(1.0f, 1.0f, currDist);
                        }

                        if(_sparkFX != null)
                        {
                            _sparkFX.setPosition(_curPos);
                        }
                    }
                }
            }
            else if(_state == State.Instant_Loop)
            {
                _curDelayTime += elapsed_time;

                // The spark is destroyed on the first loop frame.
                if(_sparkFX != null)
                {
                    _sparkFX.destroy(true);
                    _sparkFX = null;
                }

                if (_curDelayTime >= _delayTime)
                {
                    _state = State.Instant_End;

                    if(_lineFX != null)
                    {
                        _lineFX.destroy(false);
                        _lineFX = null;
                    }

                    int fxCount = Mathf.CeilToInt(Vector3.Distance(_endPos, _startPos) / FireFXSize.y);

                    Vector3 dir = (_endPos - _startPos).normalized;

                    for (int i=0; i < fxCount; ++i)
                    {
                        var fx = FXHelper.startFX(FX_Fire_Name, _startPos + dir * (i * FireFXSize.y + FireFXSize.y / 2), _caster);
                        if (fx != null)
                        {
                            // Turns each segment about Y by the negative arctangent of z over x so
                            // it lies along the line on the ground plane.
                            fx.transform.Rotate(Vector3.up, -Mathf.Atan(dir.z / dir.x) * Mathf.Rad2Deg);
                        }
                    }

                    // Damage is dealt once, on the frame the fire appears.
                    _calcDamage();
                }
            }
        }

        /// <summary>
        /// Scans a line from the start along dir, using the segment width and the full line length,
        /// with a candidate list that holds only the pinned target when it is valid. It then uses
        /// the first effect of the skill's first effect group.
        /// </summary>
        void _calcDamage()
        {
            Vector3 dir = (_endPos - _startPos).normalized;
            float dist = Vector3.Distance(_startPos, _endPos);

            List<UnitRef> TargetList = new List<UnitRef>();
            List<UnitRef> TargetUnitList = null;
            UnitRef pinnedTarget = _casting_info.PinnedTarget;
            if (pinnedTarget.check())
                TargetList.Add(pinnedTarget);
            Scanner.line(_startPos, FireFXSize.x, dist, Config.TargetSearchDist_Y, dir, TargetList, out TargetUnitList);

            var effects = this.Property.getEffects(0);

            // Offline, one result is built for each unit found, using the effect's damage type and
            // value parameters; each result goes through the damage calculator and is then
            // applied. Online, a single request is sent with the boss as attacker, and only when
            // at least one unit was found.
            if (Main.PlayWithoutServer)
            {
                List<SkillEffectResult> skilleffect_list = new List<SkillEffectResult>();
                for (int j = 0; j < TargetUnitList.Count; ++j)
                {
                    SkillEffectResult result = new SkillEffectResult();
                    result.EffectType = effects[0].EffectType;
                    result.DamageType = (PParam3.PParamData_One.SkillDamageType)(int)effects[0].EffectParams[0];
                    result.EffectValue = (int)effects[0].EffectParams[1];
                    result.TargetUnit = TargetUnitList[j];
                    _calcSkillEffectResult(ref result);
                    skilleffect_list.Add(result);
                }

                for (int j = 0; j < skilleffect_list.Count; ++j)
                {
                    SkillEffectProcessor.apply(this._caster, (PParam3.PParamData_One._ID_Skill)0, skilleffect_list[j]);
                }
            }
            else
            {
                if (TargetUnitList.Count > 0)
                    WorldSync.requestMonsterSkillDamage(generateAttackID(), _bossRef.asUnit(), getID(), effects[0].ID, (PParam3.PParamData_One._ID_SkillEffect)0, false, _target_position);
            }
        }

        /// <summary>
        /// Uses the boss's stats as attacker against the pinned target's stats, so the pinned
        /// target must be valid whenever this runs.
        /// </summary>
        void _calcSkillEffectResult(ref SkillEffectResult skilleffect)
        {
            bool is_critical = false;
            bool is_evade = false;

            skilleffect.EffectValue = DamageCalculator.damage(
                _bossStat,
                _casting_info.PinnedTarget.get().getStat(),
                skilleffect.DamageType,
                skilleffect.EffectValue,
                0,
                _getDeviation(),
                0,
                1,
                1,
                0,
                1,
                0,
                0,
                1,
                1,
                false,
                false,
                _damageCalcData,
                ref is_critical,
                ref is_evade);
            skilleffect.IsCritical = is_critical;
            skilleffect.IsEvade = is_evade;
        }

        /// <summary>
        /// Reports finished as soon as the end state is reached, which happens in the same frame
        /// that the fire is laid and damage is dealt.
        /// </summary>
        public override bool isFinished()
        {
            if(_state == State.Instant_End)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Destroys whichever of the light, line and spark effects are still alive, so ending
        /// partway through the beam leaves none of them behind.
        /// </summary>
        public override void finishProc()
        {
            base.finishProc();

            if(_lightFX != null)
            {
                _lightFX.destroy(false);
                _lightFX = null;
            }

            if(_lineFX != null)
            {
                _lineFX.destroy(false);
                _lineFX = null;
            }

            if(_sparkFX != null)
            {
                _sparkFX.destroy(false);
                _sparkFX = null;
            }
        }
    }
}
