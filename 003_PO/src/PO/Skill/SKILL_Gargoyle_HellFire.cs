/*
 * Drops a single delayed blast. The custom point locks the position to the pinned target, or to
 * the caster when there is none, and plays the cue FX. Three seconds later, _updateInstant applies
 * effect 0 there, plays the hell fire FX and marks the skill finished.
 */
namespace PO.Skill
{
    public sealed class SKILL_Gargoyle_HellFire : Object
    {
        const string DAMAGE_FX_NAME = "FX_Mon_Gargoyle_HellFire";
        const float _SKILL_EFF_INTERVAL = 3.0f;

        float _interval_timer;
        bool _startFx = false;

        public SKILL_Gargoyle_HellFire(UnitRef caster, CastingInfo casting_info, Property skill_property)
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

            // No blast while the caster is missing or dead; the timer also pauses.
            if (!Ref.check(_caster) || _caster.get().isCorpse())
            {
                return;
            }

            if (_startFx == true)
            {
                _interval_timer += elapsed_time;

                if (_interval_timer >= _SKILL_EFF_INTERVAL)
                {
                    // Cleared first so the blast fires only once, even if updates continue.
                    _startFx = false;

                    var cast_info = CastingInfo.createForceTarget(_caster, UnitRef.Null, _target_position, _caster.get().getDirection());
                    startEffect(0, cast_info, new System.Collections.Generic.List<int>());
                    _StartFX(DAMAGE_FX_NAME, _target_position, false);

                    _is_finished = true;
                }
            }
        }

        public override bool isFinished()
        {
            return _is_finished;
        }
    }
}
