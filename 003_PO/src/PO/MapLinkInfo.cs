/*
 * Holds plain data for map navigation and links between maps: navigation points and paths, portals
 * into other maps, warps between sections, path nodes and distances between linked maps.
 * MapLinkInfo gathers one map's portals, warps, path nodes and distances. PathNodeData carries the
 * per-node cost fields and back link of an A*-style search.
 */
using Newtonsoft.Json;
using PParam3;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
	public class NavPointInfo
	{
		public PParamData_One._ID_Map MapID;
		public int Section;
		public Vector3 Position;
		public float DestCheckRadius;
		public string DestName;
		public bool IsFollow;
		public Vector3 LastPosition;
	}

	public class PathInfoList
	{
		public bool UseCityFlight = false;
		public List<int> MapPathList = new List<int>();
		public List<NavPointInfo> NavPathList = new List<NavPointInfo>();
	}

	public class PortalData
	{
        public int Index = -1;
        public string	PortalName = string.Empty;
        public int		OpenLevel;
        public byte	Section;
		public PParamData_One._ID_Map LinkedMapID;
        public Vector3	Position = Vector3.zero;
        public AllianceType DedicatedPortal;
	}

	public class WarpData
	{
        public int Index = -1;
        public byte Section;
        public byte LinkedSection;
        public Vector3 Position = Vector3.zero;
        public Vector3 LinkedWarpPosition = Vector3.zero;
	}

	public class PathNodeData
	{
        public int Index = -1;
        public Vector3 Position = Vector3.zero;
        public List<int> Linked_Points = new List<int>();
        public List<int> Linked_Costs = new List<int>();

        public int gCost;
        public int hCost;
        /// <summary>
        /// Computed on every read and never stored, so it always reflects the current costs; for
        /// example gCost 10 and hCost 14 give 24.
        /// </summary>
        public int F_Cost { get { return gCost + hCost; } }
        /// <summary>
        /// Holds a reference to another node, so following Parent from a node walks back along a
        /// chain of nodes.
        /// </summary>
        public PathNodeData Parent;
	}

	public class MapDistData
	{
		public PParamData_One._ID_Map LocateMapID;
		public PParamData_One._ID_Map LinkMapID_1;
		public PParamData_One._ID_Map LinkMapID_2;
		public float Distance;
	}

    public class MapLinkInfo
    {
        public int Size;
        public float PositionX;
        public float PositionZ;
        public List<byte> SectionData = new List<byte>();

        public List<PortalData> PortalList = new List<PortalData>();
        public List<WarpData> WarpList = new List<WarpData>();
        public List<PathNodeData> CurPathList = new List<PathNodeData>();

        public List<MapDistData> LinkedMapDistList = new List<MapDistData>();
    }
}
