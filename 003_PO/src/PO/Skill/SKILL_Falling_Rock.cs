/*
 * On each custom point, drops a strike at a point AttackMaxDist ahead of the caster, snapped to
 * navmesh height, or on the closest enemy when one is valid. It starts the FX named by the point
 * and applies effect 0 there, with the caster excluded.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 파멸, 암석 폭격 스킬
    /// </summary>
    public sealed class SKILL_Falling_Rock : Skill.Object
    {
        public SKILL_Falling_Rock(UnitRef caster, CastingInfo casting_info, Skill.Property skill_property) 
            : base(caster, casting_info, skill_property) 
        {
        }

        public override void customPoint(SkillCustomPoint point)
        {
            var skillData = this.Property.getRawSkillData();
            _target_position = _caster.get().getPosition() + _caster.get().getDirection() * skillData.AttackMaxDist * Constants.DIVIDE_VALUE;

            Vector3 outPos = Vector3.zero;
            if (Utility.closestPointOnNavi(_target_position, 10f, ref outPos))
            {
                _target_position.y = outPos.y;
            }
            
            // A valid enemy replaces the computed point entirely, including its height.
            if(Ref.check(_casting_info.ClosestEnemy))
            {
                _target_position = _casting_info.ClosestEnemy.get().getPosition();
            }

            _StartFX(point.StringParam_1, _target_position);

            // 스킬 이펙트
            CastingInfo skill_casting_info = CastingInfo.createForceTarget(this._caster, null, _target_position, _caster.get().getDirection());
            List<int> exceptHandleList = new List<int>();
            exceptHandleList.Add(_caster.get().getHandle());
            startEffect(0, skill_casting_info, exceptHandleList);
        }
    }
}
