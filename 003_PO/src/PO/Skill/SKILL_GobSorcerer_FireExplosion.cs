/*
 * Drops one damage projectile from 10 units above the position the pinned target had at the start
 * of the instant phase. startInstant stores that position. Each animation custom point then
 * launches a projectile, using the point's StringParam_1 as the prefab name, and hits are handled
 * by the base collisionProjectile.
 */
using PO.Skill;
using PParam3;
using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_GobSorcerer_FireExplosion : Object
    {
        string _dmgPrefabName = string.Empty;
        Vector3 _startTargetPos = Vector3.zero;

        public SKILL_GobSorcerer_FireExplosion(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }

        public override void startInstant()
        {
            base.startInstant();

            _startTargetPos = _casting_info.PinnedTarget.get().getPosition();
        }

        public override void customPoint(SkillCustomPoint point)
        {
            // Each custom point fires its own projectile, so two points produce two drops on the
            // same spot.
            _dmgPrefabName = point.StringParam_1;

            Vector3 start = _startTargetPos + Vector3.up * 10.0f;
            Vector3 destination = _startTargetPos;

            Singleton<ProjectileLauncher>.Instance.launch(_dmgPrefabName, start, start, Vector3.down, destination, null, null, _caster,
                                                          PParamData_One.FactionRelationType.FRT_Friendly, collisionProjectile, FXHelper.eFxLodLevel.None);
        }
    }
}
