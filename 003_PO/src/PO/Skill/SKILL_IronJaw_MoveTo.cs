/*
 * Moves a monster to one of five named map points, chosen from the four left after dropping the
 * point nearest its pinned target. startInstant excludes the caster from searching, picks the
 * point, and stores the unit direction and distance to it. The update waits for the start
 * animation, plays Release, and sets a speed that makes the move last a fixed time. When the move
 * agent reports Staying, normal speed is restored and the state ends, and finishProc re-includes
 * the caster in searching.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill {
    /// 스킬 '아이언조 포인트 이동' 클래스
    public sealed class SKILL_IronJaw_MoveTo : Object {
        //------------------------------------------------------------------------
        private const float MOVE_TIME = 0.63f;

        //------------------------------------------------------------------------
        private float _dist;
        /// <summary>
        /// Unit direction toward the chosen point, fixed in startInstant from the caster's position
        /// at that moment.
        /// </summary>
        private Vector3 _move_dir = Vector3.zero;

        //==================================================================================
        public SKILL_IronJaw_MoveTo(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property) {
        }
        
        //==================================================================================
        /// 실행
        public override void startInstant() {
            base.startInstant();

            // The exclusion starts at once, before any animation finishes; the matching include is
            // in finishProc.
            _caster.get().excludeSearching(UnitExcludeKey.SKILL_IronJaw_MoveTo, false);

            List<Vector3> pos_list = new List<Vector3>();
            pos_list.Add(Singleton<AreaManager>.Instance.AIGimmicks.getArea("Point_Rush_1").getPosition());
            pos_list.Add(Singleton<AreaManager>.Instance.AIGimmicks.getArea("Point_Rush_2").getPosition());
            pos_list.Add(Singleton<AreaManager>.Instance.AIGimmicks.getArea("Point_Rush_3").getPosition());
            pos_list.Add(Singleton<AreaManager>.Instance.AIGimmicks.getArea("Point_Rush_4").getPosition());
            pos_list.Add(Singleton<AreaManager>.Instance.AIGimmicks.getArea("Point_Rush_5").getPosition());

            // The nearest point is found by squared distance, which keeps the same order as true
            // distance without a square root; index stays -1 only if no distance is below
            // float.MaxValue.
            int index = -1;
            float dist = float.MaxValue;
            var target_pos = _casting_info.PinnedTarget.get().getPosition();
            for( int i = 0; i < pos_list.Count; ++i ) {
                float tmp_dist = (target_pos - pos_list[i]).sqrMagnitude;
                if( dist > tmp_dist ) {
                    dist = tmp_dist;
                    index = i;
                }
            }

            if( index != -1 ) {
                // Removing the nearest point means the move never ends beside the pinned target,
                // leaving four candidates.
                pos_list.RemoveAt(index);
            }

            target_pos = pos_list.Random();
            _move_dir = target_pos - _caster.get().getPosition();
            _dist = _move_dir.magnitude;
            _move_dir.Normalize();
        }

        /// 종료 처리
        public override void finishProc() {
            base.finishProc();

            _caster.get().includeSearching(UnitExcludeKey.SKILL_IronJaw_MoveTo);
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
                            _cur_ani_name = _playAni((int)ActionType.Release, ani_name, false);
                            _state = State.Instant_Loop;

                            float duration = _caster.get().getAniTime(_cur_ani_name);
                            // Speed is distance divided by 0.63 seconds, so every move takes the
                            // same time: a 12.6 unit move gives 12.6 / 0.63 = 20.
                            float original_speed = 1.0f / 0.63f;
                            float speed = _dist * original_speed;

                            var move_agent = _caster.get().getMoveAgent();
                            move_agent.setSpeed(speed);
                            move_agent.moveToDir(_move_dir, _dist);
                            // Turns the caster along the travel direction so the Release animation
                            // plays facing the destination.
                            _caster.get().setDirection(_move_dir, false);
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
                            // Puts the caster's own move speed back after the timed move.
                            move_agent.setSpeed(_caster.get().getMoveSpeed());
                            _state = State.Instant_End;
                        }
                    }
                    break;
            }
        }
    }
}
