/*
 * WarpInfo holds a warp's area, start position, portal ID, linked area and warp time;
 * AfterAction_PortalCasting pairs argument objects with an end callback.
 */
using System;

namespace PO
{
    public class WarpInfo
    {
        public string AreaName = string.Empty;
        public UnityEngine.Vector3 StartPosition = UnityEngine.Vector3.zero;
        public int PortalID = -1;
        public string LinkedAreaName = string.Empty;
        public float WarpTime;
    }

    public class AfterAction_PortalCasting
    {
        public object[] Arguments;
        public Action EndAction;
    }
}
