using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// <para>강한 횡 베기 스킬</para>
    /// SkillData (MonsterSkill/Mon05_MT_S0030_NormalAttack02)
    /// </summary>
    internal sealed class SKILL_ChaosMessenger_Sweep02 : Object
    {
        /// <summary>SKILL_ChaosMessenger_Sweep02 생성자</summary>
        /// <param name="caster">throw한 유닛의 레퍼런스 궤도 발생 유닛</param>
        /// <param name="casting_info">궤도체 발사에 필요한 정보</param>
        /// <param name="skill_property">궤도체 발사 관련 프로퍼티</param>
        public SKILL_ChaosMessenger_Sweep02(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }

        /// <summary>스킬 시작시 실행</summary>
        public override void startInstant()
        {
            // Integer Random.Range(0, 2) yields 0 or 1, picking one of the two sweep motions.
            var sequence = Random.Range(0, 2);
            var aniName = _getAniName(sequence);
            _cur_ani_name = _playAni(sequence, aniName, false, 1f);
        }

        /// <summary>프레임별 처리</summary>
        protected override void _updateInstant(float elapsed_time)
        {
            // The skill ends when the chosen motion finishes.
            if (_caster.get().isAnimationFinished(_cur_ani_name))
            {
                _state = State.Instant_End;
            }
        }
    }
}
