/*
 * Describes one dungeon gate: its area, dungeon type, world position and the list of dungeon IDs
 * reached through it.
 */
using Newtonsoft.Json;
using PParam3;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    public class DungeonGateInfo
    {
        public string AreaName = string.Empty;
        public PParamData_One.DungeonType DungeonType;
        public Vector3 GatePosition = Vector3.zero;
        public List<PParamData_One._ID_DungeonInfo> DungeonIdList = new List<PParamData_One._ID_DungeonInfo>();
        public int DungeonRepresentIndex;
        public int InfoLocation;
    }
}
