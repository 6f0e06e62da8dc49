using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    public static class Scanner
    {
        /// <summary>
        /// 원의 범위에 속한 유닛을 수집한다.
        /// </summary>
        public static void circle(Vector3 center, float radius, float height, List<UnitRef> units, out List<UnitRef> result)
        {
            result = new List<UnitRef>();
            Vector3 distance = Vector3.zero;
            for (int i = 0; i < units.Count; ++i)
            {
                UnitRef unit_ref = units[i];
                if (!Ref.check(unit_ref))
                {
                    continue;
                }

                Unit unit = unit_ref.get();
                // The distance is measured from the unit position to the center, and height is
                // compared on the y axis alone.
                distance = unit.getPosition() - center;
                // 유닛이 타겟이 대상 높이보다 '크면' 대상에서 제외한다.
                if (Mathf.Abs(distance.y) > height)
                {
                    continue;
                }

                distance.y = 0.0f;
                // This holds a distance, not a squared value; the unit's own radius is added so
                // the edge of its body counts, e.g. 3 + 0.5 gives a 3.5 reach.
                float sqr_radius = radius + unit.getRadius();

                // 유닛이 타겟이 범위보다 '크면' 대상에서 제외한다.
                if (distance.sqrMagnitude > sqr_radius * sqr_radius)
                {
                    continue;
                }

                // 유닛이 트랩이면 '무조건' 대상에서 제외한다.
                if (unit is Trap)
                {
                    continue;
                }

                // 유닛의 로딩이 완료되지 않았거나, Corpse인 경우 범위 리스트에서 제외한다.
                if (unit.isLoadCompleted() == false || unit.isCorpse() == true || unit.isExcludedSearching())
                {
                    continue;
                }

                result.Add(unit_ref);
            }

            // The result comes back in random order, so callers cannot rely on list order.
            result.Shuffle();
        }

        /// <summary>
        /// 팬(부채꼴) 모양의 범위에 속한 유닛을 수집한다.
        /// </summary>
        public static void pan(Vector3 center, float radius, float height, float angle, Vector3 direction, List<UnitRef> units, out List<UnitRef> result)
        {
            result = new List<UnitRef>();
            Vector3 unit_dir = Vector3.zero;
            float half_angle = angle * 0.5f;

            List<UnitRef> found;
            // The fan is the circle result narrowed by angle, so it inherits the circle's height,
            // trap, load and corpse filters.
            circle(center, radius, height, units, out found);

            for (int i = 0; i < found.Count; ++i)
            {
                unit_dir = found[i].get().getPosition() - center;
                unit_dir.y = 0.0f;
                unit_dir.Normalize();
                // The angle is taken on the flat plane against half the fan angle, so a 90 degree
                // fan accepts up to 45 degrees on each side.
                if (Utility.degree(direction, unit_dir) <= half_angle)
                {
                    result.Add(found[i]);
                }
            }
        }

        public static void panFirstAndCircle(Vector3 center, float radius, float height, float angle, Vector3 direction, List<UnitRef> units, EnemyPriority priority, out List<UnitRef> result)
        {
            result = new List<UnitRef>();
            Vector3 unit_dir = Vector3.zero;
            float half_angle = angle * 0.5f;

            List<UnitRef> found;
            circle(center, radius, height, units, out found);
            // fan을 먼저 찾고, 부채꼴로 검색 못한 그 외 유닛을 넣을 리스트
            List<UnitRef> found_other = new List<UnitRef>();
            bool has_enemy_player = false;
            bool has_enemy_player_other = false;

            for (int i = 0; i < found.Count; ++i)
            {
                UnitRef current = found[i];
                var currentUnit = found[i].get();
                unit_dir = currentUnit.getPosition() - center;
                unit_dir.y = 0.0f;
                unit_dir.Normalize();
                // 먼저 부채꼴에 해당하는 범위 유닛을 리스트에 추가
                if (Utility.degree(direction, unit_dir) <= half_angle)
                {
                    result.Add(current);
                    // 선공 여부가 null pointer 우려로 Hero 검사먼저 넣음
                    if (priority == EnemyPriority.Player && currentUnit.getType() == UnitType.Hero && Target.checkRelation(SingletonMB<World>.Instance.getMainHero(), current.asHero()) == PParam3.PParamData_One.FactionRelationType.FRT_Enemy)
                    {
                        has_enemy_player = true;
                    }
                }
                else // 그외 유닛은 다른 유닛으로 등록
                {
                    found_other.Add(current);
                    // 선공 여부가 null pointer 우려로 Hero 검사먼저 넣음
                    if (priority == EnemyPriority.Player && currentUnit.getType() == UnitType.Hero && Target.checkRelation(SingletonMB<World>.Instance.getMainHero(), current.asHero()) == PParam3.PParamData_One.FactionRelationType.FRT_Enemy)
                    {
                        has_enemy_player_other = true;
                    }
                }
            }

            // 선공의 경우 부채꼴에 해당하는 범위 유닛이 아무도 없다면,
            // 그외 다른 적 유닛을 넣어준다.
            if (result.Count == 0)
            {
                // If the fan is empty, every circle unit outside the fan is returned, which may
                // also be empty.
                result = found_other;
                return;
            }
            else if (priority == EnemyPriority.Player)
            {
                // 선공의 경우 부채꼴에 해당하는 범위에 적 유닛이 있는지 확인하고,
                // 적 유닛이 없고, 그 외 다른 범위에 적 유닛이 있다면, 적 유닛을 넣어준다.
                if (!has_enemy_player && has_enemy_player_other)
                {
                    result = found_other;
                }
            }
        }

        /// <summary>
        /// 길직의 범위에 속한 유닛을 수집한다.
        /// </summary>
        public static void line(Vector3 center, float width, float length, float height, Vector3 direction, List<UnitRef> units, out List<UnitRef> result)
        {
            result = new List<UnitRef>();

            List<UnitRef> shuffle_units = new List<UnitRef>();
            shuffle_units.AddRange(units);
            // The shuffle is done on a copy, so the caller's list is never reordered.
            shuffle_units.Shuffle();

            for (int i = 0; i < shuffle_units.Count; ++i)
            {
                UnitRef unit_ref = shuffle_units[i];
                if (Ref.check(unit_ref) == false)
                {
                    continue;
                }

                Unit unit = unit_ref.get();

                // 유닛이 트랩이면 '무조건' 대상에서 제외한다.
                if (unit is Trap)
                {
                    continue;
                }

                // 유닛의 로딩이 완료되지 않았거나, Corpse인 경우 범위 리스트에서 제외한다.
                if (unit.isLoadCompleted() == false || unit.isCorpse() == true || unit.isExcludedSearching())
                {
                    continue;
                }


                Vector3 unit_pos = unit.getPosition();

                if (Mathf.Abs(unit_pos.y - center.y) > height)
                {
                    continue;
                }

                // The unit is lifted onto the center height so the box test is flat.
                unit_pos.y = center.y;
                Vector3 to_unit = unit_pos - center;

                // 반대편에 있으면 '무조건' 대상에서 제외한다.
                to_unit.Normalize();
                if (Vector3.Dot(to_unit, direction) <= 0.0f)
                {
                    continue;
                }

                Vector3 center_to_unit = unit_pos - center;
                Vector3 center_to_straight = (center + (direction * length)) - center;

                /*
                 *   center_to_straight
                 *  --------->[x] [x] [x] unit
                 *          centet_to_unit
                 */
                float hypotenuse = center_to_unit.magnitude;
                center_to_straight.Normalize();
                // The projection onto the direction is the distance along the line, and the line
                // length caps it.
                float adjacent = Vector3.Dot(center_to_unit, center_to_straight);
                if (length < adjacent)
                {
                    continue;
                }

                // The perpendicular distance follows from Pythagoras, e.g. hypotenuse 5 and
                // adjacent 4 give 3, compared with half the width.
                float opposite = Mathf.Sqrt((hypotenuse * hypotenuse) - (adjacent * adjacent));
                float half_width = width * 0.5f;
                if (opposite > half_width)
                {
                    continue;
                }

                result.Add(shuffle_units[i]);
            }
        }
    }
}
