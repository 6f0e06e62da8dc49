/*
 * At a custom point, aims at a spot AttackMaxDist scaled by Constants.DIVIDE_VALUE ahead of the
 * caster, with its height matched to the nearest navigation point within 10 units. A valid closest
 * enemy replaces that spot. It starts the effect named by StringParam_1 there, then fires effects
 * 0 and 1 at once using a forced-target casting info that excludes the caster.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill
{
	public sealed class SKILL_Blizzard : Object
	{
        public SKILL_Blizzard(UnitRef caster, CastingInfo casting_info, Property skill_property)
			: base(caster, casting_info, skill_property) { }

        public override void customPoint(SkillCustomPoint point)
		{
            var data = Property.getRawSkillData();

            _target_position = _caster.get().getPosition() + _caster.get().getDirection() * data.AttackMaxDist * Constants.DIVIDE_VALUE;

            Vector3 nav_world_projected = Vector3.zero;
            // Only y is taken from the projected point, so x and z stay on the straight line
            // ahead; if no point is found, the raw height is kept.
            if (Utility.closestPointOnNavi(_target_position, 10.0f, ref nav_world_projected ) )
            {
                _target_position.y = nav_world_projected.y;		// 원래 y값 맞추기
            }
            // The enemy position replaces the whole point, height included.
            if (Ref.check(_casting_info.ClosestEnemy) == true)
            {
                _target_position = _casting_info.ClosestEnemy.get().getPosition();
            }
			_StartFX(point.StringParam_1, _target_position, false);

			CastingInfo forcetargetCinfo = CastingInfo.createForceTarget(_caster, null, _target_position, _caster.get().getDirection());
            // The caster's own handle is ignored so its effects cannot hit it.
            List<int> ignoreList = new List<int>(); ignoreList.Add(_caster.get().getHandle());

            // Both indices share the same casting info and ignore list and run with no delay.
            startEffect(0, forcetargetCinfo, ignoreList, 0.0f);
            startEffect(1, forcetargetCinfo, ignoreList, 0.0f);
        }
    }
}
