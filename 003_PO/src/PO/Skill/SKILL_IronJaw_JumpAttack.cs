/*
 * Drives a monster's charge at its pinned target through a two-state update, with startInstant and
 * finishProc around it. startInstant lowers the move agent's collide priority and keeps the old
 * value, and finishProc puts that value back and re-includes the caster in searching. Once the
 * start animation ends, the update excludes the caster from searching and takes the direction and
 * distance to the target's position at that moment. It then plays the Release animation while the
 * move agent covers that distance. When the agent reports Staying, the update restores normal
 * speed, re-includes the caster and plays the End animation.
 */
using UnityEngine;

namespace PO.Skill {
    /// 스킬 '아이언조 돌진중에 한 바퀴 돌며 공격' 클래스
    public sealed class SKILL_IronJaw_JumpAttack : Object {
        //------------------------------------------------------------------------
        private const float RUSH_SPEED = 20.0f;

        //------------------------------------------------------------------------
        private MoveAgent.CollidePriority _old_collide_priority;
        /// <summary>
        /// Unit direction and length of the charge, both measured once when the Release step
        /// begins; the target moving afterwards does not change them.
        /// </summary>
        private Vector3 _move_dir = Vector3.zero;
        private float _dist;
            
        //==================================================================================
        public SKILL_IronJaw_JumpAttack(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property) {
        }

        //==================================================================================
        /// 시작
        public override void startInstant() {
            base.startInstant();

            var move_agent = _caster.get().getMoveAgent();
            // Saved before the change so finishProc can restore exactly this priority, whatever it
            // was.
            _old_collide_priority = move_agent.getCollidePriorityType();
            move_agent.collidePriority(MoveAgent.CollidePriority.Low);
        }

        /// 종료 처리
        public override void finishProc() {
            base.finishProc();

            // The include runs on every finish path, so the exclusion added in Instant_Start is
            // lifted even if the charge never reached Instant_Loop.
            _caster.get().includeSearching(UnitExcludeKey.SKILL_IronJaw_JumpAttack);
            _caster.get().getMoveAgent().collidePriority(_old_collide_priority);
        }

        /// 갱신 처리
        protected override void _updateInstant(float elapsed_time) {
            if( !Ref.check(_caster) ) {
                return;
            }

            switch( _state ) {
                case State.Instant_Start :
                    if( _caster.get().isAnimationFinished(_cur_ani_name) ) {
                        _caster.get().excludeSearching(UnitExcludeKey.SKILL_IronJaw_JumpAttack, false);
                        stopRotate();

                        // Without a valid pinned target there is nothing to aim at, so the skill
                        // ends before any movement starts.
                        if( !Ref.check(_casting_info.PinnedTarget) ) {
                            _state = State.Instant_End;
                            break;
                        }
                        _move_dir = _casting_info.PinnedTarget.get().getPosition() - _caster.get().getPosition();
                        _dist = _move_dir.magnitude;
                        _move_dir.Normalize();

                        string ani_name = _getAniName((int)ActionType.Release);
                        if( !string.IsNullOrEmpty(ani_name) ) {
                            _cur_ani_name = _playAni((int)ActionType.Release, ani_name, false);
                            _state = State.Instant_Loop;

                            var move_agent = _caster.get().getMoveAgent();
                            move_agent.setSpeed(RUSH_SPEED);
                            move_agent.moveToDir(_move_dir, _dist);
                            
                            return;
                        }
                        else {
                            _state = State.Instant_End;
                        }
                    }
                    break;

                case State.Instant_Loop :
                    {
                        var move_agent = _caster.get().getMoveAgent();
                        if( move_agent.getState() == MoveAgent.State.Staying ) {
                            _caster.get().includeSearching(UnitExcludeKey.SKILL_IronJaw_JumpAttack);
                            move_agent.setSpeed(_caster.get().getMoveSpeed());

                            // If no End animation name exists the state stays Instant_Loop, so
                            // this block runs again on later frames.
                            string ani_name = _getAniName((int)ActionType.End);
                            if( !string.IsNullOrEmpty(ani_name) ) {
                                _cur_ani_name = _playAni((int)ActionType.End, ani_name, false);
                                _state = State.Instant_End;
                            }
                        }
                    }
                    break;
            }
        }
    }
}
