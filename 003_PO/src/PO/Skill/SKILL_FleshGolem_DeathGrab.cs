/*
 * Runs a grab skill that pins the caster's target and drags it in a straight line to a point just
 * in front of the caster. The Grab custom point captures the positions, computes a pull speed and
 * places the grab FX. The Pull custom point starts the drag, which _updateInstant advances each
 * frame until the target arrives or the pull time runs out. The hero controller is told the hero
 * is grabbed at Grab and released in finishProc, which also asks the AI state to clear its
 * reserved skill.
 */
using System;
using PO;
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 플레쉬고렘 스킬-데스그랩
    /// </summary>
    public sealed class SKILL_FleshGolem_DeathGrab : Object
    {
        private enum AttackStep : int
        {
            NONE,
            GRAP,
            PULL,
            ATTACK
        }

        private Vector3 _targetPos = Vector3.zero;
        private Vector3 _dirToTarget = Vector3.zero;
        /// <summary>
        /// The caster position plus its radius toward the target on the horizontal plane, which is
        /// where the pulled target ends up.
        /// </summary>
        private Vector3 _bossFrontPos = Vector3.zero;

        private AttackStep _currentAttackStep;
        private float _pullSpeed = 0.0f;
        private float _pullElapsedTime = 0.0f;
        /// <summary>
        /// Default pull duration, replaced by the DeathGrabPullingTime AI variable.
        /// </summary>
        private float PULLING_ANI_TIME = 0.3f;

        private string _GrabFXName = string.Empty;

        public SKILL_FleshGolem_DeathGrab(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
            Monster monster = _caster.asMonster().get();
            monster.getAI().getVariable("DeathGrabPullingTime").getValue(out PULLING_ANI_TIME);
            monster.getAI().getVariable("GrabFX").getValue(out _GrabFXName);
        }

        public override void startInstant()
        {
            base.startInstant();
        }

        protected override void _updateInstant(float deltaTime)
        {
            base._updateInstant(deltaTime);
            if (_currentAttackStep == AttackStep.PULL)
            {
                // Moves the target back along the normalized caster-to-target direction, toward
                // the caster.
                _targetPos += -_dirToTarget * deltaTime * _pullSpeed;
                _casting_info.PinnedTarget.get().setPosition(_targetPos, false);

                // Snaps the target to the front point once it is within 1 unit (squared distance
                // below 1), so a step cannot carry it past that point.
                if ((_targetPos - _bossFrontPos).sqrMagnitude < 1.0f)
                {
                    _currentAttackStep = AttackStep.ATTACK;
                    _casting_info.PinnedTarget.get().setPosition(_bossFrontPos, false);
                }

                _pullElapsedTime += deltaTime;
                if (_currentAttackStep != AttackStep.ATTACK)
                {
                    // Time limit: even if the distance check never passes, the target is placed at
                    // the front point once the pull time has elapsed.
                    if (PULLING_ANI_TIME <= _pullElapsedTime)
                    {
                        _currentAttackStep = AttackStep.ATTACK;
                        _casting_info.PinnedTarget.get().setPosition(_bossFrontPos, false);
                    }
                }
            }
        }

        public override void finishInstant()
        {
            base.finishInstant();
        }

        public override void finishProc()
        {
            base.finishProc();
            Singleton<HeroController>.Instance.BeGrabbed(false);
            _caster.asMonster().get().getAI().currentState().message(new PO.AI.Message_ClearReserveSkill());
        }

        public override void customPoint(SkillCustomPoint point)
        {
            base.customPoint(point);
            if (point.StringParam_1 == "Grab")
            {
                _currentAttackStep = AttackStep.GRAP;
                Singleton<HeroController>.Instance.BeGrabbed(true);
                _targetPos = _casting_info.PinnedTarget.get().getPosition();
                _dirToTarget = _targetPos -_caster.get().getPosition();
                _dirToTarget.y = 0.0f;
                _bossFrontPos = _caster.get().getPosition() + _dirToTarget.normalized * _caster.get().getRadius();
                
                float distToTarget = (_targetPos - _bossFrontPos).magnitude;
                // The speed is chosen so the whole distance is covered in the pull time; for
                // example, 6 units over 0.3 s gives 20 units per second.
                _pullSpeed = distToTarget / PULLING_ANI_TIME;

                // Normalized only after the front point and distance are computed, because
                // _updateInstant needs a unit direction.
                _dirToTarget.Normalize();
                FXHelper fxhelper =_GetFX(_GrabFXName, false);
                if (fxhelper != null)
                {
                    fxhelper.setDirection(_dirToTarget);
                    fxhelper.setPosition(_casting_info.PinnedTarget.get().getCenter());
                }
            }
            else if (point.StringParam_1 == "Pull")
            {
                _currentAttackStep = AttackStep.PULL;
            }
        }
    }
}
