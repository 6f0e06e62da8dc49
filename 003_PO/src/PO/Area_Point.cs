/*
 * A named map point carrying a point type, an alliance, a faction group and an optional
 * interaction object. AreaManager's point queries filter on PointType and AllianceType to find
 * start and revive points.
 */
using UnityEngine;

namespace PO
{
    public sealed class Area_Point : Area
    {
        public int PointID
        {
            get { return pointID; }
            set { pointID = value; }
        }

        [SerializeField]
        private int pointID = -1;
        [SerializeField]
        private AllianceType allianceType = AllianceType.None;
        [SerializeField]
        private PParam3.PParamData_One.FactionGroupType _factionType;
        [SerializeField]
        private Shared.MapPoint pointType = Shared.MapPoint.None;
        /// <summary>
        /// Optional. When it is null, GetInteractionPos falls back to the area's own position, so
        /// callers get a position either way.
        /// </summary>
        [SerializeField]
        private GameObject interactionPos = null;

        public AllianceType AllianceType
        {
            get { return allianceType; }
        }

        public PParam3.PParamData_One.FactionGroupType FactionType
        {
            get { return _factionType; }
        }

        public Shared.MapPoint PointType
        {
            get { return pointType; }
        }

        public override void Register()
        {
            Singleton<AreaManager>.Instance.addArea(this);
        }

        public bool HasInteractionPos()
        {
            return (interactionPos != null);
        }

        public Vector3 GetInteractionPos()
        {
            if (interactionPos != null)
            {
                return interactionPos.transform.position;
            }
            return getPosition();
        }
    }
}
