/*
 * Drives a monster dash skill as a small state machine: a wind-up animation, a looped dash along
 * the caster's facing, then either a hit animation with its effect or a timed stun sequence. The
 * constructor reads all tuning values and stun animation names from the monster AI's variables
 * once, and _updateInstant advances the phases each frame. During the dash, _collisionCheck sets
 * the hero and wall flags that _updateInstant reads right after calling it, and it records the
 * caster's position so the next frame can measure how far the caster moved. The stun sub-phases
 * are told apart by which animation name is current, not by _state.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// <para>회오리 바람 스킬</para>
    /// SkillData (MonsterSkill/Mon05_MT_S0010_BladeRush)
    /// </summary>
    internal sealed class SKILL_ChaosMessenger_BladeRush : Object
    {
        /// <summary>최소 이동거리 값</summary>
        private readonly float _fMinMoveDistance;
        /// <summary>회오리 속도(페이즈 1)</summary>
        private readonly float _fBladeRushSpeed_Phase_1;
        /// <summary>회오리 속도(페이즈 2)</summary>
        private readonly float _fBladeRushSpeed_Phase_2;
        /// <summary>스턴 시작 모션명 일시지정명</summary>
        private readonly string _aniNameStunStart;
        /// <summary>스턴 반복 모션명 일시지정명</summary>
        private readonly string _aniNameStunLoop;
        /// <summary>스턴 끝 모션명 일시지정명</summary>
        private readonly string _aniNameStunLoopEnd;

        /// <summary>스턴 체크 타임 (조각상에 닿으면 초기 셋팅 후 카운트 다운)</summary>
        private float _fBladeRushStunTime;
        /// <summary>1프레임 이전의 Chaos 이동 좌표.</summary>
        private Vector3 _prevPos;
        /// <summary>
        /// Caster's movement component, cached once; its speed is raised for the dash and set back
        /// to the caster's move speed when the dash ends on either kind of collision.
        /// </summary>
        private MoveAgent _moveAgentCaster;
        /// <summary>히어로 충돌 여부를 나타내는 플래그</summary>
        private bool _isHeroCollison;
        /// <summary>벽과 충돌 여부를 나타내는 플래그</summary>
        private bool _isWallCollison;

        /// <summary>SKILL_ChaosMessenger_BladeRush 생성자</summary>
        /// <param name="caster">throw한 유닛의 레퍼런스 궤도 발생 유닛</param>
        /// <param name="casting_info">궤도체 발사에 필요한 정보</param>
        /// <param name="skill_property">궤도체 발사 관련 프로퍼티</param>
        public SKILL_ChaosMessenger_BladeRush(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
            _moveAgentCaster = _caster.get().getMoveAgent();

            var monster = _caster.asMonster().get();

            // This value is compared with the squared distance moved in one frame by
            // _collisionCheck; for example 0.04 treats any frame that moves less than 0.2 units as
            // blocked.
            monster.getAI().getVariable("BladeRushMinSpeed").getValue(out _fMinMoveDistance);
            monster.getAI().getVariable("BladeRushSpeed_Phase_1").getValue(out _fBladeRushSpeed_Phase_1);
            monster.getAI().getVariable("BladeRushSpeed_Phase_2").getValue(out _fBladeRushSpeed_Phase_2);
            // The stun time is counted down in place during the stun loop, so this instance does
            // not restore it.
            monster.getAI().getVariable("BladeRushStunTime").getValue(out _fBladeRushStunTime);
            monster.getAI().getVariable("BladeRushStunStart").getValue(out _aniNameStunStart);
            monster.getAI().getVariable("BladeRushStunLoop").getValue(out _aniNameStunLoop);
            monster.getAI().getVariable("BladeRushStunLoopEnd").getValue(out _aniNameStunLoopEnd);
        }

        /// <summary>스킬 시작시 실행</summary>
        public override void startInstant()
        {
            _state = State.Instant_Start;

            // Resets the sequential animation index to the first entry before reading it, so index
            // and aniDatas refer to the wind-up clip.
            Property.setSequentialAniIndex(0);
            var index = Property.getSequentialAniIndex();
            var aniDatas = Property.getSequentialAniData();			

            if (!string.IsNullOrEmpty(aniDatas.AniName))
            {
                // The wind-up plays at the caster's attack speed, so a faster attacker finishes it
                // and starts the dash sooner.
                var anispeed = _caster.get().getAttackSpeed();
                _cur_ani_name = _playAni(index, aniDatas.AniName, false, anispeed);
            }
            else
            {
                // With no wind-up clip configured, effect 0 is started right away instead of
                // playing an animation.
                startEffect(0, 0f, 0);
            }
        }

        /// <summary>프레임별 처리</summary>
        protected override void _updateInstant(float elapsed_time)
        {
            if (_state == State.Instant_Start)
            {
                // The dash only starts once the wind-up clip has finished; if clip 1 has no name,
                // the skill stays in Instant_Start.
                if (_caster.get().isAnimationFinished(_cur_ani_name))
                {
                    var aniName = _getAniName(1);

                    if (!string.IsNullOrEmpty(aniName))
                    {
                        _cur_ani_name = _playAni(1, aniName, true, 1f);
                        _state = State.Instant_Loop;

                        // 보스 페이즈에 따라 회오리 속도 설정
                        var phase = _caster.asMonster().get().getAI().Property.Phase;
                        // Phase 1 uses the phase-1 speed; any other phase value, including 0, uses
                        // the phase-2 speed.
                        if (phase == 1)
                        {
                            _moveAgentCaster.setSpeed(_fBladeRushSpeed_Phase_1);
                        }
                        else
                        {
                            _moveAgentCaster.setSpeed(_fBladeRushSpeed_Phase_2);
                        }
                    }
                }
            }
            else if (_state == State.Instant_Loop)
            {
                #region BladeRush 스킬
                // Dash branch: runs only while the looped dash clip is current, so once a stun
                // clip replaces it, later frames take the stun branches instead.
                if (_cur_ani_name == _getAniName(1))
                {
                    // Moves along the current facing every frame; the direction is not re-aimed at
                    // the target during the dash.
                    _moveAgentCaster.moveToDir(_caster.get().getDirection(), 0f);
                    // Must run before the flag checks below, since it sets _isHeroCollison and
                    // _isWallCollison from this frame's position.
                    _collisionCheck();

                    // A hero hit takes precedence over a wall stop; the skill ends with the hit
                    // clip and effect 0 fires once.
                    if (_isHeroCollison)
                    {
                        _state = State.Instant_End;
                        _moveAgentCaster.setSpeed(_caster.get().getMoveSpeed());
                        _moveAgentCaster.stop();
                        var aniName = _getAniName(2);
                        _cur_ani_name = _playAni(2, aniName, false, 1f);
                        startEffect(0, 0f, 0);
                    }
                    else if (_isWallCollison)
                    {
                        // A wall stop keeps _state at Instant_Loop and plays the stun clip
                        // directly on the caster, which switches the branch taken on later frames.
                        _moveAgentCaster.setSpeed(_caster.get().getMoveSpeed());
                        _moveAgentCaster.stop();
                        _caster.get().playAni(_aniNameStunStart, false);
                        _cur_ani_name = _aniNameStunStart;
                    }
                }
                #endregion
                #region stun loop
                else if (_cur_ani_name == _aniNameStunStart)
                {
                    // When the stun-start clip ends, the looping stun clip takes over and the
                    // countdown below begins.
                    if (_caster.get().isAnimationFinished(_cur_ani_name))
                    {
                        _caster.get().playAni(_aniNameStunLoop, true);
                        _cur_ani_name = _aniNameStunLoop;
                    }
                }
                else if (_cur_ani_name == _aniNameStunLoop)
                {
                    // Example: with a stun time of 2 at 60 frames per second, about 120 frames
                    // pass before the stun-end clip plays and the skill ends.
                    _fBladeRushStunTime = _fBladeRushStunTime - elapsed_time;
                    if (_fBladeRushStunTime <= 0)
                    {
                        _state = State.Instant_End;
                        _caster.get().playAni(_aniNameStunLoopEnd, false);
                        _cur_ani_name = _aniNameStunLoopEnd;
                    }
                }
                #endregion
            }
        }

        /// <summary>캐스팅 유닛과 충돌 유무를 체크하는 메서드</summary>
        private void _collisionCheck()
        {
            // 충돌체크하기
            List<UnitRef> HitCheckList = null;
            // Only the caster's main target is checked, so other units in range never count as a
            // hero hit; with no valid main target the list stays empty.
            List<UnitRef> TargetUnitList = new List<UnitRef>();

            UnitRef MainTargetUnit = _caster.get().getMainTargetUnit();
            if (Ref.check(MainTargetUnit))
            {
                TargetUnitList.Add(MainTargetUnit);
            }

            // Searches a circle the size of the caster's collider at its current position, limited
            // vertically by Config.TargetSearchDist_Y.
            Scanner.circle(_caster.get().getPosition(), _caster.get().getCollider().radius, Config.TargetSearchDist_Y, TargetUnitList, out HitCheckList);
            if (HitCheckList.Count > 0)
            {
                _isHeroCollison = true;
            }
            else if (_fMinMoveDistance > (_caster.get().getPosition() - _prevPos).sqrMagnitude)
            {
                // Reached only when no hero was hit: a frame whose squared displacement falls
                // below the threshold is taken as being blocked by a wall.
                _isWallCollison = true;
            }
            // Saved on every call so the next frame's displacement is measured from here.
            _prevPos = _caster.get().getPosition();
        }
    }
}
