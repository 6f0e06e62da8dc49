/*
 * Polygon trigger that also exposes the alliance and faction it belongs to, plus four corner
 * transforms set in the inspector, so callers can read the zone's rectangle in world space.
 */
using UnityEngine;

namespace PO
{
    /// <summary>
    /// 다이궁이나 스킬 범위 사각형 안으로 통과 못가게 막음.
    /// 보통 연출이 시작되는 가이드에서 사용함
    /// </summary>
    public sealed class Area_TriggerSafetyZone : Area_TriggerPolygon
    {
        #region Variables

        /// <summary>
        /// Order of the corners read by GetZonePosition; each value maps to one serialized
        /// transform.
        /// </summary>
        public enum PositionType
        {
            BottomLeft,
            TopLeft,
            TopRight,
            BottomRight,
        }        

        [SerializeField] private AllianceType _allianceType;

        [SerializeField] private PParam3.PParamData_One.FactionGroupType _factionType;
        public PParam3.PParamData_One.FactionGroupType FactionType => _factionType;

        [SerializeField] private Transform _p1_bottomLeft;
        [SerializeField] private Transform _p2_topLeft;
        [SerializeField] private Transform _p3_topRight;
        [SerializeField] private Transform _p4_bottomRight;

        #endregion

        #region Functions
        
        protected override void Update()
        {
            base.Update();
        }

        public AllianceType GetAllianceType()
        {
            return _allianceType;
        }

        /// <summary>
        /// 네 개 지점의 위치 리턴. BL / TL / TR / BR 
        /// </summary>
        public Vector3 GetZonePosition(PositionType type)
        {
            // Returns the corner's current world position, so moving a corner object moves the
            // zone. A value outside the four names returns Vector3.zero.
            switch (type)
            {
                case PositionType.BottomLeft:   return _p1_bottomLeft.position;
                case PositionType.TopLeft:      return _p2_topLeft.position;
                case PositionType.TopRight:     return _p3_topRight.position;
                case PositionType.BottomRight:  return _p4_bottomRight.position;
            }

            return Vector3.zero;
        }



        #endregion
    }
}
