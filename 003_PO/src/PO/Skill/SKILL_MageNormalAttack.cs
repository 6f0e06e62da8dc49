 /*
  * Runs a normal attack that plays the next animation in the property's sequence at the caster's
  * attack speed; if that entry has no animation, it starts effect 0 at once. The instant phase
  * ends when the animation finishes, which enables the next skill. Projectiles fly along the
  * caster's facing and tilt toward the height of the closest enemy in casting info. Each carries
  * the launch data's effect index, so hits are resolved through collisionProjectile. The two
  * sealed subclasses add nothing.
  */
 using UnityEngine;

namespace PO.Skill
{
    public class SKILL_MageNormalAttack : Object
    {
        #region CONSTRUCTOR
        public SKILL_MageNormalAttack(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }
        #endregion // CONSTRUCTOR


        #region INTERFACE
        public override void startInstant()
        {
            // base.startInstant is not called; this method sets the state itself and picks the
            // animation.
            _state = State.Instant_Start;
            int sequential_ani_idx = Property.getSequentialAniIndex();
            AniData ani_data = Property.getAniData(sequential_ani_idx);
            string ani_name = ani_data.AniName;
            if (string.IsNullOrEmpty(ani_name) == false)
            {
                float attack_speed = _caster.get().getAttackSpeed();
                // The returned name is stored so _updateInstant can tell when this animation has
                // finished.
                _cur_ani_name = _playAni(sequential_ani_idx, ani_name, false, attack_speed);
            }
            else
            {
                // With no animation name, _cur_ani_name is not set here and effect 0 starts
                // immediately.
                startEffect(0, 0f, 0, 0f);
            }
        }

        public override void finishInstant()
        {
            _state = State.Instant_End;
            // Does not call base.finishInstant; ending the phase only changes the state and allows
            // the next skill.
            enableNextSkill();
        }

        public override void launchProjectile(LaunchProjectileForSkill launch_data)
        {
            if (launch_data == null)
                return;
            if (_caster == null)
                return;
            if (string.IsNullOrEmpty(launch_data.PrefabName))
                return;

            // Start Pos 
            Vector3 start_pos = _getProjectileStartPos(launch_data.BoneName, launch_data.Offset);

            // Dir
            Vector3 dir = _caster.get().getDirection();

            // Target Pos
            Vector3 end_pos = start_pos + dir * 1000f;

            // Without casting info or a valid closest enemy, the target stays null and the
            // projectile aims at the point 1000 units ahead.
            GameObject target_dummy = null;
            UnitRef target = null;
            if (_casting_info != null)
            {
                target = _casting_info.ClosestEnemy;
                if (Ref.check(target))
                {
                    // For a unit flagged IsInAndromeda, the projectile aims at its root object;
                    // otherwise it aims at its damage dummy bone.
                    if (target.get().IsInAndromeda)
                    {
                        target_dummy = target.get().getRootGameObject();
                    }
                    else
                    {
                        target_dummy = target.get().getDummy(DummyBone.DummyBoneType.Damage);
                    }

                    if (target_dummy != null)
                    {
                        // Only the height is taken from the target. The recomputed direction keeps
                        // the caster's facing horizontally and tilts it toward the target's
                        // height, while the target and its dummy are still passed to the launcher.
                        end_pos.y = target_dummy.transform.position.y;
                    }

                    dir = end_pos - _caster.get().getPosition();
                    dir.Normalize();
                }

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

            // The launcher's result is null-checked before the effect index is copied onto the
            // projectile.
            if (projectile != null)
                projectile.EffectIndex = launch_data.EffectIndex;
        }

        /// <summary>
        /// base._updateInstant is not called; the phase ends only when the stored animation
        /// finishes.
        /// </summary>
        protected override void _updateInstant(float elapsed_time)
        {
            if (_state == State.Instant_Start && _caster.get().isAnimationFinished(_cur_ani_name))
            {
                finishInstant();
            }
        }
        #endregion // INTERFACE
    }

    /// <summary>
    /// Identical to the base attack; only the type differs.
    /// </summary>
    public sealed class SKILL_MageNormalAttack_1 : SKILL_MageNormalAttack
    {
        #region CONSTRUCTOR
        public SKILL_MageNormalAttack_1(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }
        #endregion // CONSTRUCTOR
    }

    /// <summary>
    /// Also identical to the base attack apart from its type.
    /// </summary>
    public sealed class SKILL_MageNormalAttack_2 : SKILL_MageNormalAttack
    {
        #region CONSTRUCTOR
        public SKILL_MageNormalAttack_2(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }
        #endregion // Constructor
    }
}
