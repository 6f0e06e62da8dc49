 /*
  * Launches projectiles at the closest enemy recorded in casting info, or at a point 1000 units
  * ahead when there is none. The instant phase ends once the current animation finishes.
  */
 using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_Sacred : Object
    {
        #region CONSTRUCTOR
        public SKILL_Sacred(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }
        #endregion // CONSTRUCTOR


        public override void launchProjectile(LaunchProjectileForSkill launch_data)
        {
            if (launch_data == null)
                return;
            if (string.IsNullOrEmpty(launch_data.PrefabName))
                return;

            // Start Pos 
            Vector3 start_pos = _getProjectileStartPos(launch_data.BoneName, launch_data.Offset);

            // Dir
            Vector3 dir = _caster.get().getDirection();

            // Target Pos
            Vector3 end_pos = start_pos + dir * 1000f;

            GameObject target_dummy = null;
            UnitRef target = null;
            // With a valid enemy, the end point becomes the enemy's position and the direction
            // aims fully at it, including height.
            if (Ref.check(_casting_info.ClosestEnemy))
            {
                // Units flagged IsInAndromeda are aimed at by their root object; others by their
                // damage dummy bone.
                if (_casting_info.ClosestEnemy.get().IsInAndromeda)
                {
                    target_dummy = _casting_info.ClosestEnemy.get().getRootGameObject();
                }
                else
                {
                    target_dummy = _casting_info.ClosestEnemy.get().getDummy(DummyBone.DummyBoneType.Damage);
                }
                target = _casting_info.ClosestEnemy;
                end_pos = _casting_info.ClosestEnemy.get().getPosition();
                // The direction is measured from the caster's position, not from start_pos.
                dir = end_pos - _caster.get().getPosition();
                dir.Normalize();
            }

            // Launch
            Projectile projectile = Singleton<ProjectileLauncher>.Instance.launch(
                                            launch_data.PrefabName
                                            , _caster.get().getDummyPosition(DummyBone.DummyBoneType.Center)
                                            , start_pos
                                            , dir
                                            , end_pos
                                            , target_dummy
                                            , target
                                            , _caster
                                            , PParam3.PParamData_One.FactionRelationType.FRT_Friendly
                                            , collisionProjectile
                                            );

            // The effect index is copied only when the launcher returns a projectile.
            if (projectile != null)
                projectile.EffectIndex = launch_data.EffectIndex;
        }

        /// <summary>
        /// base._updateInstant is not called; only the animation's end closes the phase.
        /// </summary>
        protected override void _updateInstant(float elapsed_time)
        {
            if (_state == State.Instant_Start && _caster.get().isAnimationFinished(_cur_ani_name))
            {
                finishInstant();
            }
        }
    }
}
