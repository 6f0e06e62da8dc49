/*
 * Removes the owner from searching while the feature is enabled and puts it back on disable, both
 * keyed by the owning buff's ID so the matching call undoes the same entry.
 */
using UnityEngine;
using PParam3;
using Shared;
using System.Collections.Generic;
using PO.Skill;

namespace PO
{
	namespace Buff
	{
		namespace Feature
		{
			public sealed class ExcludedSearching : Base
			{
				private string _key = string.Empty;

				public ExcludedSearching(PParamData_One._ID_Buff owner_buff_id, float duration,
					UnitRef owner, UnitRef caster, PO.Skill.Object.EffectProcessType effect_process_type)
					: base(PParamData_One.BuffFeature.BF_ExcludedSearching, owner_buff_id, duration, owner, caster, effect_process_type)
				{
				}

				public override void update( float elapsed_time )
				{
				}

				public override void enable()
				{
					_key = _owner_buff_id.ToString();
					// Passes the flag the base computed from the excluded-searching table.
					_owner.get().excludeSearching( _owner_buff_id, _removeTargeting );
				}

				public override void enable( Vector3 position, List<float> values )
				{
					// Position and values are ignored; both enable paths do the same.
					enable();
				}

				public override void disable()
				{
					_owner.get().includeSearching( _owner_buff_id );
				}

				public override void message( Message msg, params object[] values )
				{
				}
			}
		}
	}
}
