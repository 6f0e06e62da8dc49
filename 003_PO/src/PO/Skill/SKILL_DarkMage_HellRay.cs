/*
 * Runs a ground circle that chases the pinned target for a set duration and then strikes where it
 * ends up. customPoint places the circle at the target, spawns its FX and reads duration and chase
 * speed from the monster AI's variables; until it runs, _duration is 0, so _updateInstant ends the
 * skill on its first call. Each frame moves _curPos toward the target, and isFinished holds the
 * skill open while time remains. finishProc then plays the strike FX and applies effect 0 to the
 * pinned target if it is inside the circle, computing damage locally when playing without a server
 * and asking the server otherwise.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// SkillData (MonsterSkill/Mon13_MT_S1010_CurseAttack)
    /// </summary>
    public sealed class SKILL_DarkMage_HellRay : Object
    {

        /// <summary>
        /// Units per second the circle moves toward the target.
        /// </summary>
        private float _chaseSpeed;
        /// <summary>
        /// Remaining chase time; it stays 0 until customPoint reads it.
        /// </summary>
        private float _duration;

        private FXHelper _circleFX;

        /// <summary>
        /// _prePos remembers the last position pushed to the FX, so the FX is only moved when
        /// _curPos changes.
        /// </summary>
        private Vector3 _prePos = Vector3.zero;
        private Vector3 _curPos = Vector3.zero;

        public SKILL_DarkMage_HellRay(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }

        public override void customPoint(SkillCustomPoint point)
        {
            _curPos = _casting_info.PinnedTarget.get().getPosition();
            _circleFX = _StartFX("FX_Mon_DarkMage_HellRay_Ground", _curPos, false);

            var monster = _caster.asMonster().get();

            monster.getAI().getVariable("HellRayDuration").getValue(out _duration);
            monster.getAI().getVariable("HellRayChaseSpeed").getValue(out _chaseSpeed);
        }

        protected override void _updateInstant(float elapsed_time)
        {
            if(_duration <= 0f)
            {
                _state = State.Instant_End;
                return;
            }

            _duration -= elapsed_time;

            // Example: with chase speed 3 and a 0.1 s frame the circle moves 0.3 units toward the
            // target; when it sits exactly on the target, the normalized vector is zero and it
            // stays put.
            var dir = (_casting_info.PinnedTarget.get().getPosition() - _curPos).normalized;
            _curPos += (dir * _chaseSpeed * elapsed_time);

            if (_prePos != _curPos)
            {
                if(_circleFX != null)
                {
                    _circleFX.setPosition(_curPos);
                }
                _prePos = _curPos;
            }

        }

        /// <summary>
        /// Uses the motion check from the base, but reports false while chase time remains.
        /// </summary>
        public override bool isFinished()
        {
            var bRet = base.isMotionFinished();

            if(_duration > 0f)
            {
                bRet = false;
            }

            return bRet;
        }

        public override void finishProc()
        {
            base.finishProc();
            _effectProc();
        }

        private void _effectProc()
        {
            // The strike FX plays at the circle's final position.
            _StartFX("FX_Mon_DarkMage_HellRay_Fire", _curPos, false);

            List<UnitRef> hitCheckList = new List<UnitRef>();
            var effect = this.Property.getEffects(0);

            List<UnitRef> TargetTypeList = new List<UnitRef>();
            // Only the pinned target is considered, so other units inside the circle are not hit.
            TargetTypeList.Add(_casting_info.PinnedTarget);

            // The radius is the first scope parameter of effect 0.
            Scanner.circle(_curPos, effect[0].ApplyScopeParams[0], Config.TargetSearchDist_Y, TargetTypeList, out hitCheckList);

            if (Main.PlayWithoutServer)
            {
                List<SkillEffectResult> skilleffects = new List<SkillEffectResult>();
                for (int j = 0; j < hitCheckList.Count; j++)
                {
                    SkillEffectResult skilleffect = new SkillEffectResult();
                    skilleffect.EffectType = effect[0].EffectType;
                    // EffectParams[0] is cast to the damage type and EffectParams[1] truncated to
                    // int as the base value.
                    skilleffect.DamageType = (PParam3.PParamData_One.SkillDamageType)(int)effect[0].EffectParams[0];
                    skilleffect.EffectValue = (int)effect[0].EffectParams[1];
                    skilleffect.TargetUnit = hitCheckList[j];
                    skilleffects.Add(skilleffect);

                    _calcSkillEffectResult(ref skilleffect);
                }

                for (int j = 0; j < skilleffects.Count; j++)
                {
                    SkillEffectProcessor.apply(_caster, PParam3.PParamData_One._ID_Skill.NONE, skilleffects[j]);
                }
            }
            else
            {
                // With a server, one request is sent for the whole strike, with _curPos as the
                // target position, and only if the target was inside the circle.
                if (hitCheckList.Count > 0)
                {
                    _target_position = _curPos;
                    _requestDamageToServerSingleMonster(generateAttackID(), effect[0].ID, PParam3.PParamData_One._ID_SkillEffect.None, _target_position);
                }
            }

            // The chasing circle FX is removed once the strike has been handled.
            if(_circleFX != null)
            {
                _circleFX.destroy();
                _circleFX = null;
            }
        }

        private void _calcSkillEffectResult(ref SkillEffectResult skilleffect)
        {
            bool bCri = false;
            bool bEvade = false;

            // Defender stats come from the pinned target; the literal arguments fix the other
            // damage inputs as labelled.
            skilleffect.EffectValue = DamageCalculator.damage(_caster.get().getStat(), _casting_info.PinnedTarget.get().getStat(), skilleffect.DamageType, skilleffect.EffectValue, 0/*기본데미지*/, _getDeviation(), 0/*레벨*/, 1/*공격자보너스*/, 1/*명중*/, 0/*명중확률*/, 1/*방어자보너스*/, 0/*방어*/, 0/*회피확률*/, 1/*저항*/, 1/*저항확률*/, true, false/*원거리*/, _damageCalcData, ref bCri, ref bEvade);
            skilleffect.IsCritical = bCri;
            skilleffect.IsEvade = bEvade;
        }
    }
}
