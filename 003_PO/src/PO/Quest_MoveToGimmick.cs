/*
 * Toggles the waypoint gimmicks whose gimmick ID matches the quest's target ID. ProgressStart
 * activates them, while Achieve and Completed deactivate them at once without checking other
 * quests. Init logs an error when the quest list already holds a MoveToGimmick quest with the same
 * target, because finishing either quest would switch off the other's waypoints.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO
{
    public class Quest_MoveToGimmick : QuestBase
    {
        public override void Init(QuestInfo info)
        {
            base.Init(info);

            // 같은 목표의 퀘스트가 있는지검사
            if (Singleton<Account>.Instance.QuestContainer.GetQuestList().Exists(v => v.GetTargetType() == QuestTargetType.MoveToGimmick && v.GetTargetPParamID() == GetTargetPParamID()))
            {
                // The error is only logged, and Init still returns normally.
                Logger.error("목표이동 퀘스트는 같은 목표의 퀘스트가 존재해선 안된다.");
            }
        }

        public override void ProgressStart()
        {
            base.ProgressStart();

            // Scans every waypoint and compares IDs, so all matching waypoints are affected, not
            // just the first one found.
            List<Gimmick_Waypoint> waypointList = Singleton<GimmickManager>.Instance.GetGimmickList<Gimmick_Waypoint>();
            for (int i = 0; i < waypointList.Count; i++)
            {
                if (waypointList[i].GetGimmickPParamID() == GetTargetPParamID())
                {
                    waypointList[i].activate();
                }
            }
        }

        public override void Achieve(int currTargetCount)
        {
            base.Achieve(currTargetCount);

            List<Gimmick_Waypoint> waypointList = Singleton<GimmickManager>.Instance.GetGimmickList<Gimmick_Waypoint>();
            for (int i = 0; i < waypointList.Count; i++)
            {
                if (waypointList[i].GetGimmickPParamID() == GetTargetPParamID())
                {
                    waypointList[i].deactivate();
                }
            }
        }

        public override void Completed()
        {
            base.Completed();

            List<Gimmick_Waypoint> waypointList = Singleton<GimmickManager>.Instance.GetGimmickList<Gimmick_Waypoint>();
            for (int i = 0; i < waypointList.Count; i++)
            {
                if (waypointList[i].GetGimmickPParamID() == GetTargetPParamID())
                {
                    waypointList[i].deactivate();
                }
            }
        }
        
    }
}
