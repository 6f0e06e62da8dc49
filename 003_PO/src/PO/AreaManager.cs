/*
 * Keeps one name-keyed table of the map areas that register themselves, and answers lookups over
 * it. Each area subclass calls addArea from its Register override. Init then passes the map root
 * to trigger portals, and the queries filter the table by name, exact type, or point type and
 * alliance. clearAll deactivates and drops everything. The static IsTriggerEnabled flag is shared
 * state that sound and trigger areas read to decide whether they may fire, and clearAll turns it
 * off.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO
{
    public class AreaManager : Singleton<AreaManager>
    {
        //--------------------------------------------------------------------------------------------
        public static bool IsTriggerEnabled { get; set; }

        //--------------------------------------------------------------------------------------------
        public AI_Gimmicks AIGimmicks { get; set; }

        //--------------------------------------------------------------------------------------------
        public void Init(GameObject mapRoot)
        {
            // Areas must already be registered when this runs, because only portals in the table
            // at this moment receive the map root; other area types are left alone.
            foreach (KeyValuePair<string, Area> iter in _area_table)
            {
                Area tmpArea = iter.Value;

                if (tmpArea is Area_TriggerPortal)
                {
                    (tmpArea as Area_TriggerPortal).Init(mapRoot);
                }
            }
        }

        //--------------------------------------------------------------------------------------------
        public void clearAll()
        {
            // Every stored area is deactivated before the table is emptied. Afterwards every
            // lookup returns null or an empty list until areas register again.
            foreach (KeyValuePair<string, Area> iter in _area_table)
            {
                iter.Value.deactivate();
            }
            _area_table.Clear();

            // While this is false, trigger areas without triggerImmediately and trigger-gated
            // sounds stay silent.
            IsTriggerEnabled = false;
        }

        //--------------------------------------------------------------------------------------------
        public void addArea(Area area)      // area 게임오브젝트에서 등록함수를 호출해줌
        {
            // Representation-monster areas call this from their Register but are never stored, so
            // no lookup can return one.
            if (area is Area_RepresentationMonster)     //몬스터 return
            {
                return;
            }
            string areaName = area.GetAreaName();  //이름가져와서 areaName에 대입
            // Dictionary.Add throws ArgumentException when two areas report the same name, so area
            // names must be unique within a loaded map.
            _area_table.Add(areaName, area);      //그걸 table에 갱신해줌
        }

        //--------------------------------------------------------------------------------------------
        public T getArea<T>(string areaName) where T : Area
        {
            if (string.IsNullOrEmpty(areaName))      //areaName이 null 혹은 비어있음? 
            {
                return null;
            }
            Area outArea;                          //outArea
            if (_area_table.TryGetValue(areaName, out outArea))     // 테이블에서 찾음
            {
                // This is a hard cast: if the named area exists but is not a T, it throws
                // InvalidCastException instead of returning null.
                return (T)outArea;    //찾은 area를 T 타입으로 변환함
            }
            return null;
        }

        //--------------------------------------------------------------------------------------------
        public List<Area_Point> GetPoints(Shared.MapPoint type, AllianceType alliance_type = AllianceType.None)
        {
            List<Area_Point> outArea = new List<Area_Point>();

            foreach (KeyValuePair<string, Area> iter in _area_table)
            {
                Area_Point point = iter.Value as Area_Point;
                if (point == null)
                {
                    continue;
                }
                if (point.PointType == type)
                {
                    // A point matches when it has no alliance or its alliance equals the requested
                    // one. Asking for Revive with alliance A returns points tagged A and untagged
                    // ones. Asking with the default None returns only untagged points.
                    if (point.AllianceType == AllianceType.None || point.AllianceType == alliance_type)
                    {
                        outArea.Add(point);
                    }
                }
            }
            return outArea;
        }

        //--------------------------------------------------------------------------------------------
        public Area_Point getPoint(Shared.MapPoint type, AllianceType alliance_type = AllianceType.None)       // 점 하나선택같은 느낌
        {
            // Uses the same filter as GetPoints but returns the first match the dictionary
            // enumeration yields, or null. With several matches, table order decides which one is
            // returned.
            foreach (KeyValuePair<string, Area> iter in _area_table)
            {
                Area_Point point = iter.Value as Area_Point; // Area_Pont 를 상속받았으면 Area_Point로 캐스팅한다
                if (point == null)
                {
                    continue;		// 아래는 모두 무시됨
                }
                if (point.PointType == type)
                {
                    if (point.AllianceType == AllianceType.None || point.AllianceType == alliance_type)
                    {
                        return point;
                    }
                }
            }
            return null;
        }

        //--------------------------------------------------------------------------------------------
        public Area_Point getStartPoint(AllianceType alliance_type = AllianceType.None)
        {
            return getPoint(Shared.MapPoint.Start, alliance_type);
        }

        //--------------------------------------------------------------------------------------------
        public Area_Point getRevivePoint(AllianceType alliance_type = AllianceType.None)
        {
            Area_Point justPoint = null;
            float distToPoint = float.MaxValue;
            Vector3 heroPos = SingletonMB<World>.Instance.getMainHero().get().getPosition();        
            List<Area_Point> reviveList = GetPoints(Shared.MapPoint.Revive, alliance_type);
            for (int i = 0; i < reviveList.Count; ++i)
            {
                Area_Point point = reviveList[i];
                // Squared distance ranks points the same as real distance without a square root.
                // With the hero at the origin, points at (3,0,4) and (1,0,1) give 25 and 2, so the
                // second wins.
                float d = Vector3.SqrMagnitude(heroPos - point.getPosition());
                // The strict comparison keeps the earlier point on a tie. With no revive points,
                // null is returned.
                if (distToPoint > d)
                {
                    distToPoint = d;
                    justPoint = point;
                }
            }
            return justPoint;
        }

        //--------------------------------------------------------------------------------------------
        public List<T> getAreas<T>() where T : Area
        {
            List<T> areaList = new List<T>();
            foreach (KeyValuePair<string, Area> iter in _area_table)
            {
                // Only the exact runtime type matches, so getAreas<Area_TriggerBox>() leaves out
                // Area_TriggerCapsule and Area_TriggerDungeonWaypoint entries.
                if (iter.Value.GetType() == typeof(T))
                {
                    areaList.Add(iter.Value as T);
                }
            }
            return areaList;
        }

        //--------------------------------------------------------------------------------------------
        public Area getArea(string areaName)
        {
            return getArea<Area>(areaName);
        }

        //--------------------------------------------------------------------------------------------
        private Dictionary<string, Area> _area_table = new Dictionary<string, Area>();
    }
}
