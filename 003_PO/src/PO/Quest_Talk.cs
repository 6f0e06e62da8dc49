/*
 * When progress starts while the player is already on the target field map, the NPC talk request
 * is sent at once.
 */
using UnityEngine;

namespace PO
{
    public class Quest_Talk : QuestBase
    {
        public override void ProgressStart()
        {
            base.ProgressStart();

            // 해당 맵에 있으면 바로 대사 출력
            if (SingletonMB<World>.Instance.MapType == MapType.Field &&
                SingletonMB<World>.Instance.CurrentMapResourceID == GetTargetMapID())
            {
                PO.Logic.Quest.Req_NpcTalk(GetQuestType(), GetQuestPParamID());
            }
        }
    }
}
