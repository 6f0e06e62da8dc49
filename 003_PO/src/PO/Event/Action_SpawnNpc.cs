/*
 * Spawns one NPC at a point area, once. It skips the spawn when the game is reconnecting into the
 * zone and an NPC with this area and tag already exists. Otherwise it snaps the point's height to
 * the navmesh, spawns the NPC with the area's alliance, records the area name as its spawn point
 * and copies the area's interaction position to it if there is one.
 */
using System;

namespace PO.Event
{
    public sealed class Action_SpawnNpc : Action
    {
        private string _areaName = string.Empty;
        private string _npc_tag = string.Empty;

        protected override void _SetupParameter()
        {
            Helper.ConvertToAreaName(_GetParameter(ParamIdx._1), ref _areaName);
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._2), ref _npc_tag);
        }

        public override void PostCreated()
        {
            _SetExecuteOnce();
        }

        protected override void _Execute(Message message)
        {
            Area_Point spawnArea = Singleton<AreaManager>.Instance.getArea<Area_Point>(_areaName);
            // A null result is logged as the area not being a point area, and nothing spawns.
            if (spawnArea == null)
            {
                Logger.error("Action_SpawnNpc - NPC 생성기믹을 Area_Point로 만들지 않았다. 기믹이름 : {0} ", _areaName);
                return;
            }
            // Skips the spawn after an automatic reconnect when an NPC with this area and tag
            // already exists.
            if (SingletonMB<World>.Instance.AutoReconnEnterZone && Ref.check(Singleton<NpcManager>.Instance.FindNpc(_areaName, _npc_tag)))
            {
                return;
            }
            var position = spawnArea.getPosition();
            var direction = spawnArea.getDirection();

            UnityEngine.Vector3 pos = UnityEngine.Vector3.zero;
            // Searches within a radius of 5; only the height is taken from the navmesh, and x and
            // z stay the area's.
            if (Utility.closestPointOnNavi(position, 5.0f, ref pos) == true)
            {
                position = new UnityEngine.Vector3(position.x, pos.y, position.z);
            }
            else if (spawnArea.HasInteractionPos())
            {
                // This check only decides whether to log an error; in this branch the position
                // keeps the area's raw value.
                if (Utility.closestPointOnNavi(spawnArea.GetInteractionPos(), 5.0f, ref pos) == false)
                {
                    Logger.error("NPC와 가까운 네비를 찾을 수 없다, _npc_tag : {0}", _npc_tag);
                }
            }
            else
            {
                Logger.error("NPC와 가까운 네비를 찾을 수 없다, _npc_tag : {0}", _npc_tag);
            }

            // The Register's NPC list must hold an entry for this tag.
            var npcID = Singleton<Register>.Instance.getNpcList().Find(v => v.Tag == _npc_tag).NpcID;
            NpcRef npcRef = Singleton<NpcManager>.Instance.SpawnNpc(_npc_tag, npcID, position, direction, spawnArea.AllianceType);
            npcRef.get().getDescription().SpawnPointName = _areaName;

            if (spawnArea.HasInteractionPos())
            {
                npcRef.get().setInteractionPos(spawnArea.GetInteractionPos());
            }
        }
    }
}
