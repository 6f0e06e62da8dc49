/*
 * Describes one portal: its area, position, ID (-1 until set), linked map, level and main-quest
 * checks, and dedicated alliance type.
 */
using Newtonsoft.Json;
using PParam3;
using UnityEngine;

namespace PO
{
    public class PortalInfo
    {
        public string AreaName = string.Empty;
        public Vector3 PortalPosition = Vector3.zero;
        public int PortalID = -1;
        public PParamData_One._ID_Map LinkedMapID;
        public int CheckLevel;
        public int CheckMainQuestPParamID;
        public int InfoLocation;
        public AllianceType DedicatedPortal;
    }
}
