/*
 * Loads, in Init, per-map link data for field, dungeon, meeting-room and siege maps. The data is a
 * grid of section bytes built from collider bounds and a section binary, plus portals, warps,
 * inter-map distances and waypoint graphs read from JSON. Init also builds a map-level graph in
 * the portal path finder, while ChangeMap rebuilds the warp path finder with the section graph of
 * a single map, so FindPath and FindPathWithCityFlight need ChangeMap to have run for the map they
 * plan in. FindPath joins both graphs: a map route, then the warps that cross sections of the
 * start map up to the goal or to the next map's portal. FindInnerPath runs an A* search over one
 * map's waypoint nodes, and GetOtherMapLength estimates distance along a map route.
 */
namespace PO
{
    using PParam3;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class WorldLinkData
    {
        /// <summary>
        /// Running 1-based counters for PortalData.Index and WarpData.Index, shared across all maps
        /// in load order. Destroy does not reset them, so a second Init keeps counting from where
        /// the first one stopped.
        /// </summary>
        private int _portalIdx = 0;
        private int _wrapIdx = 0;

        /// <summary>
        /// Graph whose nodes are map IDs and whose edges are portals; it is filled once at the end
        /// of Init.
        /// </summary>
        PO.Auto.PathFinder _portalPathFinder = new PO.Auto.PathFinder();
        /// <summary>
        /// Graph whose nodes are the section bytes of one map, connected by warps; ChangeMap clears
        /// and refills it.
        /// </summary>
        PO.Auto.PathFinder _warpPathFinder = new PO.Auto.PathFinder();
        /// <summary>
        /// Per-map data keyed by map ID. Every other method here either checks for an entry or
        /// needs one to exist.
        /// </summary>
        Dictionary<PParamData_One._ID_Map, MapLinkInfo> _mapInfo = new Dictionary<PParamData_One._ID_Map, MapLinkInfo>(Comparer.MapIDComparer.Instance);
        /// <summary>
        /// Scratch lists reused by every _GetInnerPath call, which clears them first, so two inner
        /// searches cannot overlap.
        /// </summary>
        List<PathNodeData> _open_nodeList = new List<PathNodeData>();       // OPpen list 노드
        List<PathNodeData> _closed_nodeList = new List<PathNodeData>();     // closed list 노드

        public void Init()
        {
            // Top-level JSON object whose keys are map ID enum names. The dictionary indexer below
            // throws on a missing key, so each value must hold PortalList, WarpList and
            // MapDistList.
            var jsonData = SingletonMB<ResourceManager>.Instance.LoadJson<Dictionary<string, object>>("GameData/MapData/LinkData", "WorldLinkData");

            // PortalData, WarpData만 Json에서 파싱하고 GridData는 파싱해 놓은 bin 파일에서 읽는다. 
            foreach (var pair in PParam.Instance.GetAllData_Map())
            {
                var mapData = pair.Value;
                // Only these four map types get an entry. For any other map, GetSection returns 0
                // and the lookups below return null.
                if (mapData.Type == (int)PParamData_One.MapType.MT_Field ||
                    mapData.Type == (int)PParamData_One.MapType.MT_Dungeon ||
                    mapData.Type == (int)PParamData_One.MapType.MT_MeetingRoom ||
                    mapData.Type == (int)PParamData_One.MapType.MT_Siege)
                {
                    var sceneName = mapData.SceneName;

                    // The collider prefab gives the map's square extent; a map without one is
                    // skipped entirely.
                    var path = string.Format("MiniMap/Colliders/{0}_Collider", sceneName);
                    var go = SingletonMB<ResourceManager>.Instance.Load(path) as GameObject;
                    if (go == null)
                        continue;

                    MapCollider mapCollider = go.GetComponent<MapCollider>();

                    MapLinkInfo info = new MapLinkInfo();
                    // Only the x extent is used, so the grid is read as Size by Size cells of one
                    // unit each. PositionX and PositionZ are the low corner: a collider centred at
                    // x 0 with size 512 gives PositionX -256.
                    info.Size = Mathf.RoundToInt(mapCollider.GetSize().x);
                    info.PositionX = Mathf.RoundToInt(mapCollider.GetCenter().x) - info.Size / 2f;
                    info.PositionZ = Mathf.RoundToInt(mapCollider.GetCenter().z) - info.Size / 2f;

                    var sectionPath = string.Format("MapData/SectionData/Section_{0}", sceneName);
                    // Raw section bytes, one per cell in the row-major order GetSection reads.
                    // Without them the map is skipped.
                    var sectionData = SingletonMB<ResourceManager>.Instance.Load("GameData", sectionPath) as TextAsset;
                    if (sectionData == null)
                        continue;
                    info.SectionData.AddRange(sectionData.bytes);

                    // The entry must be added before portals and warps are parsed, because the
                    // GetSection calls below read it. Add throws if two map rows share an ID.
                    _mapInfo.Add((PParamData_One._ID_Map)mapData.ID, info);

                    // JSON keys are the enum member names. A map missing from the JSON still keeps
                    // its entry and section data, but gets no portals, warps or distances.
                    var key = ((PParamData_One._ID_Map)mapData.ID).ToString();
                    if (!jsonData.ContainsKey(key))
                    {
                        Logger.error("Map.xlsx 파일에서 Map 테이블에 있는 {0} 데이터를 WorldLinkData Json 파일에서 찾을 수 없습니다!", key);
                        continue;
                    }

                    var data = (Dictionary<string, object>)jsonData[key];

                    // Portal
                    var portalList = data["PortalList"] as object[];
                    if (portalList != null && portalList.Length > 0)
                    {
                        for (int i = 0; i < portalList.Length; ++i)
                        {
                            // Each portal object is read key by key. Unknown keys are ignored, and
                            // a missing key leaves its field at the default.
                            var dict = ((Dictionary<string, object>)portalList[i]).GetEnumerator();

                            PortalData portalData = new PortalData();
                            // Every portal carries the name and open level of the map it lies in,
                            // taken from the string table and the Map row.
                            portalData.Index = ++_portalIdx;
                            portalData.PortalName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, mapData.ID); // 맵 이름 갖고 옴
                            portalData.OpenLevel = mapData.OpenLevel;

                            while (dict.MoveNext())
                            {
                                var key2 = dict.Current.Key;
                                var value = dict.Current.Value;

                                if (key2 == "LinkedMapID")
                                {
                                    // This is direct unboxing, so the parser must supply a boxed
                                    // value of the enum's underlying type; any other numeric type
                                    // throws InvalidCastException.
                                    portalData.LinkedMapID = (PParamData_One._ID_Map)value;
                                }
                                else if (key2 == "PortalPositionX")
                                    portalData.Position.x = Utility.ConvertToSingle(value);
                                else if (key2 == "PortalPositionY")
                                    portalData.Position.y = Utility.ConvertToSingle(value);
                                else if (key2 == "PortalPositionZ")
                                    portalData.Position.z = Utility.ConvertToSingle(value);
                                else if (key2 == "DedicatedPortal")
                                {
                                    portalData.DedicatedPortal = (AllianceType)value;
                                }
                            }

                            // This section lookup only works because the map's entry was added
                            // above.
                            portalData.Section = GetSection((PParamData_One._ID_Map)mapData.ID, portalData.Position);

                            _mapInfo[(PParamData_One._ID_Map)mapData.ID].PortalList.Add(portalData);
                        }
                    }

                    // Warp
                    var warpList = data["WarpList"] as object[];
                    if (warpList != null && warpList.Length > 0)
                    {
                        for (int i = 0; i < warpList.Length; ++i)
                        {
                            var dict = ((Dictionary<string, object>)warpList[i]).GetEnumerator();

                            WarpData warpData = new WarpData();

                            while (dict.MoveNext())
                            {
                                var key2 = dict.Current.Key;
                                var value = dict.Current.Value;

                                if (key2 == "WarpPositionX")
                                    warpData.Position.x = Utility.ConvertToSingle(value);
                                else if (key2 == "WarpPositionY")
                                    warpData.Position.y = Utility.ConvertToSingle(value);
                                else if (key2 == "WarpPositionZ")
                                    warpData.Position.z = Utility.ConvertToSingle(value);
                                else if (key2 == "LinkedPositionX")
                                    warpData.LinkedWarpPosition.x = Utility.ConvertToSingle(value);
                                else if (key2 == "LinkedPositionY")
                                    warpData.LinkedWarpPosition.y = Utility.ConvertToSingle(value);
                                else if (key2 == "LinkedPositionZ")
                                    warpData.LinkedWarpPosition.z = Utility.ConvertToSingle(value);
                            }

                            // Both ends of a warp are resolved in this same map, so a warp only
                            // ever joins two sections of one map.
                            warpData.Index = ++_wrapIdx;
                            warpData.Section = GetSection((PParamData_One._ID_Map)mapData.ID, warpData.Position);
                            warpData.LinkedSection = GetSection((PParamData_One._ID_Map)mapData.ID, warpData.LinkedWarpPosition);

                            _mapInfo[(PParamData_One._ID_Map)mapData.ID].WarpList.Add(warpData);
                        }
                    }

                    // 다른 맵과의 거리
                    var mapDistList = data["MapDistList"] as object[];
                    if (mapDistList != null && mapDistList.Length > 0)
                    {
                        for (int i = 0; i < mapDistList.Length; ++i)
                        {
                            var dict = ((Dictionary<string, object>)mapDistList[i]).GetEnumerator();

                            // GetOtherMapLength reads these entries from the map being crossed and
                            // matches only LinkMapID_1 and LinkMapID_2, in either order;
                            // LocateMapID is never compared there.
                            MapDistData mapDistData = new MapDistData();

                            while (dict.MoveNext())
                            {
                                var key2 = dict.Current.Key;
                                var value = dict.Current.Value;

                                if (key2 == "LocateMapID")
                                    mapDistData.LocateMapID = (PParamData_One._ID_Map)value;
                                else if (key2 == "LinkMapID_1")
                                    mapDistData.LinkMapID_1 = (PParamData_One._ID_Map)value;
                                else if (key2 == "LinkMapID_2")
                                    mapDistData.LinkMapID_2 = (PParamData_One._ID_Map)value;
                                else if (key2 == "Distance")
                                    mapDistData.Distance = Utility.ConvertToSingle(value);
                            }

                            _mapInfo[(PParamData_One._ID_Map)mapData.ID].LinkedMapDistList.Add(mapDistData);
                        }
                    }

                    // 내 맵 길찾기 경로 NavPathDirection
                    var navPathPath = string.Format("MapData/PathData/Path_{0}", sceneName);
                    // The waypoint graph is optional. The TextAsset load only tests that the file
                    // exists, and its content is then parsed through LoadJson. Without the file,
                    // CurPathList stays empty and FindInnerPath returns null for this map.
                    var navPathData = SingletonMB<ResourceManager>.Instance.Load("GameData", navPathPath) as TextAsset;
                    if (navPathData != null)
                    {
                        var pathName = string.Format("Path_{0}", sceneName);

                        var json = SingletonMB<ResourceManager>.Instance.LoadJson<Dictionary<string, object>>("GameData/MapData/PathData", pathName);

                        // The node array is nested under the scene name and then under PathList.
                        var node = ((Dictionary<string, object>)json[sceneName])["PathList"] as object[];
                        if (node != null && node.Length > 0)
                        {
                            for (int i = 0; i < node.Length; i++)
                            {
                                var dict = ((Dictionary<string, object>)node[i]).GetEnumerator();

                                PathNodeData nodeData = new PathNodeData();

                                while (dict.MoveNext())
                                {
                                    var key2 = dict.Current.Key;
                                    var value = dict.Current.Value;

                                    // pointID becomes the node's Index. LinkedPoints refer to
                                    // these IDs, not to positions in CurPathList.
                                    if (key2 == "MovePositionX")
                                        nodeData.Position.x = Utility.ConvertToSingle(value);
                                    else if (key2 == "MovePositionY")
                                        nodeData.Position.y = Utility.ConvertToSingle(value);
                                    else if (key2 == "MovePositionZ")
                                        nodeData.Position.z = Utility.ConvertToSingle(value);
                                    else if (key2 == "pointID")
                                        nodeData.Index = Convert.ToInt32(value);
                                    else if (key2 == "LinkedPoints")
                                    {
                                        // The value is cast straight to int[], so the parser must
                                        // produce an int array for this key.
                                        int[] arr = (int[])value;
                                        int arrCount = arr.Length;
                                        for (int j = 0; j < arrCount; j++)
                                        {
                                            nodeData.Linked_Points.Add(arr[j]);
                                        }
                                    }
                                    else if (key2 == "LinkedCosts")
                                    {
                                        // LinkedCosts is stored, but _GetInnerPath measures edge
                                        // cost by distance and does not read it.
                                        int[] arr = (int[])value;
                                        int arrCount = arr.Length;
                                        for (int j = 0; j < arrCount; j++)
                                        {
                                            nodeData.Linked_Costs.Add(arr[j]);
                                        }
                                    }
                                }

                                _mapInfo[(PParamData_One._ID_Map)mapData.ID].CurPathList.Add(nodeData);
                            }
                        }

                        json.Clear();
                    }
                }
            }

            jsonData.Clear();

            // Link를 만드는데 사용할 
            var mapEnumerator = _mapInfo.GetEnumerator();
            // Second pass: build the map graph. Dungeon and meeting-room maps, and maps with no
            // Map row, add no outgoing edges, though other maps can still have edges into them.
            while (mapEnumerator.MoveNext())
            {
                var mapID = mapEnumerator.Current.Key;
                var mapLinkInfo = mapEnumerator.Current.Value;

                PParamData_One.Data_Map data = PParam.Instance.GetData_Map((int)mapID);
                if ((data != null) && (data.Type != (int)PParamData_One.MapType.MT_Dungeon
                    && data.Type!= (int)PParamData_One.MapType.MT_MeetingRoom))   // 던전은 제외하고
                {
                    Dictionary<int, PO.Auto.Node> nodes = new Dictionary<int, PO.Auto.Node>();

                    for (int i = 0; i < mapLinkInfo.PortalList.Count; ++i)
                    {
                        var portalData = mapLinkInfo.PortalList[i];

                        PParamData_One.Data_Map destMapData = PParam.Instance.GetData_Map((int)portalData.LinkedMapID);
                        // A portal becomes an edge only if three conditions hold: the target is
                        // not a meeting room, the target map admits all alliances or the current
                        // one, and the portal itself is for all alliances or the current one. The
                        // alliance is read here, so the graph reflects the alliance at Init time.
                        if (destMapData != null && destMapData.Type != (int)PParamData_One.MapType.MT_MeetingRoom)
                        {
                            if (destMapData.AllianceType == (int)AllianceType.All || destMapData.AllianceType == (int)Account.Instance.CurrentAlliance)
                            {
                                if (portalData.DedicatedPortal == AllianceType.All || portalData.DedicatedPortal == Account.Instance.CurrentAlliance)
                                {
                                    // Every edge weighs 1, so shortest routes count portal hops
                                    // rather than distance. Add throws if two qualifying portals
                                    // in one map lead to the same map.
                                    nodes.Add((int)portalData.LinkedMapID, new PO.Auto.Node() { Weight = 1 });
                                }                                
                            }
                        }
                    }

                    // The source map is the key, and the reachable destination map IDs are its
                    // neighbour keys.
                    _portalPathFinder.AddNodes((int)mapID, nodes);
                }
            }
        }

        /// <summary>
        /// Maps a world position to the section byte of its grid cell. It returns 0 for an unknown
        /// map or a cell outside the data, and callers treat 0 as "no section".
        /// </summary>
        public byte GetSection(PParamData_One._ID_Map mapID, Vector3 position)
        {
            if (!_mapInfo.ContainsKey(mapID))
            {
                return 0;
            }

            // Offsets from the low corner are truncated toward zero. Example: with PositionX -256,
            // PositionZ -256 and Size 512, the position (10.7, y, -100.2) gives localX 266, localZ
            // 155 and index 266 + 155*512 = 79626.
            var localX = (int)(position.x - _mapInfo[mapID].PositionX);
            var localZ = (int)(position.z - _mapInfo[mapID].PositionZ);
            var index = localX + localZ * _mapInfo[mapID].Size;

            if (index >= _mapInfo[mapID].SectionData.Count || index < 0)
            {
                return 0;
            }

            return _mapInfo[mapID].SectionData[index];
        }

        /// <summary>
        /// Rebuilds the warp graph for one map only, replacing the previous map's graph. For an
        /// unknown map the graph is left just reset.
        /// </summary>
        public void ChangeMap(PParamData_One._ID_Map mapID)
        {
            _warpPathFinder.Reset();

            var warpList = _getWarpDataList(mapID);
            if (warpList == null)
                return;

            for (int i = 0; i < warpList.Count; ++i)
            {
                // Edges are added from each warp's own area to every area that a warp in it lands
                // in.
                var linkedList = _getLinkedWarpData(mapID, warpList[i].Section);

                // Several warps in one section may land in the same section, and Dictionary.Add
                // would throw on the repeat, so duplicates are dropped.
                Dictionary<int, PO.Auto.Node> nodes = new Dictionary<int, PO.Auto.Node>();

                for (int j = 0; j < linkedList.Count; ++j)
                {
                    if (!nodes.ContainsKey(linkedList[j]))
                    {
                        nodes.Add(linkedList[j], new PO.Auto.Node() { Weight = 1 });
                    }
                }

                // When several warps start in the same section, AddNodes is called again with that
                // section once per warp.
                _warpPathFinder.AddNodes(warpList[i].Section, nodes);
            }
        }

        /// <summary>
        /// Plans a route to a position on any reachable map. MapPathList holds the whole map route,
        /// but nav points are produced only for the start map: the start, the entry point of each
        /// warp needed to cross sections, then either destPosition (same map) or the portal to the
        /// next map. Returns null when no map route or section route exists, or when a section is
        /// 0.
        /// </summary>
        public PathInfoList FindPath(PParamData_One._ID_Map startMapID, Vector3 startPosition, PParamData_One._ID_Map destMapID, Vector3 destPosition)
        {
            PathInfoList pathInfo = new PathInfoList();

            /////////////////////////////////////////////////////////////////////////////////////////////////////
            ///                                    Map FindPath                                               ///
            /////////////////////////////////////////////////////////////////////////////////////////////////////

            var mapPath = _portalPathFinder.FindShortestNodes((int)startMapID, (int)destMapID);
            // A one-element result that is not the destination means there is no map route. A
            // result holding only the destination passes, as happens when start and destination
            // are the same map.
            if (mapPath.Count == 1 && mapPath[0] != (int)destMapID)
            {
                return null;
            }

            pathInfo.MapPathList.AddRange(mapPath);

            // 시작 구역
            NavPointInfo start = new NavPointInfo();
            start.Position = startPosition;
            start.Section = GetSection(startMapID, startPosition);
            start.MapID = startMapID;
            pathInfo.NavPathList.Add(start);

            /////////////////////////////////////////////////////////////////////////////////////////////////////
            ///                                    Section(Warp) FindPath                                     ///
            /////////////////////////////////////////////////////////////////////////////////////////////////////

            NavPointInfo dest = new NavPointInfo();
            dest.MapID = destMapID;

            // MapPathList[0] and [1] are the start map and the next map. The first portal between
            // them that is open to the current alliance becomes the goal of this leg.
            if (startMapID != destMapID)
            {
                // Link된 구역(Portal)
                var portalData = GetPortalData((PParamData_One._ID_Map)pathInfo.MapPathList[0], (PParamData_One._ID_Map)pathInfo.MapPathList[1], Account.Instance.CurrentAlliance);

                // 목적지 구역
                dest.Position = portalData.Position;
                dest.Section = portalData.Section;
            }
            else
            {
                // 목적지 구역
                dest.Position = destPosition;
                dest.Section = GetSection(startMapID, destPosition);
            }

            // Both sections are looked up on the start map, since warps only act within it.
            // dest.Section above is kept for the result, but the search uses these values.
            var startSection = GetSection(startMapID, start.Position);
            var destSection = GetSection(startMapID, dest.Position);

            // 0 is GetSection's failure value, so a position off the grid, or on a cell whose byte
            // is 0, aborts the search.
            if (startSection == 0 || destSection == 0)
            {
                Logger.error(" 길찾기 오류 - 출발지 구역 : {0}, 목적지 구역 : {1} ", startSection, destSection);
                return null;
            }

            // This needs ChangeMap(startMapID) to have filled the warp graph; otherwise the search
            // runs on whichever map's graph is loaded.
            var warpPath = _warpPathFinder.FindShortestNodes(startSection, destSection);
            // Same no-route convention as the map search; equal sections legitimately give a
            // single node.
            if (warpPath.Count == 1 && startSection != destSection)
            {
                return null;
            }

            // Each consecutive pair of sections is one warp hop. For the route [3, 5, 2], the
            // warps 3→5 and 5→2 add their entry positions, so the walker visits each warp in turn
            // before the destination.
            for (int i = 0; i < warpPath.Count; ++i)
            {
                if (i + 1 >= warpPath.Count)
                    break;

                var warpData = GetWarpDataBySection(startMapID, (byte)warpPath[i], (byte)warpPath[i + 1]);

                NavPointInfo nav = new NavPointInfo();
                nav.Position = warpData.Position;
                nav.Section = warpData.Section;
                nav.MapID = startMapID;
                pathInfo.NavPathList.Add(nav);
            }

            pathInfo.NavPathList.Add(dest);

            return pathInfo;
        }
        
        /// <summary>
        /// MapPathList에서 Distance를 구한다.
        /// </summary>
        /// <param name="MapPathList"></param>
        /// <returns></returns>
        public double GetOtherMapLength(List<int> MapPathList)
        {
            // Only maps in the middle of the route add a measured distance. The start map is
            // skipped, and the last map adds half its Size.
            double length = 0;

            // An empty list throws here. The last map also needs an entry, or the lookup after the
            // loop throws.
            int curMapId = MapPathList[0];

            if (!_mapInfo.ContainsKey((PParamData_One._ID_Map)curMapId))
                return length;

            int cnt = MapPathList.Count;

            // For the route [A, B, C]: i 0 is A and is skipped, and curMapId becomes A. At i 1,
            // the loop looks in B's list for the entry linking A and C and adds its Distance. At i
            // 2 it is the last map and is skipped. Finally half of C's Size is added.
            for (int i = 0; i < cnt; i++)
            {
                if (MapPathList[i] != MapPathList[0] && i < cnt - 1)
                {
                    List<MapDistData> mapDistList = _mapInfo[(PParamData_One._ID_Map)MapPathList[i]].LinkedMapDistList;

                    int mapDistListCnt = mapDistList.Count;

                    for (int j = 0; j < mapDistListCnt; j++)
                    {
                        if (((int)mapDistList[j].LinkMapID_1 == curMapId && (int)mapDistList[j].LinkMapID_2 == MapPathList[i + 1]) ||
                            ((int)mapDistList[j].LinkMapID_2 == curMapId && (int)mapDistList[j].LinkMapID_1 == MapPathList[i + 1]))
                        {
                            length += mapDistList[j].Distance;
                            // Only the first matching entry counts.
                            break;
                        }
                    }
                }

                // curMapId always holds the previous map on the route, which is the map the
                // traveller enters from.
                curMapId = MapPathList[i];
            }

            float plusDistance = _mapInfo[(PParamData_One._ID_Map)MapPathList[cnt - 1]].Size / 2;
            length += plusDistance;

            return length;
        }

        /// <summary>
        /// 맵 내부 길찾기
        /// </summary>
        /// <param name="cur_map"></param>
        /// <param name="cur_pos"></param>
        /// <param name="dest_pos"></param>
        /// <returns></returns>
        public PathInfoList FindInnerPath(PParamData_One._ID_Map cur_map,Vector3 cur_pos,Vector3 dest_pos)
        {
            // Waypoint routing within one map, independent of sections and warps. Both positions
            // snap to their nearest waypoint, and the result lists only waypoint positions,
            // without the original start or goal positions and without Section values.
            if (!_mapInfo.ContainsKey(cur_map))
                return null;
            if (_mapInfo[cur_map].CurPathList.Count <= 0)
                return null;

            PathInfoList pathInfo = new PathInfoList();

            var startNode = GetNearestPoint(cur_map,cur_pos);
            var endNode = GetNearestPoint(cur_map, dest_pos);

            // Null when the waypoint graph has no connection between the two nodes.
            var innerPath = _GetInnerPath(cur_map,startNode, endNode);
            if(innerPath != null)
            {
                var count = innerPath.Count;
                for(int i = 0; i < count; i++)
                {
                    NavPointInfo pointInfo = new NavPointInfo();

                    pointInfo.MapID = cur_map;
                    pointInfo.Position = innerPath[i].Position;

                    pathInfo.NavPathList.Add(pointInfo);
                }

                return pathInfo;
            }

            return null;
        }


        /// <summary>
        /// Routes inside the current map to a flight NPC whose flight serves the destination's
        /// section. destPosition is used only for its section, and among several candidate NPCs the
        /// one nearest the main hero is chosen, not the one nearest startPosition.
        /// </summary>
        public PathInfoList FindPathWithCityFlight(PParamData_One._ID_Map currentMapID, Vector3 startPosition, Vector3 destPosition)
        {
            // Only maps that some CityFlightPathInfo row is positioned on are eligible.
            if (!PParam.ExistsData(PParam.Instance.GetAllData_CityFlightPathInfo(), x => x.PositionedMap == (int)currentMapID))
                return null;

            PathInfoList pathInfo = new PathInfoList();

            /////////////////////////////////////////////////////////////////////////////////////////////////////
            ///                                    Map FindPath                                               ///
            /////////////////////////////////////////////////////////////////////////////////////////////////////

            pathInfo.UseCityFlight = true;
            // MapPathList holds only the current map, and UseCityFlight marks the result for the
            // caller.
            pathInfo.MapPathList.Add((int)currentMapID);

            var startSection = GetSection(currentMapID, startPosition);

            Vector3 cityflightPos = Vector3.zero;
            var destSection = GetSection(currentMapID, destPosition);

            var cityflightOwnerList = new List<Vector3>();
            var allNpcList = Singleton<UnitManager>.Instance.getAllNpcs();

            for (int i = 0; i < allNpcList.Count; ++i)
            {
                // A JT_Dragonfootman NPC standing in the destination's section is a flight target.
                // Each CityFlightPathInfo row that targets it names an NPC whose position becomes
                // a candidate, provided that NPC is found among the current NPCs.
                if (allNpcList[i].@get().GetJobInfoList().Exists(x => x.JobType == PParamData_One.JobType.JT_Dragonfootman))
                {
                    if (destSection != GetSection(currentMapID, allNpcList[i].@get().getPosition()))
                        continue;

                    var cityflightInfoList = PParam.FindDataList(PParam.Instance.GetAllData_CityFlightPathInfo(), x => x.TargetNpcID == allNpcList[i].@get().PParamID);

                    for (int a = 0; a < cityflightInfoList.Count; ++a)
                    {
                        var findNpc = allNpcList.Find(x => x.@get().PParamID == cityflightInfoList[a].NpcID);
                        if (Ref.check(findNpc))
                            cityflightOwnerList.Add(findNpc.@get().getPosition());
                    }
                }
            }

            // No candidate means there is no flight route.
            if (cityflightOwnerList.Count == 0)
                return null;

            float length = float.MaxValue;

            for (int i = 0; i < cityflightOwnerList.Count; ++i)
            {
                // Squared distances are enough to pick the minimum, so no square root is taken.
                var dist = Vector3.SqrMagnitude(cityflightOwnerList[i] - SingletonMB<World>.Instance.getMainHero().@get().getPosition());

                if (length > dist)
                {
                    cityflightPos = cityflightOwnerList[i];
                    length = dist;
                }
            }

            // 시작 구역
            NavPointInfo start = new NavPointInfo();
            // The start and end points use a 2-unit DestCheckRadius; the warp points in between
            // keep the default.
            start.DestCheckRadius = 2f;
            start.MapID = currentMapID;
            start.Position = startPosition;
            start.Section = startSection;
            pathInfo.NavPathList.Add(start);

            /////////////////////////////////////////////////////////////////////////////////////////////////////
            ///                                    Section(Warp) FindPath                                     ///
            /////////////////////////////////////////////////////////////////////////////////////////////////////
            
            var cityflightSection = GetSection(currentMapID, cityflightPos);
            // Same section search as in FindPath, toward the chosen NPC's section, again on the
            // warp graph that ChangeMap built.
            var warpPath = _warpPathFinder.FindShortestNodes(startSection, cityflightSection);
            if (warpPath.Count == 1 && startSection != cityflightSection)
            {
                return null;
            }

            for (int i = 0; i < warpPath.Count; ++i)
            {
                if (i + 1 >= warpPath.Count)
                    break;

                var warpData = GetWarpDataBySection(currentMapID, (byte)warpPath[i], (byte)warpPath[i + 1]);

                NavPointInfo nav = new NavPointInfo();
                nav.Position = warpData.Position;
                nav.Section = warpData.Section;
                nav.MapID = currentMapID;
                pathInfo.NavPathList.Add(nav);
            }

            // The final point is the flight NPC's own position.
            NavPointInfo outdo = new NavPointInfo();
            outdo.DestCheckRadius = 2f;
            outdo.MapID = currentMapID;
            outdo.Position = cityflightPos;
            outdo.Section = cityflightSection;

            pathInfo.NavPathList.Add(outdo);

            return pathInfo;
        }
        
        /// <summary>
        /// The same eligibility test that FindPathWithCityFlight runs first.
        /// </summary>
        public bool IsCityFlightMap(PParamData_One._ID_Map checkMapID)
        {
            return PParam.ExistsData(PParam.Instance.GetAllData_CityFlightPathInfo(), x => x.PositionedMap == (int)checkMapID);
        }

        /// <summary>
        /// Reachability in the portal graph, tested the same way FindPath does. Because that graph
        /// was built with Init's alliance filters, the answer reflects those filters.
        /// </summary>
        public bool IsLinkedMap(PParamData_One._ID_Map startMapID, PParamData_One._ID_Map destMapID)
        {
            var mapPath = _portalPathFinder.FindShortestNodes((int)startMapID, (int)destMapID);
            if (mapPath.Count == 1 && mapPath[0] != (int)destMapID)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the first portal in the map that leads to linkedMapID and is open to all
        /// alliances or to checkAllianceType. Returns null if the map is unknown or nothing
        /// matches. FindPath passes the current alliance, the same filter Init used when adding
        /// graph edges.
        /// </summary>
        public PortalData GetPortalData(PParamData_One._ID_Map mapID, PParamData_One._ID_Map linkedMapID, AllianceType checkAllianceType)
        {
            if (!_mapInfo.ContainsKey(mapID))
                return null;

            // MapID로 찾기
            for (int i = 0; i < _mapInfo[mapID].PortalList.Count; i++)
            {
                var allianceType = _mapInfo[mapID].PortalList[i].DedicatedPortal;

                if (allianceType == AllianceType.All || allianceType == checkAllianceType)
                {
                    if (_mapInfo[mapID].PortalList[i].LinkedMapID == linkedMapID)
                    {
                        return _mapInfo[mapID].PortalList[i];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Converts both positions to sections first; a position that resolves to 0 only matches a
        /// warp whose section is 0.
        /// </summary>
        public WarpData GetWarpDataByPosition(PParamData_One._ID_Map mapID, Vector3 startPos, Vector3 destPos)
        {
            if (!_mapInfo.ContainsKey(mapID))
                return null;

            var startSection = GetSection(mapID, startPos);
            var destSection = GetSection(mapID, destPos);
            return GetWarpDataBySection(mapID, startSection, destSection);
        }

        /// <summary>
        /// First warp that starts in startSection and lands in destSection, or null if there is
        /// none.
        /// </summary>
        public WarpData GetWarpDataBySection(PParamData_One._ID_Map mapID, byte startSection, byte destSection)
        {
            if (!_mapInfo.ContainsKey(mapID))
                return null;

            return _mapInfo[mapID].WarpList.Find((WarpData v) => { return v.Section == startSection && v.LinkedSection == destSection; });
        }

        /// <summary>
        /// Clears both graphs and all map data. The index counters and the A* scratch lists are
        /// left as they are, and Init must run again before any lookup can succeed.
        /// </summary>
        public void Destroy()
        {
            _portalPathFinder.Reset();
            _warpPathFinder.Reset();

            _mapInfo.Clear();
        }

        /// <summary>
        /// Null for a map with no entry.
        /// </summary>
        private List<WarpData> _getWarpDataList(PParamData_One._ID_Map mapID)
        {
            if (!_mapInfo.ContainsKey(mapID))
                return null;

            return _mapInfo[mapID].WarpList;
        }

        /// <summary>
        /// Lists the areas that warps in the given area land in; the map must have an entry or the
        /// count below throws.
        /// </summary>
        private List<byte> _getLinkedWarpData(PParamData_One._ID_Map mapID, byte section)
        {
            var list = _getWarpDataList(mapID);

            List<byte> linkedWarpList = new List<byte>();

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Section == section)
                    linkedWarpList.Add(list[i].LinkedSection);
            }

            return linkedWarpList;
        }

        /// <summary>
        /// Linear scan by squared distance, where ties keep the earlier node. Returns the node's
        /// pointID, not its list position. Throws if the map has no entry or no nodes, which
        /// FindInnerPath checks before calling.
        /// </summary>
        public int GetNearestPoint(PParamData_One._ID_Map startMapID, Vector3 position)
        {
            var nearestPoint = _mapInfo[startMapID].CurPathList[0];
            var tempSectorLength = (position - nearestPoint.Position).sqrMagnitude;            

            var pathListCount = _mapInfo[startMapID].CurPathList.Count;
            for(int i =0; i < pathListCount; i++)
            {
                var curPos = _mapInfo[startMapID].CurPathList[i].Position;
                var sectorLength = (position - curPos).sqrMagnitude;

                // 최단 점을 찾아서
                if(sectorLength < tempSectorLength)
                {
                    nearestPoint = _mapInfo[startMapID].CurPathList[i];
                    tempSectorLength = sectorLength;
                }
            }
            
            return nearestPoint.Index;
        }
        

        /// <summary>
        /// A* search over a map's waypoint nodes. Start and end are found by pointID. The open list
        /// is a plain list scanned for the lowest F_Cost, with ties going to the lower hCost.
        /// gCost, hCost and Parent are written onto the shared PathNodeData objects in CurPathList,
        /// so each search overwrites values left by the previous one.
        /// </summary>
        List<PathNodeData> _GetInnerPath(PParamData_One._ID_Map map_id,int start_index, int end_index)
        {
            List<PathNodeData> CurPathList = _mapInfo[map_id].CurPathList;

            PathNodeData startNode = new PathNodeData();
            PathNodeData endNode = new PathNodeData();

            _open_nodeList.Clear();
            _closed_nodeList.Clear();

            int count = CurPathList.Count;
            for(int i = 0; i <count; i++)
            {
                if(CurPathList[i].Index == start_index)
                {
                    startNode = CurPathList[i];
                }
                if(CurPathList[i].Index == end_index)
                {
                    endNode = CurPathList[i];
                }
            }

            _open_nodeList.Add(startNode);

            while(_open_nodeList.Count >0)
            {
                PathNodeData curNode = _open_nodeList[0];

                for (int i = 1; i < _open_nodeList.Count; i++)
                {
                    if (_open_nodeList[i].F_Cost < curNode.F_Cost ||
                        (_open_nodeList[i].F_Cost == curNode.F_Cost && _open_nodeList[i].hCost < curNode.hCost))
                    {
                        curNode = _open_nodeList[i];
                    }

                }

                _open_nodeList.Remove(curNode);
                _closed_nodeList.Add(curNode);

                // The goal is tested when a node leaves the open list, not when it is first
                // reached, so its path cost is already the lowest found.
                if (curNode.Index == endNode.Index)
                {
                    return RetracePath(startNode, endNode);
                }

                List<PathNodeData> neighbours = _GetNeighbours(map_id, curNode);
                for (int i = 0; i < neighbours.Count; i++)
                {
                    if (_closed_nodeList.Contains(neighbours[i]))
                        continue;

                    // Edge cost is the straight-line distance truncated to int: two nodes 7.9
                    // apart cost 7.
                    float tempDist = Vector3.Distance(curNode.Position, neighbours[i].Position);
                    int newCostToNeighbour = curNode.gCost + Mathf.Abs((int)tempDist);

                    // G 비용 체크
                    if (newCostToNeighbour < neighbours[i].gCost || !_open_nodeList.Contains(neighbours[i]))
                    {
                        // A neighbour is updated when first seen or when this path reaches it more
                        // cheaply. Its heuristic is the truncated straight-line distance to the
                        // end.
                        neighbours[i].gCost = newCostToNeighbour;

                        float tempDist2 = Vector3.Distance(neighbours[i].Position, endNode.Position);
                        neighbours[i].hCost = Mathf.Abs((int)tempDist2);

                        neighbours[i].Parent = curNode;

                        // open 리스트에서 중복되지 않을 경우에만 넣어준다.
                        if (_open_nodeList.Contains(neighbours[i]) == false)
                        {
                            _open_nodeList.Add(neighbours[i]);
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Follows Parent links by reference from the end back to the start, then reverses, so the
        /// path runs from start to end and includes both. When start and end are the same node, the
        /// result is just that node.
        /// </summary>
        List<PathNodeData> RetracePath(PathNodeData startNode, PathNodeData endNode)
        {
            List<PathNodeData> path = new List<PathNodeData>();
            PathNodeData currentNode = endNode;

            while (currentNode != startNode)
            {
                path.Add(currentNode);
                currentNode = currentNode.Parent;
            }

            path.Add(startNode);

            path.Reverse();

            return path;
        }

        /// <summary>
        /// Resolves each linked pointID by scanning the whole node list. An ID with no matching
        /// node adds nothing, and an ID matching several nodes adds all of them.
        /// </summary>
        List<PathNodeData> _GetNeighbours(PParamData_One._ID_Map map_id,PathNodeData currentNode)
        {
            List<PathNodeData> neighbours = new List<PathNodeData>();

            List<PathNodeData> CurPathList = _mapInfo[map_id].CurPathList;
            List<int> LinkedPoints = currentNode.Linked_Points;

            int count = CurPathList.Count;

            for(int i = 0; i < LinkedPoints.Count; i++)
            {
                for(int j = 0; j < count; j++)
                {
                    if (CurPathList[j].Index == LinkedPoints[i])
                    {
                        neighbours.Add(CurPathList[j]);
                    }
                }
            }

            return neighbours;
        }

        /// <summary>
        /// Looks up the Map row for the dungeon's link map, or null if there is none.
        /// </summary>
        public PParamData_One.Data_Map GetPortalMapByDungeonInfo(PParamData_One.Data_DungeonInfo dungeonInfo)
        {
            PParamData_One.Data_Map _map = PParam.Instance.GetData_Map(dungeonInfo.Dungeon_LinkMapID);
            if (_map != null)
                return _map;

            return null;
        }
    }
}
