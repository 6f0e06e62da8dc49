/*
 * Fires one Cerberus projectile at the pinned target and, where it lands, applies the skill effect
 * and leaves a circle fire field. startInstant reads the duration, radius and launch offsets from
 * the monster's AI variables and keeps the caster turning toward the target until launch.
 * launchProjectile fires from an offset point ahead of and above the caster, and
 * collisionProjectile acts on the first contact only, then finishes the instant.
 */
using PO;
using PO.AI;
using PO.Logic;
using PO.Skill;
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_Cerberus_HellFire : Object
    {
        float _fxDuration;
        float _collisionRadius;
        const string FX_name = "FX_Mon_Cerberus_HellFire_Field";
        float _launchOffsetZ;
        float _launchOffsetY;
        bool _onceCheck = false;    //한발에 두번 맞는 일이 있어서, projectile 을 한번만 체크하도록 하는 flag

        public SKILL_Cerberus_HellFire(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {

        }

        public override void startInstant()
        {
            base.startInstant();

            Monster tempMonster = _caster.asMonster().get();
            tempMonster.getAI().getVariable("HellFireDuration").getValue(out _fxDuration);
            tempMonster.getAI().getVariable("HellFireRadius").getValue(out _collisionRadius);
            tempMonster.getAI().getVariable("HellFireLaunchOffsetZ").getValue(out _launchOffsetZ);
            tempMonster.getAI().getVariable("HellFireLaunchOffsetY").getValue(out _launchOffsetY);

            // The caster tracks the target until launchProjectile clears this, so the aim is fixed
            // at the moment of firing.
            Property.AlwaysRotateToTarget = true;
            // Reset on each cast so that every new projectile gets its one collision.
            _onceCheck = false;
        }

        public override void launchProjectile(LaunchProjectileForSkill launch_data)
        {
            Property.AlwaysRotateToTarget = false;

            UnitRef target_ref = _casting_info.PinnedTarget;
            // Without a valid pinned target, nothing is fired.
            if (!target_ref.check())
                return;

            // Example: with offset Z 2 and offset Y 3, a caster at the origin facing +Z launches
            // from (0,3,2).
            Vector3 currPosition = _caster.get().getPosition() + _caster.get().getDirection() * _launchOffsetZ + Vector3.up * _launchOffsetY;
            Vector3 targetPosition = target_ref.get().getPosition();
            Vector3 dir = (targetPosition - currPosition).normalized;

            Singleton<ProjectileLauncher>.Instance.launch(
                "PJT_Mon_Cerberus_HellFire",
                currPosition,
                currPosition,
                dir,
                targetPosition,
                null, null,
                _caster,
                PParam3.PParamData_One.FactionRelationType.FRT_Friendly,
                collisionProjectile, FXHelper.eFxLodLevel.None);
        }

        /// <summary>
        /// Returns true on every call; only the first call does any work.
        /// </summary>
        public override bool collisionProjectile(CollisionData collision_data)
        {
            if (_onceCheck == true)
                return true;

            _onceCheck = true;

            // 발사체는 여기서 폭발시킨다
            collision_data.ThisProjectile.playEndFX(collision_data.ContactPoint);

            Vector3 startPos = collision_data.ContactPoint;

            // If no unit was hit, the contact point is scanned over the field radius and the
            // effect applies only when a target is found. A direct unit hit applies the effect at
            // once and centres the field on that unit instead.
            if(!collision_data.Unit.check())
            {
                List<UnitRef> TargetList = null;
                List<UnitRef> TargetUnitList = new List<UnitRef>();
                UnitRef pinnedTarget = _casting_info.PinnedTarget;
                if (pinnedTarget.check())
                    TargetUnitList.Add(pinnedTarget);

                Scanner.circle(collision_data.ContactPoint, _collisionRadius, (Config.TargetSearchDist_Y), TargetUnitList, out TargetList);
                if (TargetList.Count > 0)
                {
                    startEffect(0, 0.0f, 0, 0.0f);
                }
            }
            else
            {
                startPos = collision_data.Unit.get().getPosition();
                startEffect(0, 0.0f, 0, 0.0f);
            }

            // The circle field is registered with the caster's fire field skill when the caster
            // has one; otherwise no field is left.
            SKILL_Cerberus_FireField ff = _caster.get().GetSkillList().Find(x => x.getID() == PParam3.PParamData_One._ID_Skill.SKILL_Cerberus_FireField) as SKILL_Cerberus_FireField;
            if (ff != null)
            {
                ff.CreateCircleField(startPos, _collisionRadius, _fxDuration, FX_name);
            }

            // The instant finishes whether or not anything was hit.
            finishInstant();
            return true;
        }

        public override void finishProc()
        {
            base.finishProc();
            _caster.asMonster().get().getAI().currentState().message(new Message_ClearReserveSkill());
        }
    }

}
