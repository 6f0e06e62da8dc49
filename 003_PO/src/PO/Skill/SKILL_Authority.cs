/*
 * Picks an aim point when an effect starts: the closest enemy's position, or else a point FX_DIST
 * ahead of the caster, snapped down to the nav mesh and pulled back to any wall hit along the way.
 * An effect is placed there, and then the base effect logic runs. When results are calculated,
 * each effect entry is evaluated in turn, and targets that evaded are gathered and handed to later
 * entries. Every Pulling buff result receives the aim point, the target's distance to it, and a
 * fixed 0.5. _target_position links the two steps, so it must be set by startEffect before the
 * results are calculated.
 */
using System.Collections.Generic;
using UnityEngine;
using PParam3;

namespace PO.Skill
{
    public sealed class SKILL_Authority : Object
    {
        /// <summary>
        /// Distance ahead used for the fallback aim point; also the maximum length of the wall ray.
        /// </summary>
        private const float FX_DIST = 5.0f;

        public SKILL_Authority(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property) { }

        public override void startInstant()
        {
            base.startInstant();

            if (Ref.check(_caster))
            {
                MoveAgent move_agent = _caster.get().getMoveAgent();
            }
        }

        public override void finishProc()
        {
            base.finishProc();

            if (Ref.check(_caster))
            {
                MoveAgent move_agent = _caster.get().getMoveAgent();
            }
        }

        public override bool startEffect(int index, CastingInfo casting_info, List<int> exept_unit_handle
                                         , float delay = 0.0f, int multiple_hit_count = 0, float multiple_hit_interval = 0.0f)
        {
            if (Ref.check(_caster) == false) { return false; }

            // A valid closest enemy takes priority over the computed point.
            if (Ref.check(_casting_info.ClosestEnemy) == true)
            {
                _target_position = _casting_info.ClosestEnemy.get().getPosition();
            }
            else
            {
                // Example: a caster at (0,0,0) facing (0,0,1) gives an estimate of (0,0,5).
                Vector3 estimated_position  = _caster.get().getPosition() + FX_DIST * _caster.get().getDirection();
                // The ray starts 100 units above the estimate and points down, so it finds the nav
                // mesh surface beneath it; on no hit, the unsnapped estimate is kept.
                NavMeshHitResult hit_result = Utility.raycastToNavMesh(estimated_position + Vector3.up * 100.0f, Vector3.down, float.MaxValue);
                if (hit_result != null)
                {
                    estimated_position = hit_result.position;
                }

                // The ray runs from 1 unit above the caster toward the estimate, capped at
                // FX_DIST; a hit after 3 units moves the point to about 3 units ahead.
                NavMeshHitResult wall_hit_result = Utility.raycastToNavMesh(_caster.get().getPosition() + Vector3.up, (estimated_position - _caster.get().getPosition()).normalized, FX_DIST);
                if (wall_hit_result != null)
                {
                    estimated_position = wall_hit_result.position;
                }

                _target_position = estimated_position;
            }
            // A missing effect only skips placement; the base startEffect still runs.
            var fx = _GetFX("FX_PC_Mg_Skill_04", false);
            if (fx != null) 
            {
                fx.setPosition(_target_position);
            }
            return base.startEffect(index, casting_info, exept_unit_handle, delay, multiple_hit_count, multiple_hit_interval);
        }

        public override void _calcEffectResult(UnitRef caster, int index, CastingInfo casting_info, List<int> exept_unit_handles, out List<SkillEffectResult> effect_result_list)
        {
            // Created before any early return, so the out list is never null.
            effect_result_list = new List<SkillEffectResult>();

            List<EffectPParamData> effect_data_list = Property.getEffects(getID(), index);
            if (effect_data_list == null) { return; }

            // UnitIdx values of targets that evaded earlier entries, passed into each later
            // _calcOneEffectResult call.
            List<int> evade_image_list = new List<int>();
            for (int i = 0; i < effect_data_list.Count; ++i)
            {
                var effect_data = effect_data_list[i];
                if (effect_data.EffectType == (int)PParamData_One.SkillEffectType.SET_None)
                { 
                    //- 잠시 None 타입은 처리하지 않자...
                    continue;
                }

                List<SkillEffectResult> result_list = _calcOneEffectResult(caster, casting_info, exept_unit_handles, evade_image_list, effect_data);
                for(int k = 0; k < result_list.Count; ++k)
                {
                    SkillEffectResult data = result_list[k];
                    if (Ref.check(data.TargetUnit))
                    {
                        if (Ref.check(data.TargetUnit) && data.IsEvade)
                        { 
                            evade_image_list.Add(data.TargetUnit.get().UnitIdx);
                        }
                        // For a Pulling buff: CustomPosition is the aim point, Custom_1 is the
                        // target's distance to it (e.g. 4 units away gives 4), and Custom_2 is
                        // fixed at 0.5.
                        if (data.EffectType == PParamData_One.SkillEffectType.SET_ActivateBuff && data.BuffData != null && data.BuffData.BuffID == PParamData_One._ID_Buff.BUFF_Pulling)
                        {
                            data.BuffData.CustomPosition  = _target_position;
                            data.BuffData.Custom_1 = ( data.TargetUnit.get().getPosition() - data.BuffData.CustomPosition).magnitude;
                            data.BuffData.Custom_2 = 0.5f;

                        }
                    }
                }
                // Every result is kept, including those whose target failed the check above.
                effect_result_list.AddRange(result_list);
            }
        }
    }
}
