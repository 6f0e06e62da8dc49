/*
 * Sends a monster on a straight charge toward its pinned target that ends near the arena's edge,
 * damaging units along the way. cast picks the charge speed from the AI phase and stores the
 * center point. The update waits for the start animation, plays Release at a rate scaled to that
 * speed, and starts the move. During the charge, _damage runs every 0.1 seconds. Once the caster
 * is near the circle's edge it stops, plays End and applies damage one last time. The exception
 * list built by _damage is never cleared in this class, so a handle added once stays in it for the
 * rest of the cast.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill {
    /// 스킬 '아이언조 쉬지 않고 돌진하기' 클래스
    public sealed class SKILL_IronJaw_Rush : Object {
        //------------------------------------------------------------------------
        private const float PHASE_1_SPEED = 20.0f;
        private const float PHASE_2_SPEED = 40.0f;
        private const float MAP_SIZE = 30.0f;
        private const float CHECK_INTERVAL = 0.1f;

        //------------------------------------------------------------------------
        private float _check_interval;
        private Vector3 _center = Vector3.zero;
        private float _rush_speed;
        private List<int> _except_unit_handle = new List<int>();

        //==================================================================================
        public SKILL_IronJaw_Rush(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property) {
        }

        //==================================================================================
        /// 시전
        public override void cast() {
            base.cast();

            // Phase 1 charges at 20; any other phase value charges at 40.
            if( _caster.asMonster().get().getAI().Property.Phase == 1 ) {
                _rush_speed = PHASE_1_SPEED;
            }
            else {
                _rush_speed = PHASE_2_SPEED;
            }

            Area center = Singleton<AreaManager>.Instance.AIGimmicks.getArea("Point_Center");
            _center = center.getPosition();
        }

        /// 갱신 처리
        protected override void _updateInstant(float elapsed_time) {
            if( !Ref.check(_caster) ) {
                return;
            }

            switch( _state ) {
                case State.Instant_Start :
                    if( _caster.get().isAnimationFinished(_cur_ani_name) ) {
                        string ani_name = _getAniName((int)ActionType.Release);
                        if( !string.IsNullOrEmpty(ani_name) ) {
                            // Animation rate is 20 divided by the charge speed: 1.0 in phase 1 and
                            // 0.5 in phase 2.
                            _cur_ani_name = _playAni((int)ActionType.Release, ani_name, true, PHASE_1_SPEED / _rush_speed);
                            _state = State.Instant_Loop;

                            stopRotate();

                            // 타겟 설정
                            Vector3 direction = _casting_info.PinnedTarget.get().getPosition() - _caster.get().getPosition();
                            direction.Normalize();

                            var move_agent = _caster.get().getMoveAgent();
                            move_agent.setSpeed(_rush_speed);
                            // The move is requested for MAP_SIZE, 30 units, the arena's diameter;
                            // the edge check below can stop it before that.
                            move_agent.moveToDir(direction, MAP_SIZE);
                        }
                        else {
                            _state = State.Instant_End;

                            string tmp_ani_name = _getAniName((int)ActionType.End);
                            if( !string.IsNullOrEmpty(tmp_ani_name) ) {
                                _cur_ani_name = _playAni((int)ActionType.End, tmp_ani_name, false);
                            }
                        }
                    }
                    break;

                case State.Instant_Loop :
                    // Fires once at least 0.1 seconds have built up and drops the remainder on
                    // reset.
                    _check_interval += elapsed_time;
                    if( _check_interval >= CHECK_INTERVAL ) {
                        _check_interval = 0.0f;
                        _damage();
                    }

                    Vector3 dist = _caster.get().getPosition() - _center;
                    // With a caster radius of 2, the stop distance is 15 - 2 * 0.1 = 14.8 units
                    // from the center.
                    float radius = (MAP_SIZE * 0.5f) - _caster.get().getRadius() * CHECK_INTERVAL;   // 예외처리. 이동할때 벽에 부딪혀 없어지는 현상이 있어서 값을 줄여준다.
                    if( dist.magnitude >= radius ) {
                        _caster.get().getMoveAgent().stop();
                        _state = State.Instant_End;

                        string ani_name = _getAniName((int)ActionType.End);
                        if( !string.IsNullOrEmpty(ani_name) ) {
                            _cur_ani_name = _playAni((int)ActionType.End, ani_name, false);
                        }

                        // A last damage check at the stop point covers units reached since the
                        // previous 0.1 second check.
                        _damage();
                    }
                    break;
            }
        }

        //==================================================================================
        /// 피해 처리
        private void _damage() {
            // Adds each valid unit's handle from _prev_target_unit_list once, then passes the
            // whole list to startEffect as exceptions.
            if( _prev_target_unit_list != null && _prev_target_unit_list.Count > 0 ) {
                for( int i = 0; i < _prev_target_unit_list.Count; ++i ) {
                    if( !Ref.check(_prev_target_unit_list[i]) ) {
                        continue;
                    }

                    if( !_except_unit_handle.Exists(x => x == _prev_target_unit_list[i].get().getHandle()) ) {
                        _except_unit_handle.Add(_prev_target_unit_list[i].get().getHandle());
                    }
                }
            }

            startEffect(0, _casting_info, _except_unit_handle, 0.0f, 0, 0.0f);
        }
    }
}
