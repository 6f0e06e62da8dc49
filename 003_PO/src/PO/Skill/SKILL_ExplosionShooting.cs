/*
 * Shot that slides the caster backward. Custom point 0 retargets the casting info and starts the
 * slide, point 1 stops it, and point 2 marks the hit spot with a decal for the local hero. An
 * impact FX plays at the pinned position whenever an effect starts. Projectile launch and
 * collision are overridden to do nothing.
 */
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 탄환 폭발 사격 스킬
    /// </summary>
    public sealed class SKILL_ExplosionShooting : Skill.Object
    {
        private bool _moveToBack = false;
        /// <summary>
        /// The slide length comes from CustomParam_1 while the time stays 0.4 s, so a 2-unit slide
        /// runs at 5 units per second.
        /// </summary>
        private float _moveToBackDist = 2f;
        private float _moveToBackTime = 0.4f;
        private string _explosionFXName = string.Empty;
        /// <summary>
        /// Fallback aim point 2 units ahead of the caster at navmesh height, computed when the
        /// instant phase starts.
        /// </summary>
        private Vector3 _target_pos = Vector3.zero;

        public SKILL_ExplosionShooting(UnitRef caster
                                    , CastingInfo casting_info
                                    , Skill.Property skill_property
        )
            : base(caster, casting_info, skill_property)
        {
            PParam3.PParamData_One.Data_Skill skillData = skill_property.getRawSkillData();
            _moveToBackDist = (float)skillData.CustomParam_1 * Constants.DIVIDE_VALUE;
            _explosionFXName = skillData.CustomStringParam_1;
        }

        public override void startInstant()
        {
            base.startInstant();
            _target_pos = _caster.get().getPosition() + _caster.get().getDirection() * 2f;
            _target_pos.y = Utility.getHeightOnNavi(_target_pos.x, _target_pos.z);
        }

        protected override void _updateInstant(float elapsed_time)
        {
            if (_moveToBack == true)
            {
                // Uses the current facing on each tick, so turning during the slide changes its
                // direction.
                Vector3 direction = -_caster.get().getDirection();
                Vector3 target_position = _caster.get().getPosition() + (direction * (elapsed_time / _moveToBackTime) * _moveToBackDist);

                _caster.get().setPosition(target_position);
            }
            base._updateInstant(elapsed_time);
        }

        public override void finishInstant()
        {
            base.finishInstant();
        }

        public override void forceFinish()
        {
            base.forceFinish();
        }

        public override void startEffect(int effect_index, float delay = 0, int split_count = 0, float dispaly_interval = 0)
        {
            base.startEffect(effect_index, delay, split_count, dispaly_interval);
            _StartFX("FX_PC_GS_Skill_02_1_b", _casting_info.PinnedPosition);
        }

        public override void customPoint(SkillCustomPoint point)
        {
            if (point.Index == 0)
            {
                _moveToBack = true;
                // A zero pinned position is read as no position, so the skill aims at the closest
                // enemy with the fallback point. Otherwise it re-pins the current pinned target.
                if (_casting_info.PinnedPosition.sqrMagnitude == 0)
                {
                    _casting_info = CastingInfo.createForceTarget(_caster, _casting_info.ClosestEnemy, _target_pos, _caster.get().getDirection());
                }
                else
                {
                    _casting_info = CastingInfo.createForceTarget(_caster, _casting_info.PinnedTarget);
                }

                // Uses the new casting info, so this FX follows the retarget.
                _StartFX("FX_PC_GS_Skill_02_1_d", _casting_info.PinnedPosition);
            }
            else if (point.Index == 1)
            {
                _moveToBack = false;
            }
            else if(point.Index == 2)
            {
                // The decal is only for the local player's hero, and only if the manager returns
                // one.
                if (World.Instance.isMyHero(_caster))
                {
                    Decal decal = DecalManager.Instance.Create("FX_DC_ExplosionShooting");
                    if (decal != null)
                    {
                        Vector3 pos = Vector3.zero;
                        // Prefers the live target position over the pinned position.
                        if (Ref.check(_casting_info.PinnedTarget))
                        {
                            pos = _casting_info.PinnedTarget.get().getPosition();
                        }
                        else
                        {
                            pos = _casting_info.PinnedPosition;
                        }
                        decal.SetPosition(pos);
                    }
                }
            }
        }

        /// <summary>
        /// Empty override, so the base projectile launch never runs for this skill.
        /// </summary>
        public override void launchProjectile(LaunchProjectileForSkill launch_data)
        {
        }

        /// <summary>
        /// Always reports no hit; no projectile collision handling happens here.
        /// </summary>
        public override bool collisionProjectile(CollisionData collision_data)
        {
            return false;
        }
    }
}
