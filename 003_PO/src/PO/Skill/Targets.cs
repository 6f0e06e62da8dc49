/*
 * Keeps a table from target ID to a unit, filled by searching Hero units inside a circle around an
 * actor-relative centre and picking one by targeting type. The static find does the choosing and
 * is shared with Positions. _id_list keeps build order, so setTarget can overwrite entries by
 * index with synced unit ids. getTarget returns UnitRef.Null for unknown IDs, and BuildTarget
 * clears and rebuilds everything.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill
{
    public class Targets
    {
        private UnitRef _actor_unit = UnitRef.Null;

        /// <summary>
        /// A search that finds nothing stores UnitRef.Null under its ID; a duplicate ID makes Add
        /// throw.
        /// </summary>
        private Dictionary<int, UnitRef> _target_table = new Dictionary<int, UnitRef>();
        private List<int>                _id_list      = new List<int>();

        public Targets(UnitRef actor_unit, List<TargetData> data_list)
        {
            _actor_unit = actor_unit;
            _buildTable(data_list);
        }

        public void BuildTarget(List<TargetData> data_list)
        {
            // Cleared first so rebuilt IDs do not collide with the old keys.
            _target_table.Clear();
            _id_list.Clear();

            _buildTable(data_list);
        }

        public UnitRef getTarget(int id)
        {
            if (_target_table.ContainsKey(id))
            {
                return _target_table[id];
            }

            return UnitRef.Null;
        }

        public void setTarget(List<int> unit_list)
        {
            // Entry i replaces the i-th built ID; extra entries are ignored, and ids that do not
            // resolve to a valid unit keep the previous target.
            for (int i = 0; i < unit_list.Count; ++i)
            {
                if (i < _id_list.Count)
                {
                    UnitRef unit = Singleton<UnitManager>.Instance.getUnit(unit_list[i]);
                    if (Ref.check(unit))
                    { 
                        _target_table[_id_list[i]] = unit;
                    }
                }
            }
        }

        public static UnitRef find(UnitRef actor_unit, Shared.SkillTargetingType targeting_type, Vector3 center, float radius, float height, List<UnitRef> unit_list)
        {
            UnitRef target            = UnitRef.Null;
            List<UnitRef> result_list = null;
            // result_list holds the units inside the circle; each branch skips entries that fail
            // Ref.check.
            Scanner.circle(center, radius, height, unit_list, out result_list);
            switch (targeting_type)
            {
                case Shared.SkillTargetingType.Closest:
                    float min = float.MaxValue;
                    Vector3 cur_pos = actor_unit.get().getPosition();
                    for (int i = 0; i < result_list.Count; ++i)
                    {
                        if (Ref.check(result_list[i]) == false) { continue; }
                        float dist = (cur_pos - result_list[i].get().getPosition()).sqrMagnitude;
                        // Squaring the squared distance again gives distance⁴, which keeps the
                        // order: distances 2 and 3 become 16 and 81, so 2 is still closest.
                        dist *= dist;
                        // A strict comparison means ties keep the first unit found.
                        if (min > dist)
                        {
                            target = result_list[i];
                            min    = dist;
                        }
                    }
                    break;
                case Shared.SkillTargetingType.Farthest:
                    float max = float.MinValue;
                    Vector3 cur_pos2 = actor_unit.get().getPosition();
                    for (int i = 0; i < result_list.Count; ++i)
                    {
                        if (Ref.check(result_list[i]) == false) { continue; }
                        float dist = (cur_pos2 - result_list[i].get().getPosition()).sqrMagnitude;
                        dist *= dist;
                        if (max < dist)
                        {
                            target = result_list[i];
                            max    = dist;
                        }
                    }
                    break;
                case Shared.SkillTargetingType.HighestHP:
                    long maxHP = long.MinValue;
                    for (int i = 0; i < result_list.Count; ++i)
                    {
                        if (Ref.check(result_list[i]) == false) { continue; }

                        // Ties keep the earlier unit; an empty result leaves target as Null.
                        if (maxHP < result_list[i].get().getHP())
                        {
                            target = result_list[i];
                            maxHP  = result_list[i].get().getHP();
                        }
                    }
                    break;
                case Shared.SkillTargetingType.LowestHP:
                    long minHP = long.MaxValue;
                    for (int i = 0; i < result_list.Count; ++i)
                    {
                        if (Ref.check(result_list[i]) == false) { continue; }

                        if (minHP > result_list[i].get().getHP())
                        {
                            target = result_list[i];
                            minHP  = result_list[i].get().getHP();
                        }
                    }
                    break;
                case Shared.SkillTargetingType.Random:
                    // Picks from result_list without the Ref.check filter the other cases apply.
                    target = result_list.Random();
                    break;
                // An unknown type is logged and yields UnitRef.Null.
                default: Logger.error("처리할 수 없는 Shared.SkillTargetingType - {0}", targeting_type); break;
            }
            
            return target;
        }

        private void _buildTable(List<TargetData> data_list)
        {
            if (data_list == null) { return; }

            // Candidates are only Hero units, fetched once for all entries.
            var unit_list = Singleton<UnitManager>.Instance.getAllUnits<Hero>();
            for (int i = 0; i < data_list.Count; i++)
            {
                Vector3 rel_cent = new Vector3(data_list[i].Center[0],
                                               0.0f,
                                               data_list[i].Center[1]);
                // The [x, z] centre is rotated by the actor's facing, e.g. offset (0,0,3) for an
                // actor at the origin facing +x becomes (3,0,0).
                Vector3 world_rel_cent = _actor_unit.get().getRotation() * rel_cent;
                Vector3 world_cent     = _actor_unit.get().getPosition() + world_rel_cent;

                var targeting_type = (Shared.SkillTargetingType)data_list[i].TargetingType;
                // The height argument is int.MaxValue, so only the radius limits the search.
                UnitRef target     = find(_actor_unit, targeting_type, world_cent, data_list[i].Radius, int.MaxValue, unit_list);

                _target_table.Add(data_list[i].ID, target);
                _id_list.Add(data_list[i].ID);
            }
        }
    }
}
