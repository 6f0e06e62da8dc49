 /*
  * Runs a pulling smash. At instant start it computes a pull point 2 units ahead of the caster's
  * center, snapped to the navmesh. During effect calculation it writes that point into every
  * Pulling buff result and collects the units that evaded, so later effects of the same index
  * treat them as protected.
  */
 using UnityEngine;
using System.Collections.Generic;

namespace PO.Skill
{
    public sealed class SKILL_Smash : Object
    {
        #region CONSTRUCTOR
        public SKILL_Smash(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }
        #endregion // CONSTRUCTOR


        #region CONST
        /// <summary>
        /// A mutable field, not a const, despite the region name.
        /// </summary>
        float FORWARD_DIST = 2f;
        #endregion // CONST


        public override void startInstant()
        {
            base.startInstant();

            MoveAgent move_agent = _caster.get().getMoveAgent();
            // Computed once here; _calcEffectResult reads it for the Pulling buffs.
            _target_position = _getPullingPosition();
        }

        public override void finishProc()
        {
            base.finishProc();

            MoveAgent move_agent = _caster.get().getMoveAgent();
        }

		public override void _calcEffectResult( UnitRef caster, int index, CastingInfo casting_info, List< int > exept_unit_handles, out List< SkillEffectResult > effect_result_list )
		{
			effect_result_list = new List< SkillEffectResult >();
			// Returns an empty list when the property has no effects for this ID and index.
			List< EffectPParamData > effects = Property.getEffects( getID(), index );
			if ( effects == null )
				return;

            // Collects the unit indexes of evaded targets and passes them to each following
            // _calcOneEffectResult call; it lasts only for this call.
            List<int> redundant_protection = new List<int>();
            for ( int index_e = 0; index_e < effects.Count; ++index_e )
			{
                EffectPParamData effect = effects[ index_e ];
                // Effects of type SET_None produce no results.
                if (effect.EffectType == PParam3.PParamData_One.SkillEffectType.SET_None)
                    continue;

                List< SkillEffectResult > one_effect_result_list = _calcOneEffectResult( caster, casting_info, exept_unit_handles, redundant_protection, effect );
                for ( int index_result = 0; index_result < one_effect_result_list.Count; ++index_result )
				{
					SkillEffectResult result = one_effect_result_list[ index_result ];

					// Only ActivateBuff results carrying BUFF_Pulling get the pull point as their
					// custom position.
					if ( result.EffectType == PParam3.PParamData_One.SkillEffectType.SET_ActivateBuff
						&& result.BuffData != null
						&& result.BuffData.BuffID == PParam3.PParamData_One._ID_Buff.BUFF_Pulling )
						result.BuffData.CustomPosition = _target_position;

                    // Evasion is recorded only for results whose target reference is still valid.
                    if (Ref.check(result.TargetUnit) && result.IsEvade)
                    {
                        redundant_protection.Add(result.TargetUnit.get().UnitIdx);
                    }
				}

				effect_result_list.AddRange( one_effect_result_list );
			}
		}

        Vector3 _getPullingPosition()
        {
            Vector3 center = _caster.get().getCenter();
            center += _caster.get().getDirection() * FORWARD_DIST;

            // Searches within 10 units for a navmesh point. If none is found, it falls back to the
            // caster's position; for example, a center of (0,1,0) facing +z becomes (0,1,2) if
            // that point lies on the navmesh.
            if (Utility.closestPointOnNavi(center, 10f, ref center) == false)
            {
                center = _caster.get().getPosition();
            }

            return center;
        }
    }
}
