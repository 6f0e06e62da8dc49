/*
 * A one-shot action that counts as started and finished the moment it starts; outside Server
 * effect processing, it rebuilds the sequence's shared Targets from the sequence data registered
 * in ActionDataContainer under the sequence's ID.
 */
namespace PO.Skill
{
    public sealed class Action_UpdateTargets : ActionObject<ActionData_UpdateTargets>
    {
        public Action_UpdateTargets(UnitRef actor_unit, ActionData data) : base(actor_unit, data) { }

        public override void update(float elapsed_time) { }

        public override void start(SequenceObject sequence_object, Positions position_data, Targets target_data)
        {
            // Both flags are set together, so finishProc and the empty update have nothing further
            // to do.
            IsStarted = true;
            IsFinished = true;

            // Under Server processing the target table is left as it is.
            if (sequence_object.GetEffectProcessType() != Object.EffectProcessType.Server)
            {
                var sequenceData = Singleton<ActionDataContainer>.Instance.GetActionSequenceData(sequence_object.getID());
                if (sequenceData != null)
                {
                    // BuildTarget clears the table and runs a new search around the actor as it
                    // stands now.
                    target_data.BuildTarget(sequenceData.Targets);
                }
                else
                {
                    // Logs an error when no sequence data is registered; the earlier targets stay
                    // in place.
                    Logger.error("싱글모드에서 UpdateTargets 액션이 실행 되었는데 ActionDataContainer에 SkillID : {0} 로 등록된 시퀀스데이터가 null이다", sequence_object.getID());
                }
            }
        }

        public override void finishProc(bool force) { }
    }
}
