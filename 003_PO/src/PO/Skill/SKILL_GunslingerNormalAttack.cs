/*
 * Chained normal attack. startInstant plays the property's next sequential animation at the
 * caster's attack speed, or applies effect 0 at once when there is none. When that animation
 * finishes, finishInstant ends the phase and enables the next skill.
 */
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 거너 스킬, 평타 연계
    /// </summary>
    public class SKILL_GunslingerNormalAttack : Skill.Object
    {
        public SKILL_GunslingerNormalAttack(UnitRef caster, CastingInfo casting_info, Skill.Property skill_property)
            : base(caster, casting_info, skill_property)
        {
        }

        /// <summary>
        /// Skips the base start, and the instant update below does not call the base either.
        /// </summary>
        public override void startInstant()
        {
            _state = State.Instant_Start;

            int ani_index = this.Property.getSequentialAniIndex();
            string aniName = this.Property.getAniData(ani_index).AniName;

            if (string.IsNullOrEmpty(aniName) == false)
            {
                float speed = _caster.get().getAttackSpeed();
                this._cur_ani_name = this._playAni(ani_index, aniName, false, speed);
            }
            else
            {
                this.startEffect(0);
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
                if (_caster.get().isAnimationFinished(_cur_ani_name))
                {
                    finishInstant();
                }
            }
        }
    }
}
