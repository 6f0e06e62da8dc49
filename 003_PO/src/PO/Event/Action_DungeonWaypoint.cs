/*
 * Makes one named dungeon waypoint area the active one and switches every other dungeon waypoint
 * area off. Setup reads the area name and a checkpoint flag. When the flag is set, the matching
 * waypoint is marked as a checkpoint during setup, not on execution. PostCreated limits the action
 * to a single execution.
 */
using System.Collections.Generic;

namespace PO.Event
{
    public sealed class Action_DungeonWaypoint : Action
    {
        private string _areaName = string.Empty;
        private bool _checkPoint;

        protected override void _SetupParameter()
        {
            Helper.ConvertToAreaName(_GetParameter(ParamIdx._1), ref _areaName);
            Helper.ConvertToCheckPoint(_GetParameter(ParamIdx._2), ref _checkPoint);

            if (_checkPoint)
            {
                List<Area_TriggerDungeonWaypoint> waypoints =
                    Singleton<AreaManager>.Instance.getAreas<Area_TriggerDungeonWaypoint>();

                // Only the first area with this name is marked; later areas with the same name are
                // left alone.
                var w = waypoints.Find(x => x.GetAreaName() == _areaName);
                w.SetCheckPoint();
            }
        }

        public override void PostCreated()
        {
            _SetExecuteOnce();
        }

        protected override void _Execute(Message message)
        {
            List<Area_TriggerDungeonWaypoint> waypoints =
                    Singleton<AreaManager>.Instance.getAreas<Area_TriggerDungeonWaypoint>();

            for (int i = 0; i < waypoints.Count; i++)
            {
                Area_TriggerDungeonWaypoint waypoint = waypoints[i];
                // All waypoints sharing the name are activated here, unlike the single checkpoint
                // marked during setup.
                if (waypoint.GetAreaName() == _areaName)
                {
                    waypoint.activate();
                }
                else
                {
                    waypoint.deactivate();
                }
            }
        }
    }
}
