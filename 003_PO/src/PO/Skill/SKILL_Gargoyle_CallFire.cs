/*
 * Calls repeated fire pillars onto one spot. The custom point locks the position to the pinned
 * target, or to the caster when there is none, and starts the cue FX. After a 3 second delay,
 * _updateInstant applies effect 0 there and plays the pillar FX every second, and the skill
 * finishes after 7 hits.
 */
using PO.AI;

namespace PO.Skill
{
    public sealed class SKILL_Gargoyle_CallFire : Object
    {
        const string DAMAGE_FX_NAME = "FX_Mon_Gargoyle_FirePillar";
        const float _SKILL_EFF_INTERVAL = 1.0f;
        const int _SKILL_EFF_APPLY_COUNT = 7;

        float _interval_timer;
        float _skill_apply_count;
        bool _startFx = false;
        /// <summary>
        /// Starts as the first delay and is replaced by the 1 second interval after the first hit,
        /// so hits land about 3, 4, and so on up to 9 seconds after the custom point.
        /// </summary>
        float _SKILL_EFF_DEALY = 3f;

        public SKILL_Gargoyle_CallFire(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property)
        {
        }

        public override void customPoint(SkillCustomPoint point)
        {
            var tar = _casting_info.PinnedTarget;
            if (Ref.check(tar))
            {
                _target_position = tar.get().getPosition();
            }
            else
            {
                _target_position = _caster.get().getPosition();
            }
            _StartFX(point.StringParam_1, _target_position, false);
            _startFx = true;
        }

        protected override void _updateInstant(float elapsed_time)
        {
            base._updateInstant(elapsed_time);

            // A missing or dead caster stops further hits and pauses the timer.
            if (!Ref.check(_caster) || _caster.get().isCorpse())
            {
                return;
            }

            if (_startFx == true)
            {
                _interval_timer += elapsed_time;

                if (_interval_timer >= _SKILL_EFF_DEALY)
                {
                    _SKILL_EFF_DEALY = _SKILL_EFF_INTERVAL;

                    _interval_timer = 0f;

                    // A forced-target cast at the stored position, with no target unit, carries
                    // effect 0.
                    var cast_info = CastingInfo.createForceTarget(_caster, UnitRef.Null, _target_position, _caster.get().getDirection());
                    startEffect(0, cast_info, new System.Collections.Generic.List<int>());

                    _StartFX(DAMAGE_FX_NAME, _target_position, false);

                    _skill_apply_count += 1;

                    if (_skill_apply_count >= _SKILL_EFF_APPLY_COUNT)
                    {
                        _is_finished = true;
                    }
                }
            }
        }

        public override bool isFinished()
        {
            return _is_finished;
        }
    }
}
