/*
 * Runs a spinning attack in three animation phases: a start clip, a looped spin during which the
 * caster chases the pinned target and deals periodic damage, and an end clip. The loop duration,
 * move speed, stop distance and damage interval come from the monster AI's variables in the
 * constructor. _updateInstant switches phases when the start clip ends and when the loop timer
 * runs out, and the spin speed set on entering the loop is set back to the caster's move speed
 * when the loop ends.
 */
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// <para>회오리 바람 스킬</para>
    /// SkillData (MonsterSkill/Mon05_MT_S0040_WhirlwindAttack)
    /// </summary>
    internal sealed class SKILL_ChaosMessenger_Whirlwind : Object
    {
        /// <summary>무브먼트 캐릭터</summary>
        private MoveAgent _moveAgentCaster;

        /// <summary>회오리 루프 타임</summary>
        private float _fWhirlwindLoopTime;
        /// <summary>회오리 체크 타임</summary>
        private float _currDamageInterval;

        /// <summary>회오리 속도</summary>
        private readonly float _fWhirlwindMoveSpeed;
        /// <summary>체크되는 최소 거리</summary>
        private readonly float _fWhirlwindTargetToDistance;
        /// <summary>피격 인터벌</summary>
        private readonly float _fWhirlwindDamageInterval;

        /// <summary>SKILL_ChaosMessenger_Whirlwind 생성자</summary>
        /// <param name="caster">throw한 유닛의 레퍼런스 궤도 발생 유닛</param>
        /// <param name="casting_info">궤도체 발사에 필요한 정보</param>
        /// <param name="skill_property">궤도체 발사 관련 프로퍼티</param>
        public SKILL_ChaosMessenger_Whirlwind(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
            _moveAgentCaster = _caster.get().getMoveAgent();
            var monster = _caster.asMonster().get();

            // Loop time is consumed in place during the spin, so each instance spins once for this
            // duration.
            monster.getAI().getVariable("WhirlwindLoopTime").getValue(out _fWhirlwindLoopTime);
            monster.getAI().getVariable("WhirlwindMoveSpeed").getValue(out _fWhirlwindMoveSpeed);
            monster.getAI().getVariable("WhirlwindTargetToDistance").getValue(out _fWhirlwindTargetToDistance);
            monster.getAI().getVariable("WhirlwindDamageInterval").getValue(out _fWhirlwindDamageInterval);
        }

        /// <summary>스킬 시작시 실행</summary>
        public override void startInstant()
        {
            _state = State.Instant_Start;
            // The start clip plays once at normal speed; _updateInstant waits for it to finish.
            _cur_ani_name = _playAni(0, _getAniName(0), false, 1f);
        }

        /// <summary>프레임별 처리</summary>
        protected override void _updateInstant(float elapsed_time)
        {
            if (_state == State.Instant_Start)
            {
                if (_caster.get().isAnimationFinished(_cur_ani_name))
                {
                    // The state moves to the loop even when clip 1 has no name; in that case the
                    // spin speed is not applied, yet the chase and damage still run.
                    _state = State.Instant_Loop;
                    var aniName = _getAniName(1);
                    if (!string.IsNullOrEmpty(aniName))
                    {
                        _cur_ani_name = _playAni(1, aniName, true, 1f);

                        _moveAgentCaster.setSpeed(_fWhirlwindMoveSpeed);
                    }
                }
            }
            else if (_state == State.Instant_Loop)
            {
                _fWhirlwindLoopTime -= elapsed_time;
                if (_fWhirlwindLoopTime <= 0f)
                {
                    // On expiry the caster stops, gets its normal move speed back and plays the
                    // end clip; the return skips chasing and damage for this frame.
                    _state = State.Instant_End;
                    _moveAgentCaster.stop();
                    _moveAgentCaster.setSpeed(_caster.get().getMoveSpeed());
                    _cur_ani_name = _playAni(2, _getAniName(2), false, 1f);
                    return;
                }

                // 거리를 벌릴 수 없다는 가정하에 타겟에 무조건 붙게 셋팅
                var target = _casting_info.PinnedTarget.get();
                // With no target the vector is zero, so the caster simply stops below.
                var v = target != null ? target.getPosition() - _caster.get().getPosition() : default;
                var distance = v.sqrMagnitude;
                // The threshold is compared with the squared distance; for example 9 keeps the
                // caster closing in until it is within 3 units.
                if (target != null && _fWhirlwindTargetToDistance < distance)
                {
                    _caster.get().setDirection(v.normalized);
                    _moveAgentCaster.moveToDir(_caster.get().getDirection(), 0f);
                }
                // 최소 거리 이하면 대기
                else
                {
                    _moveAgentCaster.stop();
                }

                #region 1회전당 피격 인터벌 체크
                // _currDamageInterval starts at 0, so the first loop frame drops it below zero and
                // the next frame fires effect 0; after that, effect 0 fires roughly once per
                // interval plus one frame.
                if (_currDamageInterval >= 0f)
                {
                    _currDamageInterval -= elapsed_time;
                }
                else
                {
                    startEffect(0, 0f, 0);
                    _currDamageInterval = _fWhirlwindDamageInterval;
                }
                #endregion
            }
        }
    }
}
