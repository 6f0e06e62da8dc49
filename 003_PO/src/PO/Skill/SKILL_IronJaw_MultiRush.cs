/*
 * Runs a boss sequence over five named map points and a center point: a jump to a first point,
 * five straight rushes between points, then one lap around the center, with damage dealt along the
 * way. startInstant loads the points, picks a first point other than the one nearest the pinned
 * target, and plays the jump start. Every later step is driven by _detail_state in the update, not
 * by the base _state. _calcMovePoint aims at _points[_index] and moves the index two ahead. Each
 * rush and the lap call _damage every 0.1 seconds, using an exception list that is cleared at the
 * start of each leg, and turns between legs wait for a time derived from the angle.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill {
    /// 스킬 '아이언조 선제 다중 돌진' 클래스
    public sealed class SKILL_IronJaw_MultiRush : Object {
        /// 세부 상태 타입
        private enum DetailState {
            /// <summary>
            /// Steps in the order the update walks them; Turning, RushStart, RushLoop and RushEnd
            /// repeat once per rush before the AroundRush steps run.
            /// </summary>
            None = 0,

            JumpStart,
            JumpEnd,
            Turning,
            RushStart,
            RushLoop,
            RushEnd,
            AroundRushStart,
            AroundRushLoop,
            AroundRushEnd,
        }

        //------------------------------------------------------------------------
        private const float MAP_SIZE = 30.0f;
        private const float DAMAGE_CHECK_INTERVAL = 0.1f;
        const float MOVE_TIME = 0.63f;

        const float ROTATE_SPEED = 300.0f;
        const float RUSH_SPEED = 60.0f;

        const float RUSH_ANI_SPEED = 1.5f;
        const float ROTATE_ANI_SPEED = 4.5f;
        const float START_END_ANI_SPEED = 1.0f;

        const string JUMP_START_ANI = "Jump_Start";
        const string JUMP_END_ANI = "Jump_End";
        const string RUSH_START_ANI = "Rush_Start";
        const string RUSH_LOOP_ANI = "Rush_Loop";
        const string RUSH_END_ANI = "Rush_End";
        const string RIGHT_ROTATE_ANI = "TURN_right";

        //------------------------------------------------------------------------
        private List<Vector3> _points = new List<Vector3>();
        /// <summary>
        /// Index of the point the next _calcMovePoint call aims at; it starts at a random index
        /// other than the one nearest the pinned target.
        /// </summary>
        private int _index;
        
        private Vector3 _center = Vector3.zero;
        private Vector3 _move_dir = Vector3.zero;
        private float _dist;
        private float _remain_dist;

        private float _rotate_time;
        /// <summary>
        /// Number of finished rushes; when it reaches _points.Count, the next turn leads into the
        /// lap instead of another rush.
        /// </summary>
        private int _rush_count;
        private DetailState _detail_state;
        /// <summary>
        /// Unit vector from the caster toward the center, taken when the last rush ends; its
        /// negative gives the lap's starting angle.
        /// </summary>
        private Vector3 _center_to = Vector3.zero;

        private float _check_interval;
        private Vector3 _old_pos = Vector3.zero;
        /// <summary>
        /// Lap angle in degrees, advanced by 360 per second; starting at 360 gives the same
        /// rotation as 0.
        /// </summary>
        private float _angle = 360.0f;
        /// <summary>
        /// Handles passed to startEffect as exceptions; the list is cleared at the start of each
        /// rush and of the lap, so a unit can be hit again on a new leg.
        /// </summary>
        private List<int> _except_unit_handle = new List<int>();

        //==================================================================================
        public SKILL_IronJaw_MultiRush(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property) {
        }
 
        //==================================================================================
        /// 실행
        public override void startInstant() {
            _detail_state = DetailState.JumpStart;

            _center = Singleton<AreaManager>.Instance.AIGimmicks.getArea("Point_Center").getPosition();
            _points.Add(Singleton<AreaManager>.Instance.AIGimmicks.getArea("Point_Rush_1").getPosition());
            _points.Add(Singleton<AreaManager>.Instance.AIGimmicks.getArea("Point_Rush_2").getPosition());
            _points.Add(Singleton<AreaManager>.Instance.AIGimmicks.getArea("Point_Rush_3").getPosition());
            _points.Add(Singleton<AreaManager>.Instance.AIGimmicks.getArea("Point_Rush_4").getPosition());
            _points.Add(Singleton<AreaManager>.Instance.AIGimmicks.getArea("Point_Rush_5").getPosition());

            float dist = float.MaxValue;
            int start_index = 0;
            var target_pos = _casting_info.PinnedTarget.get().getPosition();
            for( int i = 0; i < _points.Count; ++i ) {
                float tmp_dist = (target_pos - _points[i]).sqrMagnitude;
                if( dist > tmp_dist ) {
                    dist = tmp_dist;
                    start_index = i;
                }
            }

            // Every index except the one nearest the pinned target, so the jump never lands next
            // to it.
            List<int> tmp_index = new List<int>();
            for( int i = 0; i < _points.Count; ++i ) {
                if( start_index == i ) {
                    continue;
                }

                tmp_index.Add(i);
            }

            _index = tmp_index.Random();
            _calcMovePoint();

            _cur_ani_name = _playAni((int)ActionType.Start, JUMP_START_ANI, false);
            // Lap length is MAP_SIZE * π, about 94.25, the circumference of the circle of radius
            // 15 that the lap follows.
            _remain_dist = (float)(MAP_SIZE * System.Math.PI);
        }

        /// 강제 종료 처리
        public override void forceFinish() {
            base.forceFinish();

            _caster.get().includeSearching(UnitExcludeKey.SKILL_IronJaw_MultiRush);
        }

        /// 갱신 처리
        protected override void _updateInstant(float elapsed_time) {
            switch( _detail_state ) {
                case DetailState.JumpStart :
                    if( _caster.get().isAnimationFinished(_cur_ani_name) ) {
                        _caster.get().excludeSearching(UnitExcludeKey.SKILL_IronJaw_MultiRush, false);

                        _cur_ani_name = _playAni((int)ActionType.Start, JUMP_END_ANI, false);

                        float duration = _caster.get().getAniTime(_cur_ani_name);
                        // Speed is distance over MOVE_TIME, so the jump lasts 0.63 seconds however
                        // far it goes: 18.9 units gives a speed of 30.
                        float original_speed = 1.0f / MOVE_TIME;
                        float speed = _dist * original_speed;

                        var move_agent = _caster.get().getMoveAgent();
                        move_agent.setSpeed(speed);
                        move_agent.moveToDir(_move_dir, _dist);
                        _caster.get().setDirection(_move_dir, false);

                        _detail_state = DetailState.JumpEnd;
                    }
                    break;

                case DetailState.JumpEnd :
                    {
                        var move_agent = _caster.get().getMoveAgent();
                        if( move_agent.getState() == MoveAgent.State.Staying ) {
                            // Searching was excluded when the jump began; the caster becomes
                            // searchable again on landing.
                            _caster.get().includeSearching(UnitExcludeKey.SKILL_IronJaw_MultiRush);

                            move_agent.setSpeed(_caster.get().getMoveSpeed());

                            // The old heading is kept so the turn time can be derived from the
                            // angle between it and the next leg.
                            Vector3 old_dir = _move_dir;
                            _calcMovePoint();
                            _caster.get().setRotateSpeed(ROTATE_SPEED);

                            // Angle between the two unit directions in degrees; the clamp keeps
                            // rounding from pushing the dot product outside Acos's range. At
                            // ROTATE_SPEED 300, a 90 degree turn gives a _rotate_time of 0.3
                            // seconds.
                            float angle = Mathf.Acos(Mathf.Clamp(Vector3.Dot(old_dir, _move_dir), -1.0f, 1.0f)) * Mathf.Rad2Deg;
                            _rotate_time = angle / ROTATE_SPEED;

                            _caster.get().setDirection(_move_dir, false);
                            _cur_ani_name = _playAni((int)ActionType.Start, RIGHT_ROTATE_ANI, true, ROTATE_ANI_SPEED);
                            _detail_state = DetailState.Turning;
                        }
                    }
                    break;

                case DetailState.Turning :
                    // The turn is timed rather than checked against the facing; the next step
                    // starts once the computed time has run out.
                    _rotate_time -= elapsed_time;
                    if( _rotate_time <= 0.0f ) {
                        _rotate_time = 0.0f;
                        // Restores the configured monster rotate speed that the turn raised to
                        // ROTATE_SPEED.
                        _caster.get().setRotateSpeed(Config.MonsterRotateSpeed);

                        if( _rush_count >= _points.Count ) {
                            _detail_state = DetailState.AroundRushStart;
                        }
                        else {
                            _detail_state = DetailState.RushStart;
                        }

                        _cur_ani_name = _playAni((int)ActionType.Start, RUSH_START_ANI, false);
                    }
                    break;

                case DetailState.RushStart :
                    if( _caster.get().isAnimationFinished(_cur_ani_name) ) {
                        // A new rush starts with an empty exception list, so units hit on an
                        // earlier leg can be hit again.
                        _except_unit_handle.Clear();

                        var move_agent = _caster.get().getMoveAgent();
                        move_agent.setSpeed(RUSH_SPEED);
                        move_agent.moveToDir(_move_dir, _dist);
                        _caster.get().setDirection(_move_dir, false);

                        _cur_ani_name = _playAni((int)ActionType.Start, RUSH_LOOP_ANI, true, RUSH_ANI_SPEED);
                        _detail_state = DetailState.RushLoop;
                    }
                    break;

                case DetailState.RushLoop :
                    // Damage fires once at least 0.1 seconds have built up, and the remainder is
                    // dropped on reset, so at 60 frames per second it fires about every sixth
                    // frame.
                    _check_interval += elapsed_time;
                    if( _check_interval >= DAMAGE_CHECK_INTERVAL ) {
                        _check_interval = 0.0f;
                        _damage();
                    }

                    if( _caster.get().getMoveAgent().getState() == MoveAgent.State.Staying ) {
                        _cur_ani_name = _playAni((int)ActionType.Start, RUSH_END_ANI, false);
                        _detail_state = DetailState.RushEnd;
                    }
                    break;

                case DetailState.RushEnd :
                    if( _caster.get().isAnimationFinished(_cur_ani_name) ) {
                        // After the fifth rush _rush_count equals _points.Count, and the caster
                        // turns onto the lap instead of aiming at another point.
                        _rush_count++;
                        if( _rush_count >= _points.Count ) {
                            Vector3 old_dir = _move_dir;
                            _center_to = _center - _caster.get().getPosition();
                            _center_to.Normalize();
                            // The cross product of the center direction and up is horizontal and
                            // perpendicular to it, which is the tangent the lap starts along.
                            _move_dir = Vector3.Cross(_center_to, Vector3.up);

                            float angle = Mathf.Acos(Mathf.Clamp(Vector3.Dot(old_dir, _move_dir), -1.0f, 1.0f)) * Mathf.Rad2Deg;
                            _rotate_time = angle / ROTATE_SPEED;
                        }
                        else {
                            Vector3 old_dir = _move_dir;
                            _calcMovePoint();

                            float angle = Mathf.Acos(Mathf.Clamp(Vector3.Dot(old_dir, _move_dir), -1.0f, 1.0f)) * Mathf.Rad2Deg;
                            _rotate_time = angle / ROTATE_SPEED;
                        }

                        _caster.get().setRotateSpeed(ROTATE_SPEED);
                        _caster.get().setDirection(_move_dir, false);

                        _cur_ani_name = _playAni((int)ActionType.Start, RIGHT_ROTATE_ANI, true, ROTATE_ANI_SPEED);
                        _detail_state = DetailState.Turning;
                    }
                    break;

                case DetailState.AroundRushStart :
                    if( _caster.get().isAnimationFinished(_cur_ani_name) ) {
                        _check_interval = 0.0f;
                        _except_unit_handle.Clear();

                        var move_agent = _caster.get().getMoveAgent();
                        move_agent.setSpeed(RUSH_SPEED);
                        // Speed is set here, but during AroundRushLoop the caster's position is
                        // placed by warp on each frame.
                        move_agent.moveToDir(_move_dir, 0.0f);
                        // The lap's first step is measured from this position, so its first length
                        // includes the gap from the caster to the circle.
                        _old_pos = _caster.get().getPosition();
                        _caster.get().setRotateSpeed(Config.MonsterRotateSpeed);
                        _caster.get().setDirection(_move_dir, false);

                        _cur_ani_name = _playAni((int)ActionType.Start, RUSH_LOOP_ANI, true, RUSH_ANI_SPEED);
                        _detail_state = DetailState.AroundRushLoop;
                    }
                    break;

                case DetailState.AroundRushLoop :
                    {
                        _check_interval += elapsed_time;
                        if( _check_interval >= DAMAGE_CHECK_INTERVAL ) {
                            _check_interval = 0.0f;
                            _damage();
                        }

                        var move_agent = _caster.get().getMoveAgent();
                        // The lap ends once the summed step lengths reach the circumference set in
                        // startInstant.
                        if( _remain_dist <= 0.0f ) {
                            _detail_state = DetailState.AroundRushEnd;
                            move_agent.stop();

                            _cur_ani_name = _playAni((int)ActionType.Start, RUSH_END_ANI, false);
                        }
                        else {
                            // One full turn per second; at 60 frames per second each step advances
                            // 6 degrees, a chord of about 1.57 units on the radius 15 circle, so
                            // the 94.25 unit lap takes about one second.
                            _angle += 360.0f * elapsed_time;
                            // Rotating the center-to-caster direction by _angle gives the point on
                            // the circle; at 360 degrees it lies on the line from the center
                            // through the caster.
                            Vector3 around_to = (Quaternion.Euler(0.0f, _angle, 0.0f) * -_center_to);
                            around_to.Normalize();
                            Vector3 pos = _center + around_to * MAP_SIZE * 0.5f;
                            // Heading and step length come from the last placed point, so the
                            // caster faces along the circle as it is warped.
                            _move_dir = pos - _old_pos;
                            float speed = _move_dir.magnitude;
                            _move_dir.Normalize();
                            _old_pos = pos;
                            move_agent.warp(pos);
                            _caster.get().setDirection(_move_dir, false);
                            _remain_dist -= speed;
                        }
                    }
                    break;

                case DetailState.AroundRushEnd :
                    if( _caster.get().isAnimationFinished(_cur_ani_name) ) {
                        // The sequence ends through forceFinish, which also re-includes the caster
                        // in searching.
                        forceFinish();
                    }
                    break;
            }
        }

        //==================================================================================
        /// 회전 방향 계산
        private void _calcMovePoint() {
            // Each call aims from the caster's current position at _points[_index], then moves the
            // index two ahead and wraps past the end. With five points and a start of 1, the jump
            // lands on 1 and the five rushes go to 3, 0, 2, 4 and back to 1.
            Vector3 target_pos = _points[_index];
            _move_dir = target_pos - _caster.get().getPosition();
            _dist = _move_dir.magnitude;
            _move_dir.Normalize();
            
            _index += 2;
            if( _index >= _points.Count ) {
                _index -= _points.Count;
            }
        }

        //==================================================================================
        /// 피해 처리
        private void _damage() {
            // Each valid unit's handle from _prev_target_unit_list is added once to this leg's
            // list, and the whole list goes to startEffect as exceptions on this and later checks
            // of the same leg.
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
