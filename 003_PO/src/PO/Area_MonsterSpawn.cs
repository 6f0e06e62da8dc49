/*
 * Marks a monster spawn region with a radius and a group ID. Register adds it to AreaManager and
 * logs an error, without rejecting the area, when the group ID is still its default of -1.
 */
using UnityEngine;

namespace PO
{
    public sealed class Area_MonsterSpawn : Area
    {
        public float getRadius()
        {
            return radius;
        }

        public int GetGroupID()
        {
            return groupID;
        }

        public override void Register()
        {
            Singleton<AreaManager>.Instance.addArea(this);
            if (groupID == -1)
            {
                Logger.error("그룹ID가 설정되지 않았다. - GameObject : {0}", gameObject.name);
            }
        }

        [SerializeField]
        private float radius = 0.5f;

        [SerializeField]
        private int groupID = -1;
    }
}
