/*
 * Runs a skill as timed actions set up by ActionDataContainer. The constructor records the
 * caster's collide priority and calls setupAction, which hands back the actions, the shared
 * Positions and Targets through callbacks and returns the total running time. Each update advances
 * the clock and starts every action once its Time is reached. It also updates the started actions,
 * fires delayed and queued follow-up effects, and can turn the caster toward the closest enemy.
 * finishProc runs once: it finishes each action with the forced flag, clears them and restores the
 * recorded collide priority. Synced lists can overwrite positions and targets, and effects and
 * camera shakes are tracked by ID.
 */
using System.Collections.Generic;
using UnityEngine;
using PParam3;

namespace PO.Skill
{
    public class SequenceObject : Object
    {
        /// <summary>
        /// Total duration returned by setupAction; the sequence ends when elapsed time reaches it.
        /// </summary>
        private float _running_time;

        /// <summary>
        /// Shared by every action through start and overwritten by ActionPositionList sync.
        /// </summary>
        private Positions _positions;
        private Targets   _targets;

        /// <summary>
        /// Set only by forceFinish and passed to every action's finishProc.
        /// </summary>
        private bool _is_force_finished     = false;

        //- Actions 을 빌드시에만 만들고 이후에 추가 / 제거되지 않는 데이터이므로 그냥 Primitive type 으로 놔둔다
        private List<IActionObject>           _actions         = new List<IActionObject>();

        /// <summary>
        /// Keyed by ID; the first registration wins and later duplicates are ignored.
        /// </summary>
        private Dictionary<int, FXHelper>     _managed_fx      = new Dictionary<int, FXHelper>();
        private Dictionary<int, int>          _managed_shake   = new Dictionary<int, int>();

        //- 충돌 관련 설정당시의 타입
        private MoveAgent.CollidePriority _origin_collide_priority = MoveAgent.CollidePriority.Low;

        public SequenceObject(UnitRef caster, CastingInfo casting_info, Property property)
            : base(caster, casting_info, property)
        {
            // caster.get() is used without Ref.check, so the caster must be valid at construction.
            MoveAgent moveAgent = caster.get().getMoveAgent();
            if (moveAgent != null)
            {
                _origin_collide_priority = moveAgent.getCollidePriorityType();
            }

            // Built after the priority is captured, so the recorded value is the one from before
            // any action runs.
            _build(property.ID);
        }

        public override void update(float elapsed_time)
        {
            if (_is_finished == true) { return; }

            //- 경과 시간 체크
            _time_since_startup += elapsed_time;
            // The deadline is checked before actions run, e.g. a running time of 2.0 reached at
            // 1.98+0.05 ends the sequence, and an action timed at 2.0 never starts.
            if (_time_since_startup >= _running_time)
            {
                _is_finished = true;
                return;
            }

            for (int i = 0; i < _actions.Count; i++)
            {
                // An action starts on the first frame its Time is reached and is updated in that
                // same frame; IsStarted keeps start from running twice.
                if (_time_since_startup >= _actions[i].Time && _actions[i].IsStarted == false)
                {
                    _actions[i].start(this, _positions, _targets);
                }
                // Finished actions still receive update calls, and their own guards return early.
                if (_actions[i].IsStarted == true)
                {
                    _actions[i].update(elapsed_time);
                }
            }

            //- 딜레이를 줬던 이펙트의 시간을 측정한다. 다 되면 이펙트를 실행한다.
            for (int i = _delayed_effect_list.Count - 1; i >= 0; --i)
            {
                // Iterating backward lets RemoveAt drop a fired entry without skipping the next
                // one.
                _delayed_effect_list[i].Delay -= elapsed_time;
                if (_delayed_effect_list[i].Delay <= 0.0f)
                {
                    // The delay is passed as 0 so the effect runs now; any overshoot below zero is
                    // discarded.
                    startEffect(_delayed_effect_list[i].EffectIndex, _delayed_effect_list[i].CastingInfo, _delayed_effect_list[i].ExeptUnitList
                        ,0.0f, _delayed_effect_list[i].MultipleHitCount, _delayed_effect_list[i].MultipleHitInterval);
                    _delayed_effect_list.RemoveAt(i);
                }
            }

            // Same countdown pattern for follow-up effects, using ReminderTime.
            for (int i = _next_effect_data_list.Count - 1; i >= 0; --i)
            {
                _next_effect_data_list[i].ReminderTime -= elapsed_time;
                if (_next_effect_data_list[i].ReminderTime <= 0.0f)
                {
                    _startNextEffect(_next_effect_data_list[i].EffectData);
                    _next_effect_data_list.RemoveAt(i);
                }
            }

            //- 주시스킬이면 대상을 바라본다. 강제이동이면 아무것도 할 수 없다.
            if (Property.AlwaysRotateToTarget == true && _stop_rotate == false
                && Ref.check(_casting_info.ClosestEnemy) && !_casting_info.ClosestEnemy.get().isCorpse())
            {
                //- 대상을 맞는다.
                Vector3 dir_to_target = _casting_info.ClosestEnemy.get().getPosition() - _caster.get().getPosition();
                // y is zeroed so the caster turns only in the horizontal plane.
                dir_to_target.y = 0.0f;
                dir_to_target.Normalize();
                _caster.get().setDirection(dir_to_target, false);
            }
        }

        //- sequence 에서는 이걸 사용하지 않는다. Action 을 통해 start 시킨다.
        public override void cast()
        {
        }

        public override void forceFinish()
        {
            // All three flags are set before finishProc so isMotionFinished reports true and every
            // action gets force true.
            _is_finished        = true;
            _is_motion_finished = true;
            _is_force_finished  = true;

            finishProc();
        }

        public override void finishProc()
        {
            if (Ref.check(_caster) == false) { return; }
            // finishProc does its work once; later calls return here.
            if (_is_completed_finish_proc == true) { return; }

            for (int i = 0; i < _actions.Count; ++i)
            {
                _actions[i].finishProc(_is_force_finished);
            }

            //- Action 들이 메모리 해제에 실패할때 어찌할도리가 없다.
            //- 이에 GC 대상으로 보내기 전에 list 에서 삭제해서 미리 참조를 끊을수 있도록 해준다.
            _actions.Clear();

            // Undoes any collisionFlag change by going back to the priority captured at
            // construction.
            restoreCollisionFlag();

            _is_completed_finish_proc = true;
        }

        public override bool isMotionFinished() 
        {
            if (Ref.check(_caster) == false) { return true; }
            if (_is_finished == true) { return true; }
            if (_is_motion_finished == true) { return true; }

            // An Animation action that has not started yet keeps the motion unfinished, so the
            // current animation is not taken as the last one.
            for (int i = 0; i < _actions.Count; ++i)
            {
                if (_actions[i].IsStarted == false && _actions[i].Type == Shared.SkillActionType.Animation)
                {
                    return false;
                }
            }

            // Cached, so once true, later calls return through the early check.
            _is_motion_finished = _caster.get().isAnimationFinished(_cur_ani_name);

            return _is_motion_finished;
        }

        //- 액션을 사용하는경우 해당 로직을 타지 않는다. 강제 종료되는 곳에서 함수가 불리지 않게 해야 한다.
        public override bool isFinished()
        {
            // Depends only on time, so a forceFinish before the deadline does not make this return
            // true.
            return _time_since_startup >= _running_time;
        }

        public override void receivedSyncData(SyncDataType data_type, params object[] args)
        {
            if (data_type == SyncDataType.ActionPositionList)
            {
                // args[0] must be a List<Vector3> and _positions must exist; the cast throws on
                // any other type.
                _positions.setPosition((List<Vector3>)args[0]);
            }
            else if (data_type == SyncDataType.ActionTargetUnitList)
            {
                _targets.setTarget((List<int>)args[0]);
            }
        }

        public void setCurrentAniName(string name)
        {
            _cur_ani_name = name;
        }

        public void addManagedFX(int id, FXHelper helper)
        {
            // A second registration under the same id is ignored and the first helper is kept.
            if (_managed_fx.ContainsKey(id) == true) { return; }
            _managed_fx.Add(id, helper);
        }

        public void stopAndRemoveManagedFX(int id)
        {
            FXHelper helper;
            // A missing or null helper does nothing; a null helper stays in the table.
            if (_managed_fx.TryGetValue(id, out helper) == false || helper == null) { return; }

            helper.destroy(false);
            _managed_fx.Remove(id);
        }

        public void addManagedShake(int id, int shake_handle)
        {
            if (_managed_shake.ContainsKey(id) == true) { return; }
            _managed_shake.Add(id, shake_handle);
        }

        public void stopAndRemoveManagedShake(int id)
        {
            if (_managed_shake.ContainsKey(id) == false) { return; }

            // The entry is removed even when no CameraAnchor exists to stop the shake.
            if (SingletonMB<CameraAnchor>.Instance != null)
            {
                SingletonMB<CameraAnchor>.Instance.stopShake(_managed_shake[id], 0.0f);
            }
            _managed_shake.Remove(id);
        }

        /// <summary>
        /// true sets priority None and false sets High; restoreCollisionFlag returns to the
        /// original value.
        /// </summary>
        public void collisionFlag(bool flag)
        {
            MoveAgent moveAgent = _caster.get().getMoveAgent();
            if (moveAgent != null)
            {
                if (flag == true)
                {
                    if (moveAgent != null) { moveAgent.collidePriority(MoveAgent.CollidePriority.None); }
                }
                else
                {
                    if (moveAgent != null) { moveAgent.collidePriority(MoveAgent.CollidePriority.High); }
                }
            }
        }

        public void restoreCollisionFlag()
        {
            MoveAgent moveAgent = _caster.get().getMoveAgent();
            if (moveAgent != null)
            {
                moveAgent.collidePriority(_origin_collide_priority);
            }
        }

        private Vector3 _getPosition(int id)
        {
            if (_positions != null)
            {
                return _positions.getPosition(id);
            }
            // Returns zero when no Positions were created.
            return Vector3.zero;
        }

        private void _build(PParamData_One._ID_Skill skill_id)
        {
            // setupAction calls the four callbacks while it builds and returns the running time.
            _running_time = Singleton<ActionDataContainer>.Instance.setupAction(skill_id, _caster
                                                                    , _createdDisplayData
                                                                    , _createdAction
                                                                    , _createdPosition
                                                                    , _createdTargets);
        }

        protected virtual void _createdDisplayData(DisplayData display_data)
        {

        }

        protected virtual void _createdAction(IActionObject action_object)
        {
            // Actions run in the order setupAction reports them; update walks the list in that
            // order.
            _actions.Add(action_object);
        }

        protected virtual void _createdPosition(Positions positions)
        {
            _positions = positions;
        }

        protected virtual void _createdTargets(Targets targets)
        {
            _targets = targets;
        }
    }
}
