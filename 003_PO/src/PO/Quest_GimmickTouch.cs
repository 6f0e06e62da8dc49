/*
 * Switches on every gimmick whose ID matches the quest's target when the quest starts progress. It
 * switches them off after Achieve or Completed, but only when no quest still in Progress with a
 * GimmickTouch target shares that ID. Quests with the same target therefore share the same
 * gimmicks.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace PO
{
    public class Quest_GimmickTouch : QuestBase
    {
        public override void ProgressStart()
        {
            base.ProgressStart();

            List<Gimmick> gimmickList = Singleton<GimmickManager>.Instance.FindGimmickListAll(GetTargetPParamID());
            for (int i = 0; i < gimmickList.Count; i++)
            {
                gimmickList[i].activate();
            }
        }

        public override void Achieve(int currTargetCount)
        {
            base.Achieve(currTargetCount);

            // Runs after the base call, so the state that base.Achieve leaves this quest in
            // decides whether its own gimmicks stay on.
            bool isProgress = Singleton<Account>.Instance.QuestContainer.GetQuestList().Exists(v => v.GetState() == QuestState.Progress && v.GetTargetType() == QuestTargetType.GimmickTouch && v.GetTargetPParamID() == GetTargetPParamID());
            if (false == isProgress)
            {
                List<Gimmick> gimmickList = Singleton<GimmickManager>.Instance.FindGimmickListAll(GetTargetPParamID());
                for (int i = 0; i < gimmickList.Count; i++)
                {
                    gimmickList[i].deactivate();
                }
            }
        }

        public override void Completed()
        {
            base.Completed();

            // Same check as in Achieve, so the gimmicks stay on while another quest in progress
            // still needs them.
            bool isProgress = Singleton<Account>.Instance.QuestContainer.GetQuestList().Exists(v => v.GetState() == QuestState.Progress && v.GetTargetType() == QuestTargetType.GimmickTouch && v.GetTargetPParamID() == GetTargetPParamID());
            if (false == isProgress)
            {
                List<Gimmick> gimmickList = Singleton<GimmickManager>.Instance.FindGimmickListAll(GetTargetPParamID());
                for (int i = 0; i < gimmickList.Count; i++)
                {
                    gimmickList[i].deactivate();
                }
            }
        }

    }
}
