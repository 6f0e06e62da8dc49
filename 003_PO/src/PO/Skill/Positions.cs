/*
 * Keeps a table from position ID to a world point, built from PositionData given relative to the
 * actor's facing and location. Three kinds are handled: fixed offsets, random navigable points
 * around an offset centre, and the position of a hero found near an offset centre. _id_list
 * records IDs in build order, so setPosition can overwrite them by index with a synced list,
 * snapping each height to the navigation surface. BuildPosition resets both collections and builds
 * again, and actions read the results through getPosition.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill
{
    public class Positions
    {
        /// <summary>
        /// Origin for every relative offset; its position and rotation are read only at build time,
        /// so the points do not follow the actor's later movement.
        /// </summary>
        private UnitRef _actor_unit = UnitRef.Null;

        /// <summary>
        /// IDs must be unique within one build, because Dictionary.Add throws on a duplicate key.
        /// </summary>
        private Dictionary<int, Vector3> _position_table = new Dictionary<int, Vector3>();
        /// <summary>
        /// Build order of the IDs, giving the index-to-ID mapping that setPosition relies on.
        /// </summary>
        private List<int>                _id_list        = new List<int>();

        public Positions(UnitRef actor_unit, List<PositionData> data_list)
        {
            _actor_unit = actor_unit;

            _buildTable(data_list);
        }

        public void BuildPosition(List<PositionData> data_list)
        {
            // Both collections are cleared first so the Add calls in the builders do not hit keys
            // from the previous build.
            _position_table.Clear();
            _id_list.Clear();

            _buildTable(data_list);
        }

        public Vector3 getPosition(int id)
        {
            Vector3 position;
            // An unknown id leaves the out value at its default, so the caller receives
            // Vector3.zero.
            _position_table.TryGetValue(id, out position);

            return position;
        }

        public void setPosition(List<Vector3> position_list)
        {
            if (position_list == null) { return; }

            // Entry i overwrites the i-th built ID; extra entries are ignored and missing ones
            // leave the rest unchanged, e.g. IDs [3,7] with three points set 3→p0 and 7→p1 and
            // drop p2.
            for (int i = 0; i < position_list.Count; ++i)
            {
                if (i < _id_list.Count)
                {
                    Vector3 position = position_list[i];
                    // The incoming y is discarded and replaced by the navigation height at x,z.
                    position.y = Utility.getHeightOnNavi(position.x, position.z);

                    _position_table[_id_list[i]] = position;
                }
            }
        }

        private void _buildTable(List<PositionData> data_list)
        {
            // A null list builds nothing, leaving the table empty, so every lookup returns zero.
            if (data_list == null) { return; }

            for (int i = 0; i < data_list.Count; i++)
            {
                switch ((Shared.SkillPositionType)data_list[i].PositionType)
                {
                    case Shared.SkillPositionType.FixedPosition:    _FixedPosition(data_list[i] as PositionData_FixedPosition); break;
                    case Shared.SkillPositionType.RandomPosition:   _RandomPosition(data_list[i] as PositionData_RandomPosition); break;
                    case Shared.SkillPositionType.TargetUnitPosition:  _TargetUnitPosition(data_list[i] as PositionData_TargetUnitPosition); break;
                    // Unknown position types are logged and skipped; the other entries are still
                    // built.
                    default: Logger.error("처리할 수 없는 Shared.SkillPositionType - {0}", data_list[i].PositionType); break;
                }
            }
        }

        private void _FixedPosition(PositionData_FixedPosition position_data)
        {
            for (int i = 0; i < position_data.PositionID.Count; ++i)
            {
                // Positions[i] holds an [x, z] offset in the actor's local space and must have at
                // least as many entries as PositionID; e.g. an actor at (10,0,0) rotated 90° about
                // y turns offset (0,0,2) into world (12,0,0).
                Vector3 rel_pos = new Vector3(position_data.Positions[i][0],
                                              0.0f,
                                              position_data.Positions[i][1]);
                Vector3 world_rel_pos = _actor_unit.get().getRotation() * rel_pos;
                Vector3 world_pos     = _actor_unit.get().getPosition() + world_rel_pos;

                _position_table.Add(position_data.PositionID[i], world_pos);
                _id_list.Add(position_data.PositionID[i]);
            }
        }

        private void _RandomPosition(PositionData_RandomPosition position_data)
        {
            // The centre is resolved once, and each ID then gets its own independent random point
            // within Radius.
            Vector3 rel_cent = new Vector3(position_data.Center[0],
                                           0.0f,
                                           position_data.Center[1]);
            Vector3 world_rel_cent = _actor_unit.get().getRotation() * rel_cent;
            Vector3 world_cent     = _actor_unit.get().getPosition() + world_rel_cent;

            for (int i = 0; i < position_data.PositionID.Count; ++i)
            {
                Vector3 position = Vector3.zero;
                Utility.randomCirclePosOnNavi(world_cent, position_data.Radius, ref position);
                
                _position_table.Add(position_data.PositionID[i], position);
                _id_list.Add(position_data.PositionID[i]);
            }
        }

        private void _TargetUnitPosition(PositionData_TargetUnitPosition position_data)
        {
            Vector3 rel_cent = new Vector3(position_data.Center[0],
                                           0.0f,
                                           position_data.Center[1]);
            Vector3 world_rel_cent = _actor_unit.get().getRotation() * rel_cent;
            Vector3 world_cent     = _actor_unit.get().getPosition() + world_rel_cent;

            var targeting_type = (Shared.SkillTargetingType)position_data.TargetingType;
            // Candidates are limited to Hero units and fetched once for all IDs.
            var unit_list = Singleton<UnitManager>.Instance.getAllUnits<Hero>();

            for (int i = 0; i < position_data.PositionID.Count; ++i)
            {
                // find runs again for each ID with the same inputs, so every targeting type except
                // Random gives the same unit to all IDs; if none is found, the actor's own
                // position is used.
                UnitRef target = Targets.find(_actor_unit, targeting_type, world_cent, position_data.Radius, int.MaxValue, unit_list);
                var position = _actor_unit.get().getPosition();
                if (Ref.check(target))
                {
                    position = target.get().getPosition();
                }

                _position_table.Add(position_data.PositionID[i], position);
                _id_list.Add(position_data.PositionID[i]);
            }
        }
    }
}
