/*
 * Holds one revive's settings: coin use, position, direction, delay and current HP. The full
 * constructor sets all five together; the empty one leaves them at false, zero vectors and zero
 * numbers.
 */
using UnityEngine;

namespace PO.Logic
{
    public class ReviveInfo
    {
        public bool m_coinUse = false;
        public Vector3 m_revivePosition = Vector3.zero;
        public Vector3 m_reviveDirection = Vector3.zero;
        public float m_delayTime = 0.0f;
        public long m_currentHp = 0;
        public ReviveInfo(){}

        public ReviveInfo(bool coinUse, Vector3 revivePosition, Vector3 reviveDirection, float delayTime, long currentHp )
        {
            m_coinUse           = coinUse;
            m_revivePosition    = revivePosition;
            m_reviveDirection   = reviveDirection;
            m_delayTime         = delayTime;
            m_currentHp         = currentHp;            
        }
    }
}
