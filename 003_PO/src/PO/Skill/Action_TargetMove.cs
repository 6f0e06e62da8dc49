/*
 * Moves a target unit to a stored position, either instantly by warp when TimeMS is zero or less,
 * or over time by walking at a speed worked out from distance and duration. start looks up the
 * unit in the shared Targets and the point in the shared Positions, then begins the move. For a
 * timed move, update watches the unit's MoveAgent and finishes the action once it reports Staying.
 * finishProc releases the mez begun in start and stops the agent. start must run first, because
 * update and finishProc both do nothing until IsStarted is set.
 */
using UnityEngine;

namespace PO.Skill
{
    public sealed class Action_TargetMove : ActionObject<ActionData_TargetMove>
    {
        /// <summary>
        /// The Targets passed to start, kept so update and finishProc look up the same TargetID
        /// again; cleared at the end of finishProc.
        /// </summary>
        private Targets    _target_data;

        public Action_TargetMove(UnitRef actor_unit, ActionData data) : base(actor_unit, data) { }

        public override void update(float elapsed_time)
        {
            if (IsStarted == false || IsFinished == true) { return; }

            // Only timed moves are watched here, because a warp has already placed the unit in
            // start.
            if (_data.TimeMS > 0)
            {
                UnitRef target_unit = _target_data.getTarget(_data.TargetID);
                if (Ref.check(target_unit) == false)
                {
                    return;
                }
                MoveAgent move_agent = target_unit.get().getMoveAgent();
                // A null agent gives a null state, which is not Staying, so the action keeps
                // waiting; Staying ends it with force false.
                if (move_agent?.getState() == MoveAgent.State.Staying)
                {
                    finishProc(false);
                }
            }
        }

        public override void start(SequenceObject sequence_object, Positions position_data, Targets target_data)
        {
            // IsStarted is set before any check, so a missing target still counts as started and
            // SequenceObject's update loop never calls start again.
            IsStarted = true;
            _target_data = target_data;

            UnitRef target_unit = _target_data.getTarget(_data.TargetID);
            if (Ref.check(target_unit) == false)
            {
                return;
            }
            MoveAgent move_agent = target_unit.get().getMoveAgent();
            if (move_agent == null) { return; }

            Vector3 target_position = position_data.getPosition(_data.PositionID);
            // A zero or negative TimeMS warps with no mez, and finishProc tests the same
            // condition, so it skips the mez release and the stop.
            if (_data.TimeMS <= 0)
            {
                move_agent.warp(target_position);
            }
            else
            {
                // Paired with finishedMez in finishProc, which runs only when TimeMS is positive,
                // matching this branch.
                PO.Logic.Combat.startedMez(target_unit);
                // Speed is distance over time in seconds, e.g. 6 units in 1500 ms gives 6 * (1000
                // / 1500) = 4 units per second. The distance is measured from the target, not from
                // the actor.
                float spd = (target_position - target_unit.get().getPosition()).magnitude * (1000.0f / (float)_data.TimeMS);
                move_agent.moveTo(target_position);
                move_agent.setSpeed(spd);
            }
        }

        public override void finishProc(bool force)
        {
            // Makes finishProc run its body at most once, and never before start.
            if (IsFinished == true || IsStarted == false)
            {
                return;
            }
            // Marked finished before the target lookup, so a vanished target still ends the
            // action, but without releasing the mez or stopping the agent.
            IsFinished = true;

            if (_data.TimeMS > 0)
            {
                UnitRef target_unit = _target_data.getTarget(_data.TargetID);
                if (Ref.check(target_unit) == false)
                {
                    return;
                }
                PO.Logic.Combat.finishedMez(target_unit);
                MoveAgent move_agent = target_unit.get().getMoveAgent();
                move_agent?.stop();
            }
            _target_data = null;
        }
    }
}
