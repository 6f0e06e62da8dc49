/*
 * A normal attack that plays the next animation in the property's sequence at the caster's attack
 * speed, then stays in the instant state until that animation ends, when finishInstant allows the
 * next skill. If the sequence step has no animation name, effect 0 starts at once instead.
 */
namespace PO.Skill
{
    public class SKILL_AssassinNormalAttack : Object
    {
        public SKILL_AssassinNormalAttack(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property) { }

        public override void startInstant()
        {
            _state = State.Instant_Start;

            int seq_ani_index = Property.getSequentialAniIndex();
            string ani_name = Property.getAniData(seq_ani_index).AniName;
            if (string.IsNullOrEmpty(ani_name) == false)
            {
                // Attack speed becomes the play speed, so a faster attack ends the animation and
                // reaches finishInstant sooner.
                float ani_speed = _caster.get().getAttackSpeed();
                _cur_ani_name = _playAni(seq_ani_index, ani_name, false, ani_speed);
            }
            else
            {
                // With no animation, _cur_ani_name is not replaced, so _updateInstant keeps
                // checking the previous name.
                startEffect(0, 0.0f, 0, 0.0f);
            }
        }

        public override void finishInstant()
        {
            _state = State.Instant_End;

            enableNextSkill();
        }

        protected override void _updateInstant(float elapsed_time)
        {
            if (_state == State.Instant_Start)
            {
                // Only checked while still in Instant_Start, so finishInstant runs once.
                if (_caster.get().isAnimationFinished(_cur_ani_name) == true)
                {
                    finishInstant();
                }
            }
        }
    }
}
