/*
 * Drives a two-way cut attack for a monster caster through an attack-step state machine. The steps
 * run ATK, then GROGGY for a configured time, then STAND_UP until the stand-up animation ends,
 * after which the skill reports Instant_End. The constructor reads the cut length from a fixed
 * skill effect entry, and reads the groggy, warning, delay and rotation settings from the caster's
 * AI variables. During ATK the caster may keep turning toward the pinned target while _charging is
 * true, and a "Cut" custom point clears _charging. Separately from the steps, effects 0 and 1
 * start once the attack delay has counted down.
 */
using Newtonsoft.Json.Serialization;
using PO.AI;
using PParam3;
using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_GodScrap_DimCut : Object
    {
        private enum AttackStep
        {
            NONE=0,     //아무것도 안함
            ATK,        //공격
            GROGGY,     //그로기 유지
            STAND_UP,   //그로기에서 일어나고 있음
        };

        AttackStep _currentAttackStep;

        GameObject _debug_warn_front_line_go;
        GameObject _debug_warn_back_line_go;

        private float _dimCut_WarningDurationTime = 1.0f;         // 장판 지속시간(초)
        private float _dimCut_AttackDelayTime = 1.0f;                  // 전조증상 라인 출발하고 텀을 줌. 이 시간이 지나면 발사
        float _groggyTime = 4.0f;
        float _groggyElapsedTime = 0f;
        /// <summary>
        /// Length of each warning line. The constructor overwrites it with ApplyScopeParam_2
        /// divided by 10000, so a stored 300000 becomes 30 units.
        /// </summary>
        float _dist = 30f;

        bool _charging = false;
        bool _attacked = false;
        bool _displayWarning = false;
        /// <summary>
        /// Set from the AI variable DimCutRotationWhenCharging, where only the value 1 enables
        /// turning.
        /// </summary>
        bool _rotationWhileCharging = false;

        public SKILL_GodScrap_DimCut(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
            var effect = PParam.Instance.GetData_SkillEffect(29578);
            _dist = effect.ApplyScopeParam_2 / 10000f;

            // The caster must be a monster whose AI holds variables under these names.
            var monster = _caster.asMonster();
            monster.get().getAI().getVariable("GroggyTime_DimCut").getValue(out _groggyTime);
            monster.get().getAI().getVariable("DimCut_WarningDurationTime").getValue(out _dimCut_WarningDurationTime);
            monster.get().getAI().getVariable("DimCut_AttackDelayTime").getValue(out _dimCut_AttackDelayTime);
            
            int rotationState;
            monster.get().getAI().getVariable("DimCutRotationWhenCharging").getValue(out rotationState);
            _rotationWhileCharging = rotationState == 1 ? true : false;
        }
        public override void startInstant()
        {
            base.startInstant();

            _currentAttackStep = AttackStep.ATK;

            // Charging starts with the ATK step and lasts until the "Cut" custom point arrives.
            _charging = true;
        }
        protected override void _updateInstant(float deltaTime)
        {
            if (!_caster.check())
                return;

            if (_displayWarning)
            {
                // Counts down only while _displayWarning is set, which _CreateWarning does.
                _dimCut_WarningDurationTime -= deltaTime;
            }

            // The delay counts down from startInstant regardless of the attack step, and _attacked
            // makes both effects start only once. For example, a 1.0 s delay at 60 updates per
            // second fires on about the 60th update.
            if (_attacked == false)
            {
                _dimCut_AttackDelayTime -= deltaTime;

                if (_dimCut_AttackDelayTime <= 0.0f)
                {
                    startEffect(0);
                    startEffect(1);

                    _attacked = true;
                }
            }

            // Compares the step with ATK, then compares that result with true.
            if(_currentAttackStep == AttackStep.ATK == true)
            {
                if (_charging)
                {
                    if (_rotationWhileCharging)
                    {
                        // The pinned target must still be set while charging with rotation on,
                        // because its position is read directly. The direction is normalized
                        // before it is passed to setDirection.
                        Vector3 dir = _casting_info.PinnedTarget.get().getPosition() - _caster.get().getPosition();
                        dir.Normalize();

                        _caster.get().setDirection(dir);
                    }

                    // The lines are drawn only while the front line object exists. Both start 0.1
                    // above the caster and run _dist along and against its facing.
                    if (_debug_warn_front_line_go)
                    {
                        LineRenderer linerender = _debug_warn_front_line_go.GetComponent<LineRenderer>();

                        Vector3 start = _caster.get().getPosition() + Vector3.up * 0.1f;
                        Vector3 end = start + _caster.get().getDirection() * _dist;
                        linerender.SetPosition(0, start);
                        linerender.SetPosition(1, end);

                        linerender = _debug_warn_back_line_go.GetComponent<LineRenderer>();

                        start = _caster.get().getPosition() + Vector3.up * 0.1f;
                        end = start + (-_caster.get().getDirection()) * _dist;
                        linerender.SetPosition(0, start);
                        linerender.SetPosition(1, end);
                    }
                }

                //스킬 종료 타이밍
                if (_caster.get().isAnimationFinished())
                {
                    // When the attack animation ends, the groggy animation from slot 1 loops and
                    // the sword recover buff is removed.
                    _cur_ani_name = _playAni(1, _getAniName(1), true);
                    _currentAttackStep = AttackStep.GROGGY;

                    _caster.get().getBuffManager().deactivate(PParamData_One._ID_Buff.BUFF_GodScrap_SwordRecover, 0);
                }
            }
            else if(_currentAttackStep == AttackStep.GROGGY)
            {
                _groggyElapsedTime += deltaTime;

                // Elapsed time is added before the check, so with a 4.0 s groggy time the stand-up
                // starts on the first update where the total reaches 4.0.
                if (_groggyTime <= _groggyElapsedTime)
                {
                    _cur_ani_name = _playAni(1, "Groggy_StandUp", false);
                    _currentAttackStep = AttackStep.STAND_UP;
                }
            }
            else if(_currentAttackStep == AttackStep.STAND_UP)
            {
                if (_caster.get().isAnimationFinished())
                {
                    // Setting Instant_End directly marks the skill as done, and NONE stops any
                    // further step handling.
                    _state = Object.State.Instant_End;
                    _currentAttackStep = AttackStep.NONE;
                }
            }
        }
        public override void finishProc()
        {
            base.finishProc();
        }
        public override void customPoint(SkillCustomPoint point)
        {
            // Any other custom point is ignored. StringParam_1 must not be null here, because
            // Equals is called on it.
            if (point.StringParam_1.Equals("Cut"))
            {
                _charging = false;
            }
        }
        void _CreateWarning()
        {
            _displayWarning = true;
        }
        /// <summary>
        /// Destroys whichever warning lines exist and stops the warning countdown.
        /// </summary>
        void _DestroryWarning()
        {
            
            if(_debug_warn_front_line_go != null)
                GameObject.Destroy(_debug_warn_front_line_go);
                
            if(_debug_warn_back_line_go != null)
                GameObject.Destroy(_debug_warn_back_line_go);

            _displayWarning = false;
        }
    }
}
