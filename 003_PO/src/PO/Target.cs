/*
 * Builds the set of units, and optionally a position, that a skill effect applies to, and answers
 * faction relation questions between units. Simple make overloads wrap a given unit or point. The
 * skill-effect make picks units by scope: a single nearest unit, a fixed unit such as the caster,
 * or the units found by a circle, pan, line or donut scan. Scanned units are filtered by the
 * handle exclusion list, then by their relation to the caster (checkRelations feeding
 * _checkApplyType), then by max_count. Relations come from one static table that setupRelationData
 * fills from faction data, so it must run before any relation query.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace PO
{
    /// <summary>
    /// One result holds a position and an ordered unit list; an empty list is valid and means no
    /// unit was chosen.
    /// </summary>
    public class Target
    {
        /// <summary>
        /// Stays zero unless setPosition runs; the unit-only make overload and the skill-effect
        /// make never set it.
        /// </summary>
        private Vector3 _position = Vector3.zero;
        
        /// <summary>
        /// Order matters: getTargetUnit reads index 0, and the skill-effect make appends units in
        /// scan order until max_count is reached.
        /// </summary>
        private List<UnitRef>  _target_list = new List<UnitRef>();

        /// <summary>
        /// Shared by every Target and filled only by setupRelationData. It maps a makeRelationKey
        /// value (first faction in the high byte, second in the low byte) to how the first faction
        /// relates to the second. Until it is filled, every lookup misses and logs an error.
        /// </summary>
        private static Dictionary<short, PParam3.PParamData_One.FactionRelationType> _relaton_table = new Dictionary<short, PParam3.PParamData_One.FactionRelationType>();

        public void setPosition(Vector3 position)   { _position = position; }
        //---------------------------------------------------------------------
        public Vector3 getPosition()                { return _position; }
        //---------------------------------------------------------------------
        public void addTargetUnit(UnitRef unit)     { _target_list.Add(unit); }
        //---------------------------------------------------------------------
        public List<UnitRef> getTargetUnitList()    { return _target_list; }
        //---------------------------------------------------------------------
        public int getTargetCount()                 { return _target_list.Count; }
        //---------------------------------------------------------------------
        public UnitRef getTargetUnit()
        {
            // First unit added, or null when the target is empty; callers must test the result
            // before use.
            if (_target_list.Count > 0)
                return _target_list[0];
            
            return null;
        }
        //---------------------------------------------------------------------
        public bool empty()
        {
            // A target made from a position alone is empty here even though it carries a point.
            return _target_list.Count == 0;
        }
        //---------------------------------------------------------------------
        public static Target make(UnitRef target_unit)
        {
            Target target = new Target();
            // A unit that fails check() is dropped, giving an empty target at position zero rather
            // than an error.
            if (target_unit.check())
                target.addTargetUnit(target_unit);
            
            return target;
        }
        //---------------------------------------------------------------------
        public static Target make(Vector3 position)
        {
            // Point-only target: the unit list stays empty, so empty() is true and getTargetUnit
            // returns null.
            Target target = new Target();
            target.setPosition(position);

            return target;
        }
        //---------------------------------------------------------------------
        public static Target make(Vector3 position, UnitRef target_unit)
        {
            Target target = new Target();
            target.setPosition(position);
            // The position is kept even when the unit fails check(), so the result can still be
            // used as a point.
            if (target_unit.check())
                target.addTargetUnit(target_unit);

            return target;
        }
        //---------------------------------------------------------------------
        public static Target make(
            UnitRef caster,
            CastingInfo casting_info,
            PParam3.PParamData_One.SkillEffectApplyType apply_type,
            PParam3.PParamData_One.SkillEffectApplyScope apply_scope,
            int max_count,
            List<float> apply_scope_params,
            List<int> exept_unit_handle,
            PParam3.PParamData_One._ID_SkillEffect skill_effect_id)
        {
            // Passes UnitRef.Null as attacker and defender; only the full overload supplies real
            // units for the SEAS_Attacker and SEAS_Defender scopes.
            return Target.make(caster, casting_info, UnitRef.Null, UnitRef.Null, apply_type, apply_scope, max_count, apply_scope_params, exept_unit_handle, skill_effect_id);
        }
        //---------------------------------------------------------------------
        public static Target make(
            UnitRef caster,
            CastingInfo casting_info,
            UnitRef attacker,
            UnitRef defender,
            PParam3.PParamData_One.SkillEffectApplyType apply_type,
            PParam3.PParamData_One.SkillEffectApplyScope apply_scope,
            int max_count,
            List<float> apply_scope_params,
            List<int> exept_unit_handle,
            PParam3.PParamData_One._ID_SkillEffect skill_effect_id)
        {
            // Every branch fills this one Target. A scope with no case, or a scan that yields
            // nothing suitable, returns it empty. Each scope tests candidates against
            // exept_unit_handle by handle, and the donut scopes also append to that list, so the
            // caller's list keeps those additions after the call.
            Target target = new Target();

            switch (apply_scope)
            {
                case PParam3.PParamData_One.SkillEffectApplyScope.SEAS_OneTarget:
                {
                    UnitRef target_unit = null;
                    // Only SEAT_Enemy and SEAT_Friendly choose a candidate here: the nearest enemy
                    // or friendly unit already stored in casting_info.
                    if (apply_type == PParam3.PParamData_One.SkillEffectApplyType.SEAT_Enemy)
                        target_unit = casting_info.ClosestEnemy;
                    else if (apply_type == PParam3.PParamData_One.SkillEffectApplyType.SEAT_Friendly)
                        target_unit = casting_info.ClosestFriendly;

                    // The candidate must be valid, not a corpse and not excluded; otherwise
                    // nothing is added.
                    if (target_unit.check() && !target_unit.get().isCorpse() && !exept_unit_handle.Contains(target_unit.get().getHandle()))
                    {
                        var relation = PParam3.PParamData_One.FactionRelationType.FRT_Same;
                        var party = PParam3.PParamData_One.FactionRelationType.FRT_Same;
                        var alliance = PParam3.PParamData_One.FactionRelationType.FRT_Same;

                        Target.checkRelations(caster, target_unit, ref relation, ref party, ref alliance);

                        // 대상이 FRT_Same 일때 자기 자신을 공격할 수 있다.
                        // 힐인 경우 FRT_Enemy 라면, 나 자신을 타겟팅 하자
                        if (apply_type == PParam3.PParamData_One.SkillEffectApplyType.SEAT_Friendly)
                        {
                            // The break leaves the whole switch, so the caster is the only unit
                            // added and target_unit is skipped.
                            if (relation == PParam3.PParamData_One.FactionRelationType.FRT_Enemy)
                            {
                                target.addTargetUnit(caster);
                                break;
                            }
                        }
                        else if (apply_type == PParam3.PParamData_One.SkillEffectApplyType.SEAT_Enemy)
                        {
                            // A friendly relation leaves the target empty; any other relation,
                            // FRT_Same included, reaches the add below.
                            if (relation == PParam3.PParamData_One.FactionRelationType.FRT_Friendly)
                                break;
                        }

                        target.addTargetUnit(target_unit);
                    }
                }
                break;

                case PParam3.PParamData_One.SkillEffectApplyScope.SEAS_Owner:
                {
                    // Neither the relation filter nor max_count is consulted here; only the
                    // exclusion list can drop the pinned target.
                    if (!exept_unit_handle.Contains(casting_info.PinnedTarget.get().getHandle()))
                        target.addTargetUnit(casting_info.PinnedTarget);
                }
                break;

                case PParam3.PParamData_One.SkillEffectApplyScope.SEAS_Caster:
                {
                    // Same shape as SEAS_Owner, applied to the caster itself.
                    if (!exept_unit_handle.Contains(caster.get().getHandle()))
                        target.addTargetUnit(caster);
                }
                break;

                case PParam3.PParamData_One.SkillEffectApplyScope.SEAS_CasterCircle:
                {
                    // params[0] is the radius. The caster's own radius is added in the scan, so
                    // reach is measured from its edge. Example: range 3 with caster radius 0.5
                    // scans a circle of 3.5 around the caster.
                    float range = apply_scope_params[0];

                    // Filled by the out parameter of the scan below.
                    List<UnitRef> scanned_units = null;
                    Scanner.circle(caster.get().getPosition(), range + caster.get().getRadius(), Config.TargetSearchDist_Y, Singleton<UnitManager>.Instance.getAllUnits(), out scanned_units);

                    // Units are taken in the order Scanner.circle returns them. After max_count is
                    // reached the loop keeps running but adds nothing. Example: max_count 2 with
                    // four eligible units keeps the first two.
                    for (int i = 0; i < scanned_units.Count; ++i)
                    {
                        if (exept_unit_handle.Contains(scanned_units[i].get().getHandle()))
                            continue;

                        // These start values are always overwritten, because checkRelations
                        // assigns relation, party and alliance on every path.
                        var relation = PParam3.PParamData_One.FactionRelationType.FRT_None;
                        var party = PParam3.PParamData_One.FactionRelationType.FRT_None;
                        var alliance = PParam3.PParamData_One.FactionRelationType.FRT_None;

                        Target.checkRelations(caster, scanned_units[i], ref relation, ref party, ref alliance);
                        
                        // _checkApplyType decides each unit from the three relations; the count
                        // test keeps the list at or below max_count.
                        if (Target._checkApplyType(relation, party, alliance, apply_type) && target.getTargetCount() < max_count)
                            target.addTargetUnit(scanned_units[i]);
                    }
                }
                break;
                case PParam3.PParamData_One.SkillEffectApplyScope.SEAS_CasterPan:
                {
                    // The pan scope needs three params: radius, the pan angle passed unchanged to
                    // Scanner.pan, and a yaw offset in degrees.
                    float range = apply_scope_params[0];
                    float angle = apply_scope_params[1];
                    float angle_diff_deg = apply_scope_params[2];

                    // Rotates the caster's facing about the Y axis by angle_diff_deg, so the pan
                    // can point away from where the caster faces. Example: facing (0,0,1) with 90
                    // degrees gives (1,0,0).
                    Vector3 pan_forward = Quaternion.Euler(0, angle_diff_deg, 0.0f) * caster.get().getDirection();
                    
                    List<UnitRef> scanned_units = null;
                    // The caster's radius extends only the reach, not the angle.
                    Scanner.pan(caster.get().getPosition(), range + caster.get().getRadius(), Config.TargetSearchDist_Y, angle, pan_forward, Singleton<UnitManager>.Instance.getAllUnits(), out scanned_units);

                    for (int i = 0; i < scanned_units.Count; ++i)
                    {
                        if (exept_unit_handle.Contains(scanned_units[i].get().getHandle()))
                            continue;

                        var relation = PParam3.PParamData_One.FactionRelationType.FRT_None;
                        var party = PParam3.PParamData_One.FactionRelationType.FRT_None;
                        var alliance = PParam3.PParamData_One.FactionRelationType.FRT_None;

                        Target.checkRelations(caster, scanned_units[i], ref relation, ref party, ref alliance);
                        
                        if (Target._checkApplyType(relation, party, alliance, apply_type) && target.getTargetCount() < max_count)
                            target.addTargetUnit(scanned_units[i]);
                    }
                }
                break;
                case PParam3.PParamData_One.SkillEffectApplyScope.SEAS_CasterLine:
                {
                    // This scope needs at least four params: range, length, yaw offset and back
                    // offset.
                    float range = apply_scope_params[0];
                    float length = apply_scope_params[1];
                    float angle_diff_deg = apply_scope_params[2];
                    float offset = apply_scope_params[3]; // 리소스 대응 때문에 영역 이미지가 캐릭터와 예하 딱 떨어지지 않은 경우 보정용. 지금은 몬스터만.

                    // The line starts offset units behind the caster along its facing. Example:
                    // position (10,0,10), facing (0,0,1) and offset 0.5 give a start of
                    // (10,0,9.5); a negative offset moves the start forward.
                    Vector3 line_postion = caster.get().getPosition() + (-caster.get().getDirection()) * offset;
                    Vector3 line_forward = Quaternion.Euler(0, angle_diff_deg, 0.0f) * caster.get().getDirection();
                    
                    List<UnitRef> scanned_units = null;
                    // The caster's radius is added to length only; range is passed to Scanner.line
                    // unchanged.
                    Scanner.line(line_postion, range, length + caster.get().getRadius(), Config.TargetSearchDist_Y, line_forward, Singleton<UnitManager>.Instance.getAllUnits(), out scanned_units);

                    for (int i = 0; i < scanned_units.Count; ++i)
                    {
                        if (exept_unit_handle.Contains(scanned_units[i].get().getHandle()))
                            continue;

                        var relation = PParam3.PParamData_One.FactionRelationType.FRT_None;
                        var party = PParam3.PParamData_One.FactionRelationType.FRT_None;
                        var alliance = PParam3.PParamData_One.FactionRelationType.FRT_None;

                        Target.checkRelations(caster, scanned_units[i], ref relation, ref party, ref alliance);
                        
                        if (Target._checkApplyType(relation, party, alliance, apply_type) && target.getTargetCount() < max_count)
                            target.addTargetUnit(scanned_units[i]);
                    }
                }
                break;

                case PParam3.PParamData_One.SkillEffectApplyScope.SEAS_TargetCircle:
                {
                    // Without a valid pinned target nothing is scanned and the target stays empty.
                    if(casting_info.PinnedTarget.check())
                    {
                        //eff의 Target_Param[0] 는 필수적으로 범위를 갖는다! (eff_02_02)
                        float range = apply_scope_params[0];

                        List<UnitRef> scanned_units = null;
                        // Centred on the pinned unit's position with no radius added, unlike the
                        // caster-centred scopes.
                        Scanner.circle(casting_info.PinnedTarget.get().getPosition(), range, Config.TargetSearchDist_Y, Singleton<UnitManager>.Instance.getAllUnits(), out scanned_units);

                        for (int i = 0; i < scanned_units.Count; ++i)
                        {
                            if (exept_unit_handle.Contains(scanned_units[i].get().getHandle()))
                                continue;

                            var relation = PParam3.PParamData_One.FactionRelationType.FRT_None;
                            var party = PParam3.PParamData_One.FactionRelationType.FRT_None;
                            var alliance = PParam3.PParamData_One.FactionRelationType.FRT_None;

                            Target.checkRelations(caster, scanned_units[i], ref relation, ref party, ref alliance);
                        
                            if (Target._checkApplyType(relation, party, alliance, apply_type) && target.getTargetCount() < max_count)
                                target.addTargetUnit(scanned_units[i]);
                        }
                    }
                }
                break;

                case PParam3.PParamData_One.SkillEffectApplyScope.SEAS_TargetPosCircle:
                case PParam3.PParamData_One.SkillEffectApplyScope.SEAS_CustomPosCircle:
                {
                    //유닛이 아닌 좌표를 타겟팅 하는 eff (eff_03_01, eff_03_02)
                    //eff의 Target_Param[0] 는 필수적으로 범위를 갖는다! (eff_03_01, eff_03_02)
                    float range = apply_scope_params[0];

                    List<UnitRef> scanned_units = null;
                    // Both position scopes share this branch and scan around
                    // casting_info.PinnedPosition; range is passed as is, with no unit radius
                    // added.
                    Scanner.circle(casting_info.PinnedPosition, range, Config.TargetSearchDist_Y, Singleton<UnitManager>.Instance.getAllUnits(), out scanned_units);

                    for (int i = 0; i < scanned_units.Count; ++i)
                    {
                        if (exept_unit_handle.Contains(scanned_units[i].get().getHandle()))
                            continue;

                        var relation = PParam3.PParamData_One.FactionRelationType.FRT_None;
                        var party = PParam3.PParamData_One.FactionRelationType.FRT_None;
                        var alliance = PParam3.PParamData_One.FactionRelationType.FRT_None;

                        Target.checkRelations(caster, scanned_units[i], ref relation, ref party, ref alliance);
                        
                        if (Target._checkApplyType(relation, party, alliance, apply_type) && target.getTargetCount() < max_count)
                            target.addTargetUnit(scanned_units[i]);
                    }
                }
                break;

                case PParam3.PParamData_One.SkillEffectApplyScope.SEAS_TargetPosLine:
                {
                    //범위 혹은 직선형 eff의 Target_Param 에는 range, length 순으로 2개의 파라미터가 들어간다.
                    //eff의 Target_Param[0] 는 필수적으로 범위를 갖는다! (eff_02_01)
                    //직선형 eff의 Target_Param[1] 는 필수적으로 직선 길이를 갖는다! (eff_02_01)
                    float range = apply_scope_params[0];
                    float length = apply_scope_params[1];
                    float angle_diff_deg = apply_scope_params[2];
                    float offset = apply_scope_params[3]; // 리소스 대응 때문에 영역 이미지가 캐릭터와 예하 딱 떨어지지 않은 경우 보정용. 지금은 몬스터만.

                    // Mirrors SEAS_CasterLine but is anchored at the pinned position and uses
                    // casting_info.Direction instead of the caster's own position and facing.
                    Vector3 line_postion = casting_info.PinnedPosition + (-casting_info.Direction) * offset;
                    Vector3 line_forward = Quaternion.Euler(0, angle_diff_deg, 0.0f) * casting_info.Direction;

                    List<UnitRef> scanned_units = null;
                    // The caster's radius is still added to length, even though the line starts at
                    // the pinned position.
                    Scanner.line(line_postion, range, length + caster.get().getRadius(), Config.TargetSearchDist_Y, line_forward, Singleton<UnitManager>.Instance.getAllUnits(), out scanned_units);

                    for (int i = 0; i < scanned_units.Count; ++i)
                    {
                        if (exept_unit_handle.Contains(scanned_units[i].get().getHandle()))
                            continue;

                        var relation = PParam3.PParamData_One.FactionRelationType.FRT_None;
                        var party = PParam3.PParamData_One.FactionRelationType.FRT_None;
                        var alliance = PParam3.PParamData_One.FactionRelationType.FRT_None;

                        Target.checkRelations(caster, scanned_units[i], ref relation, ref party, ref alliance);
                        
                        if (Target._checkApplyType(relation, party, alliance, apply_type) && target.getTargetCount() < max_count)
                            target.addTargetUnit(scanned_units[i]);
                    }
                }
                break;

                case PParam3.PParamData_One.SkillEffectApplyScope.SEAS_Attacker:
                {
                    // Only the full make overload supplies a real attacker. The relation filter
                    // and max_count are not consulted for this scope or for SEAS_Defender.
                    if (!exept_unit_handle.Contains(attacker.get().getHandle()))
                        target.addTargetUnit(attacker);
                }
                break;

                case PParam3.PParamData_One.SkillEffectApplyScope.SEAS_Defender:
                {
                    if (!exept_unit_handle.Contains(defender.get().getHandle()))
                        target.addTargetUnit(defender);
                }
                break;
                
                case PParam3.PParamData_One.SkillEffectApplyScope.SEAS_CasterDonut:
                {
                    // params[0] is the outer radius and params[1] the inner one; the caster's
                    // radius is added to both.
                    float max_range = apply_scope_params[0];
                    float min_range = apply_scope_params[1];

                    //안쪽 원 범위 (제외해야할 unit 리스트)
                    List<UnitRef> scanned_units = null;
                    // First pass: the UnitIdx of every valid unit inside the inner circle is
                    // appended to exept_unit_handle, which is the caller's own list.
                    Scanner.circle(caster.get().getPosition(), min_range + caster.get().getRadius(), Config.TargetSearchDist_Y, Singleton<UnitManager>.Instance.getAllUnits(), out scanned_units);
                    for (int i = 0; i < scanned_units.Count; ++i)
                    {
                        if(scanned_units[i].check())
                            exept_unit_handle.Add(scanned_units[i].get().UnitIdx);
                    }

                    //바깥쪽 원 범위 (target으로 잡아야할 unit 리스트)
                    scanned_units = null;
                    // Second pass scans the outer circle and applies the usual exclusion, relation
                    // and max_count filters.
                    Scanner.circle(caster.get().getPosition(), max_range + caster.get().getRadius(), Config.TargetSearchDist_Y, Singleton<UnitManager>.Instance.getAllUnits(), out scanned_units);

                    for (int i = 0; i < scanned_units.Count; ++i)
                    {
                        if (exept_unit_handle.Contains(scanned_units[i].get().getHandle()))
                            continue;

                        var relation = PParam3.PParamData_One.FactionRelationType.FRT_None;
                        var party = PParam3.PParamData_One.FactionRelationType.FRT_None;
                        var alliance = PParam3.PParamData_One.FactionRelationType.FRT_None;

                        Target.checkRelations(caster, scanned_units[i], ref relation, ref party, ref alliance);
                        
                        if (Target._checkApplyType(relation, party, alliance, apply_type) && target.getTargetCount() < max_count)
                            target.addTargetUnit(scanned_units[i]);
                    }
                }
                break;


                case PParam3.PParamData_One.SkillEffectApplyScope.SEAS_TargetDonut:
                {
                    // Centred on casting_info.ClosestEnemy, not on a pinned target, and that
                    // enemy's radius is added to both circles. With no valid closest enemy nothing
                    // is scanned.
                    if (casting_info.ClosestEnemy.check())
                    {
                        float max_range = apply_scope_params[0];
                        float min_range = apply_scope_params[1];

                        //안쪽 원 범위 (제외해야할 unit 리스트)
                        List<UnitRef> scanned_units = null;
                        //eff_02_04
                        Scanner.circle(casting_info.ClosestEnemy.get().getPosition(), min_range + casting_info.ClosestEnemy.get().getRadius(), Config.TargetSearchDist_Y, Singleton<UnitManager>.Instance.getAllUnits(), out scanned_units);
                        for (int i = 0; i < scanned_units.Count; ++i)
                        {
                            if (scanned_units[i].check())
                                exept_unit_handle.Add(scanned_units[i].get().UnitIdx);
                        }

                        //바깥쪽 원 범위 (target으로 잡아야할 unit 리스트)
                        scanned_units = null;
                        //eff_02_04
                        Scanner.circle(casting_info.ClosestEnemy.get().getPosition(), max_range + casting_info.ClosestEnemy.get().getRadius(), Config.TargetSearchDist_Y, Singleton<UnitManager>.Instance.getAllUnits(), out scanned_units);

                        for (int i = 0; i < scanned_units.Count; ++i)
                        {
                            if (exept_unit_handle.Contains(scanned_units[i].get().getHandle()))
                                continue;

                            var relation = PParam3.PParamData_One.FactionRelationType.FRT_None;
                            var party = PParam3.PParamData_One.FactionRelationType.FRT_None;
                            var alliance = PParam3.PParamData_One.FactionRelationType.FRT_None;

                            Target.checkRelations(caster, scanned_units[i], ref relation, ref party, ref alliance);
                        
                            if (Target._checkApplyType(relation, party, alliance, apply_type) && target.getTargetCount() < max_count)
                                target.addTargetUnit(scanned_units[i]);
                        }
                    }
                }
                break;

                case PParam3.PParamData_One.SkillEffectApplyScope.SEAS_TargetPosDonut:
                {
                    //eff_03_03
                    float max_range = apply_scope_params[0];
                    float min_range = apply_scope_params[1];

                    List<UnitRef> scanned_units = null;
                    // Point-centred donut: both circles use the raw params with no radius added,
                    // and the outer results go into a separate list.
                    Scanner.circle(casting_info.PinnedPosition, min_range, Config.TargetSearchDist_Y, Singleton<UnitManager>.Instance.getAllUnits(), out scanned_units);
                    for (int i = 0; i < scanned_units.Count; ++i)
                    {
                        if (scanned_units[i].check())
                            exept_unit_handle.Add(scanned_units[i].get().UnitIdx);
                    }

                    List<UnitRef> scanned_units2 = null;
                    Scanner.circle(casting_info.PinnedPosition, max_range, Config.TargetSearchDist_Y, Singleton<UnitManager>.Instance.getAllUnits(), out scanned_units2);

                    for (int i = 0; i < scanned_units2.Count; ++i)
                    {
                        if (exept_unit_handle.Contains(scanned_units2[i].get().getHandle()))
                            continue;

                        var relation = PParam3.PParamData_One.FactionRelationType.FRT_None;
                        var party = PParam3.PParamData_One.FactionRelationType.FRT_None;
                        var alliance = PParam3.PParamData_One.FactionRelationType.FRT_None;

                        Target.checkRelations(caster, scanned_units2[i], ref relation, ref party, ref alliance);
                        
                        if (Target._checkApplyType(relation, party, alliance, apply_type) && target.getTargetCount() < max_count)
                            target.addTargetUnit(scanned_units2[i]);
                    }
                }
                break;
                              
            }

            return target;
        }
        //---------------------------------------------------------------------
        public static void setupRelationData()
        {
            // Clearing first means a second call rebuilds the table instead of colliding with keys
            // left by the first.
            _relaton_table.Clear();

            // Relations are read by reflection. From field index 2 onward, Data_Faction holds one
            // relation value per faction, taken in the order GetFields returns the fields.
            var faction_fields = typeof(PParam3.PParamData_One.Data_Faction).GetFields();
            var faction_table = PParam.Instance.GetAllData_Faction();
            var faction_itr = faction_table.GetEnumerator();
            while (faction_itr.MoveNext())
            {
                PParam3.PParamData_One.Data_Faction faction_data = faction_itr.Current.Value;
                byte faction_1 = (byte)faction_data.FactionGT; // 발생자 Faction
                byte faction_2 = 1; // 상대 Faction
                // Each row reads faction_table.Count consecutive fields starting at index 2,
                // paired with opponent numbers 1, 2, 3 and so on. Example: with three factions,
                // fields 2, 3 and 4 map to opponents 1, 2 and 3.
                int field_idx = 2;
                for (int i = 0; i < faction_table.Count; ++i)
                {
                    // GetValue returns a boxed value that is unboxed as int before the enum cast,
                    // so these fields must unbox to int.
                    var relation_type = (PParam3.PParamData_One.FactionRelationType)(int)faction_fields[field_idx++].GetValue(faction_data);

                    short key = Target.makeRelationKey(faction_1, faction_2);
                    // A repeated key is logged here, and the Add that follows throws, because
                    // Dictionary.Add rejects a key that is already present.
                    if (_relaton_table.ContainsKey(key))
                        Logger.error("Faction Table 초기화 중 중복된 값 들어옴. Key : {0}, Faction : ");

                    _relaton_table.Add(key, relation_type);

                    ++faction_2;
                }
            }
        }
        //---------------------------------------------------------------------
        public static short makeRelationKey(PParam3.PParamData_One.FactionGroupType faction_1, PParam3.PParamData_One.FactionGroupType faction_2)
        {
            // Both group values are cast to byte, so only their low eight bits affect the key.
            return Target.makeRelationKey((byte)faction_1, (byte)faction_2);
        }
        //---------------------------------------------------------------------
        public static short makeRelationKey(byte faction_1, byte faction_2)
        {
            // Puts faction_1 in the high byte and faction_2 in the low byte, so direction matters.
            // Example: (3,5) gives 0x0305 = 773 and (5,3) gives 0x0503 = 1283, which lets the
            // table store a different relation for each direction.
            return (short)(faction_1 << 8 | faction_2);
        }
        //---------------------------------------------------------------------
        public static PParam3.PParamData_One.FactionRelationType checkRelation(HeroRef caster, HeroRef target)
        {
            // A unit compared with itself is FRT_Same before any faction lookup; two distinct
            // units of one faction get whatever the table holds for that pair.
            if (caster.get().UnitIdx == target.get().UnitIdx)
                return PParam3.PParamData_One.FactionRelationType.FRT_Same;

            var faction_1 = caster.get().getFaction();
            var faction_2 = target.get().getFaction();

            short key = Target.makeRelationKey(faction_1, faction_2);
            PParam3.PParamData_One.FactionRelationType relation = PParam3.PParamData_One.FactionRelationType.FRT_None;
            // On a missing key, TryGetValue overwrites relation with the enum's default value; the
            // error is logged and that default is still returned.
            if (_relaton_table.TryGetValue(key, out relation) == false)
                Logger.error("Relation을 체크 할 수 없는 Faction이 있다!! {0}({1}) - {2}({3})", faction_1, caster.get().Name, faction_2, target.get().Name);

            return relation;
        }

        //---------------------------------------------------------------------
        public static PParam3.PParamData_One.FactionRelationType checkRelation(UnitRef caster, UnitRef target)
        {
            // Same logic as the HeroRef overload, for any unit.
            if (caster.get().UnitIdx == target.get().UnitIdx)
                return PParam3.PParamData_One.FactionRelationType.FRT_Same;

            var faction_1 = caster.get().getFaction();
            var faction_2 = target.get().getFaction();

            short key = Target.makeRelationKey(faction_1, faction_2);
            PParam3.PParamData_One.FactionRelationType relation = PParam3.PParamData_One.FactionRelationType.FRT_None;
            if (_relaton_table.TryGetValue(key, out relation) == false)
                Logger.error("Relation을 체크 할 수 없는 Faction이 있다!! {0}({1}) - {2}({3})", faction_1, caster.get().Name, faction_2, target.get().Name);

            return relation;
        }

        //---------------------------------------------------------------------
        public static void checkRelations(UnitRef caster, UnitRef target, ref PParam3.PParamData_One.FactionRelationType relation, ref PParam3.PParamData_One.FactionRelationType party, ref PParam3.PParamData_One.FactionRelationType alliance)
        {
            var faction_1 = caster.get().getFaction();
            var faction_2 = target.get().getFaction();

            // Relation follows the same rule as checkRelation. A missing key leaves relation at
            // the enum default after logging.
            if (caster.get().UnitIdx == target.get().UnitIdx)
            {
                relation = PParam3.PParamData_One.FactionRelationType.FRT_Same;
            }                
            else
            {
                short key = Target.makeRelationKey(faction_1, faction_2);
                if (_relaton_table.TryGetValue(key, out relation) == false)
                    Logger.error("Relation을 체크 할 수 없는 Faction이 있다!! {0}({1}) - {2}({3})", faction_1, caster.get().Name, faction_2, target.get().Name);
            }                

            // Reset before any early return, so callers get FRT_None for party and alliance unless
            // a rule below sets FRT_Same.
            party = PParam3.PParamData_One.FactionRelationType.FRT_None;
            alliance = PParam3.PParamData_One.FactionRelationType.FRT_None;

            bool is_caster_hero = caster.Is<Hero>();
            bool is_target_hero = target.Is<Hero>();

            // 무한의 탑에서는 모든 Hero가 같은 파티다.
            if (SingletonMB<World>.Instance.isMyHero(caster) == false)
            {
                // Applies only when isMyHero(caster) is false; when the caster is the local hero,
                // the checks below decide instead.
                if (is_caster_hero && is_target_hero && SingletonMB<World>.Instance.CurrentInifinityTower())
                {
                    alliance = PParam3.PParamData_One.FactionRelationType.FRT_Same;
                    party = PParam3.PParamData_One.FactionRelationType.FRT_Same;
                    return;
                }
            }

            // Caster와 Target이 Hero가 아닐경우 Party와 Alliance는 FRT_None로 반환된다
            if (is_caster_hero == false || is_target_hero == false)
                return;

            // 둘이 같으면 무조건 FRT_Same
            if (caster.get().UnitIdx == target.get().UnitIdx)
            {
                // Reached only when a hero is compared with itself.
                party = PParam3.PParamData_One.FactionRelationType.FRT_Same;
                alliance = PParam3.PParamData_One.FactionRelationType.FRT_Same;
                return;
            }

            // Both units are heroes at this point, so the casts to HeroRef are for hero-only
            // fields.
            HeroRef caster_hero = caster.asHero();
            HeroRef target_hero = target.asHero();

            // 얼라이언스 동맹 확인 Caster와 Target이 같은 동맹이면 FRT_Same
            if (caster_hero.get().GetAllianceType() == target_hero.get().GetAllianceType())
                alliance = PParam3.PParamData_One.FactionRelationType.FRT_Same;

            // 파티 확인 Caster와 Target이 같은 파티이면 FRT_Same
            if (Singleton<Account>.Instance.PartyDataContainer.IsPartyMember(target_hero.get().HeroIdx))
                party = PParam3.PParamData_One.FactionRelationType.FRT_Same;

            // The party test above looks only at the target's HeroIdx in the account's party data,
            // never at the caster. A sub hero target counts as party whatever that test returned.
            if (target_hero.get().SubHero)
                party = PParam3.PParamData_One.FactionRelationType.FRT_Same;

			// In Dungeon_Elite and Arena, sharing an alliance is enough to count as party, so
			// SEAT_Party effects also reach alliance members there.
			if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.Dungeon_Elite || SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.Arena)
			{
				if (alliance == PParam3.PParamData_One.FactionRelationType.FRT_Same)
				{
					party = PParam3.PParamData_One.FactionRelationType.FRT_Same;
				}
			}
		}
        //---------------------------------------------------------------------
        public static PParam3.PParamData_One.FactionRelationType checkRelationExceptSameUnit(PParam3.PParamData_One.FactionGroupType faction_1, PParam3.PParamData_One.FactionGroupType faction_2)
        {
            // Skips the same-unit shortcut and looks up only the faction pair, so it answers for
            // two factions rather than two units.
            PParam3.PParamData_One.FactionRelationType relation = PParam3.PParamData_One.FactionRelationType.FRT_None;
            short key = Target.makeRelationKey(faction_1, faction_2);
            if (_relaton_table.TryGetValue(key, out relation) == false)
                Logger.error("Relation을 체크 할 수 없는 Faction이 있다!! {0}-{1}", faction_1, faction_2);

            return relation;
        }
        //---------------------------------------------------------------------
        private static bool _checkApplyType(PParam3.PParamData_One.FactionRelationType relation, PParam3.PParamData_One.FactionRelationType party, PParam3.PParamData_One.FactionRelationType alliance, PParam3.PParamData_One.SkillEffectApplyType apply_type)
        {
            // An apply type without a case, or one whose test fails, falls through to false.
            switch (apply_type)
            {
                case PParam3.PParamData_One.SkillEffectApplyType.SEAT_All:
                {
                    return true;
                }
                    
                case PParam3.PParamData_One.SkillEffectApplyType.SEAT_AllExceptCaster:
                {
                    // Rejects every FRT_Same relation, which covers the caster itself and any
                    // faction pair the table marks as same.
                    if (relation != PParam3.PParamData_One.FactionRelationType.FRT_Same)
                        return true;
                }
                break;

                case PParam3.PParamData_One.SkillEffectApplyType.SEAT_Enemy:
                {
                    // FRT_Enemy_Ambient counts as an enemy, so enemy effects also reach those
                    // units.
                    if (relation == PParam3.PParamData_One.FactionRelationType.FRT_Enemy ||
                        relation == PParam3.PParamData_One.FactionRelationType.FRT_Enemy_Ambient)
                        return true;
                }
                break;

                case PParam3.PParamData_One.SkillEffectApplyType.SEAT_EnemyWithCaster:
                {
                    // Adds FRT_Same to the enemy set, so the caster can be caught in its own
                    // effect.
                    if (relation == PParam3.PParamData_One.FactionRelationType.FRT_Enemy ||
                        relation == PParam3.PParamData_One.FactionRelationType.FRT_Same ||
                        relation == PParam3.PParamData_One.FactionRelationType.FRT_Enemy_Ambient)
                        return true;
                }
                break;

                case PParam3.PParamData_One.SkillEffectApplyType.SEAT_Friendly:
                {
                    // Friendly includes FRT_Same, so the caster is affected by its own friendly
                    // effects.
                    if (relation == PParam3.PParamData_One.FactionRelationType.FRT_Friendly ||
                        relation == PParam3.PParamData_One.FactionRelationType.FRT_Same)
                        return true;
                }
                break;


                case PParam3.PParamData_One.SkillEffectApplyType.SEAT_FriendlyExceptCaster:
                {
                    // Only FRT_Friendly passes, which already excludes FRT_Same and so the caster.
                    if (relation == PParam3.PParamData_One.FactionRelationType.FRT_Friendly &&
                        relation != PParam3.PParamData_One.FactionRelationType.FRT_Same)
                        return true;
                }
                break;
                case PParam3.PParamData_One.SkillEffectApplyType.SEAT_Party:
                {
                    // Party and alliance are FRT_None for any non-hero in checkRelations, so
                    // SEAT_Party and SEAT_Alliance never select non-hero units.
                    if(party == PParam3.PParamData_One.FactionRelationType.FRT_Same)
                        return true;
                }
                break;
                case PParam3.PParamData_One.SkillEffectApplyType.SEAT_Alliance:
                {
                    // Alliance is FRT_Same when both heroes report the same alliance type, when
                    // one hero is compared with itself, or through the infinity tower rule.
                    if(alliance == PParam3.PParamData_One.FactionRelationType.FRT_Same)
                        return true;
                }
                break;
            }

            return false;
        }
    }
}
