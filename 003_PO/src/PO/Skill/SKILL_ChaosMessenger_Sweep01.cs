using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// <para>기본 공격 스킬(1,2 타 공격 모션)</para>
    /// SkillData (MonsterSkill/Mon05_MT_S0001_NormalAttack01)
    /// </summary>
    internal sealed class SKILL_ChaosMessenger_Sweep01 : Object
    {
        /// <summary>SKILL_ChaosMessenger_Sweep01 생성자</summary>
        /// <param name="caster">throw한 유닛의 레퍼런스 궤도 발생 유닛</param>
        /// <param name="casting_info">궤도체 발사에 필요한 정보</param>
        /// <param name="skill_property">궤도체 발사 관련 프로퍼티</param>
        public SKILL_ChaosMessenger_Sweep01(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }

        /// <summary>스킬 시작시 실행</summary>
        public override void startInstant()
        {
            // Random.Range with integers excludes the maximum, so the result picks sequence 0 or 1
            // with equal chance, matching the two attack motions.
            var sequence = Random.Range(0, 2);
            var aniName = _getAniName(sequence);
            _cur_ani_name = _playAni(sequence, aniName, false, 1f);
        }

        /// <summary>프레임별 처리</summary>
        protected override void _updateInstant(float elapsed_time)
        {
            // The skill ends as soon as the chosen single motion finishes; it deals no damage
            // here.
            if (_caster.get().isAnimationFinished(_cur_ani_name))
            {
                _state = State.Instant_End;
            }
        }
    }
}
