/*
 * Runs a repeated short dash at the pinned target: each cycle moves the caster toward the target
 * for MOVE_TIME seconds, then stands still for STOP_TIME seconds, up to MAX_MOVE_COUNT dashes.
 * startInstant sets the dash speed and arms the first move window, _updateInstant drives the
 * move/stop timer on top of the base update, and finishInstant restores the caster's normal move
 * speed. Damage comes from projectile collisions, where collisionProjectile starts effect 1 when a
 * unit is hit.
 */
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// <para>콤보 슬래시 스킬</para>
    /// SkillData (MonsterSkill/Mon05_MT_S0020_ComboSlash)
    /// 돌진 속도와 몇회 돌진할지 횟수 변수 추가됨
    /// </summary>
    internal sealed class SKILL_ChaosMessenger_ComboSlash : Object
    {
        /// <summary>무브먼트 캐릭터</summary>
        private MoveAgent _moveAgentCaster;
        /// <summary>돌진 속도</summary>
        private readonly float _fComboSlashDashSpeed;
        /// <summary>돌진할 최소 거리</summary>
        private readonly float _fComboSlashTargetToDistance;
        /// <summary>이동 체크 타임</summary>
        private float _fMoveTime;
        /// <summary>현재 이동 횟수</summary>
        private int _currMoveTime;
        /// <summary>이동 여부</summary>
        private bool _bMove;
        /// <summary>이동 시간</summary>
        private readonly float MOVE_TIME = 0.2f;
        /// <summary>정지 시간</summary>
        private readonly float STOP_TIME = 0.5f;
        /// <summary>이동가능한 최대 횟수</summary>
        private readonly int MAX_MOVE_COUNT = 4;

        /// <summary>SKILL_ChaosMessenger_ComboSlash 생성자</summary>
        /// <param name="caster">throw한 유닛의 레퍼런스 궤도 발생 유닛</param>
        /// <param name="casting_info">궤도체 발사에 필요한 정보</param>
        /// <param name="skill_property">궤도체 발사 관련 프로퍼티</param>
        public SKILL_ChaosMessenger_ComboSlash(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
            _moveAgentCaster = _caster.get().getMoveAgent();

            var monster = _caster.asMonster().get();

            monster.getAI().getVariable("ComboSlashDashSpeed").getValue(out _fComboSlashDashSpeed);
            // Compared with the squared distance to the target, so a value of 4 stops closing in
            // within 2 units.
            monster.getAI().getVariable("ComboSlashTargetToDistance").getValue(out _fComboSlashTargetToDistance);
        }

        /// <summary>스킬 시작시 실행</summary>
        public override void startInstant()
        {
            // The base start runs first; the dash timer and speed below are layered on top of it.
            base.startInstant();

            _fMoveTime = MOVE_TIME;
            _bMove = true;
            // The dash speed stays in force through the stop phases as well; only finishInstant
            // sets it back.
            _moveAgentCaster.setSpeed(_fComboSlashDashSpeed);
        }

        /// <summary>프레임별 처리</summary>
        protected override void _updateInstant(float elapsed_time)
        {
            // The base update runs first, so the dash logic below sees any state change it makes
            // in this frame.
            base._updateInstant(elapsed_time);

            if (_state == State.Instant_Start)
            {
                // One timer serves both phases: it counts down the move window while _bMove is
                // true and the pause otherwise.
                _fMoveTime -= elapsed_time;

                // After the fourth dash _currMoveTime equals MAX_MOVE_COUNT, so control goes to
                // the else branch, which only resets the timer and flag; no further movement
                // happens.
                if (_bMove && _currMoveTime != MAX_MOVE_COUNT)
                {
                    if (_fMoveTime > 0f)
                    {
                        // The direction is recomputed every frame, so the dash follows a moving
                        // target.
                        var v = _casting_info.PinnedTarget.get().getPosition() - _caster.get().getPosition();
                        var distance = v.sqrMagnitude;

                        // Inside the threshold the caster stops closing in, but the move window
                        // keeps counting down and still counts as one dash.
                        if (_fComboSlashTargetToDistance < distance)
                        {
                            _caster.get().setDirection(v.normalized);
                            _moveAgentCaster.moveToDir(_caster.get().getDirection(), 0f);
                        }
                    }
                    else
                    {
                        // Example: with MOVE_TIME 0.2 and STOP_TIME 0.5, each dash lasts 0.2 s and
                        // is followed by a 0.5 s pause, so four dashes span about 2.8 s.
                        _bMove = false;
                        _fMoveTime = STOP_TIME;
                        _moveAgentCaster.stop();
                        _currMoveTime++;
                    }
                }
                else
                {
                    if (_fMoveTime <= 0f)
                    {
                        _bMove = true;
                        _fMoveTime = MOVE_TIME;
                    }
                }
            }
        }

        /// <summary>스킬 종료시 무브먼트 속도 원복</summary>
        public override void finishInstant()
        {
            base.finishInstant();

            // Undoes the dash speed set in startInstant.
            _moveAgentCaster.setSpeed(_caster.get().getMoveSpeed());
        }

        /// <summary>충돌시 스킬 이펙트 처리</summary>
        public override bool collisionProjectile(CollisionData collision_data)
        {
            // The end FX plays on every collision, effect 1 only when a valid unit was hit, and
            // the method returns true in both cases.
            collision_data.ThisProjectile.playEndFX(collision_data.ContactPoint);

            if (Ref.check(collision_data.Unit))
            {
                startEffect(1, 0f, 0);
            }

            return true;
        }
    }
}
