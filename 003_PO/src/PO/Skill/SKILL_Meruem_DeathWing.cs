/*
 * Fires rings of projectiles outward from a monster and applies a skill effect where they strike,
 * repeating for a number of volleys read from AI variables. startInstant reads the volley count,
 * the projectiles per volley and the spawn offset. Each launchProjectile call spreads the
 * projectiles evenly around the caster's target direction and counts one volley.
 * collisionProjectile applies the effect at the contact point at most once per unit per volley,
 * tracked by _damagedUnit, which each volley clears. isFinished keeps the skill open until enough
 * volleys have been counted.
 */
using PParam3;
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill {
    /// <summary>
    /// 메루엠의 스킬 '사신의 날개' 클래스
    /// </summary>
    public sealed class SKILL_Meruem_DeathWing : Object {
        /// 최대 스킬 사용 횟수
        private int _skillMaxCount;
        /// 현재 스킬 사용 횟수
        private int _currentSkillCount;
        /// 투사체가 날라가는 양
        private float _projectileCount;
        /// 투사체가 날라가는 높이
        private float _offset;

        /// 데미지 입힌 유닛들
        private List<UnitRef> _damagedUnit = new List<UnitRef>();

        // <summary>
        // 스킬 초기화 함수
        // </summary>
        public SKILL_Meruem_DeathWing(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property) {
        }

        // <summary>
        // 스킬 시작시 초기화 함수
        // </summary>
        public override void startInstant() {
            base.startInstant();

            Monster caster = _caster.asMonster().get();

            // AI 변수값 가져오기
            caster.getAI().getVariable("DeathWingSkillUseCount").getValue(out _skillMaxCount);
            caster.getAI().getVariable("DeathWingProjectileCount").getValue(out _projectileCount);
            caster.getAI().getVariable("DeathWingOffset").getValue(out _offset);
        }

        /// 투사체 발사
        public override void launchProjectile(LaunchProjectileForSkill launch_data) {
            // Cleared per volley, so a unit struck in one volley can be struck again by the next.
            _damagedUnit.Clear();
            // With no valid pinned target nothing is fired and the volley is not counted.
            if (!Ref.check(_casting_info.PinnedTarget)) {
                return;
            }

            // 투사체 발사
            for (int i = 0; i < _projectileCount; i++) {
                // Projectile i turns the target direction by 360 / count * i degrees about the
                // vertical axis; with 8 projectiles they sit 45 degrees apart.
                Vector3 dirByDegree = Quaternion.Euler(0, (360f / _projectileCount) * i, 0) * _caster.get().getTargetDirection();

                // Each projectile starts _offset units out from the caster's center along its own
                // direction.
                Projectile tmpProjectile = Singleton<ProjectileLauncher>.Instance.launch(launch_data.PrefabName //Prefab Name
                    , _caster.get().getCenter() + dirByDegree * _offset     // Start Position
                    , _caster.get().getCenter()                                     // Launcher Position (For Billboard and additional effect)
                    , dirByDegree                                                   // Direction
                    , Vector3.zero                                                      // Target Position
                    , null                                                                  // Target Transform
                    , null                                                                  // Target Unit
                    , _caster                                                               // Launcher
                    , PParamData_One.FactionRelationType.FRT_Friendly                    // Target Type
                    , collisionProjectile                                                   // Collision Callback
                    , FXHelper.eFxLodLevel.None                                        // LOD Level
                );

                if (tmpProjectile != null) {
                    tmpProjectile.EffectIndex = 0;
                }
            }

            _currentSkillCount++;
        }

        /// <summary>
        /// 투사체 피격관련 함수
        /// </summary>
        public override bool collisionProjectile(CollisionData collision_data) {
            bool hit = true;
            // For a penetrating projectile, a unit already on its own damaged list is ignored, and
            // any other unit hit makes the return value false.
            if (Ref.check(collision_data.Unit) && collision_data.ThisProjectile.IsPenetration) {
                if (collision_data.ThisProjectile.isDamagedUnit(collision_data.Unit.get().getHandle())) {
                    return false;
                }

                hit = false;
            }

            // The effect runs only the first time a unit is hit in this volley, even if several
            // projectiles reach it.
            if (Ref.check(collision_data.Unit) && _damagedUnit.Exists(x=>x.Equals(collision_data.Unit))==false) {
                _damagedUnit.Add(collision_data.Unit);

                _target_position = collision_data.ThisProjectile.getPosition();

                collision_data.ThisProjectile.playEndFX(collision_data.ContactPoint);

                // The effect is centered on the contact point and is given the handles this
                // projectile has already damaged.
                CastingInfo casting_info = CastingInfo.create(_caster, _casting_info.PinnedTarget, collision_data.ContactPoint, Config.TargetSearchDist, Config.TargetSearchDist_Y);
                startEffect(collision_data.ThisProjectile.EffectIndex, casting_info, collision_data.ThisProjectile.getDamagedUnitHandle(), 0.0f, 0, 0.0f);
            }

            if (!Ref.check(collision_data.Unit)) {
                hit = true;
            }

            // Recording the unit here makes later collisions of this penetrating projectile with
            // the same unit return false at the check above.
            if (Ref.check(collision_data.Unit) && collision_data.ThisProjectile.IsPenetration) {
                collision_data.ThisProjectile.addDamagedUnitHandle(collision_data.Unit.get().getHandle());
            }

            return hit;
        }

        /// <summary>
        /// 다 됐는지 확인하는 함수
        /// </summary>
        public override bool isFinished() {
            // Returns false while one more than the volley count is below the maximum: with a
            // maximum of 3, counts 0 and 1 keep the skill running, and from count 2 on the base
            // check decides.
            if (_currentSkillCount + 1 < _skillMaxCount) {
                return false;
            }

            return base.isFinished();
        }
    }
}
