/*
 * Runs a timed area skill around the position the pinned target had when the instant phase began.
 * startInstant reads the duration and damage interval from the raw skill data and the radius from
 * the first effect. customPoint collects three prefab names from custom points with index 0, 1 and
 * 2, and _isStart turns on only once all three are set. Each update then advances the duration
 * timer and calls _Update_CreateProjectile, which drops damage projectiles onto the centre and two
 * kinds of effect projectiles from random points over the circle, each on its own countdown. Hits
 * from damage projectiles come back through collisionProjectile, which starts effect 1 only if the
 * pinned target is still inside the radius.
 */
using PO;
using PO.AI;
using PO.Skill;
using PParam3;
using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_GobMedic_Blizzard : Object
    {
        /// <summary>
        /// Seconds between damage projectiles. startInstant sets it from CustomParam_2 divided by
        /// 10000, so a stored 5000 gives 0.5 s.
        /// </summary>
        float _dmgIntervalTime = 0.0f; 
        float _durationTime = 0.0f;
        float _skillRadius = 0.0f;
        string _dmgPrefabName = string.Empty;

        float _fxIntervalTime_1 = 0.0f;
        float _fxIntervalTime_2 = 0.0f;
        string _fxPrefabName_1 = string.Empty;
        string _fxPrefabName_2 = string.Empty;

        /// <summary>
        /// Counts up from zero, and the skill ends once it reaches _durationTime.
        /// </summary>
        float _duration_timer = 0.0f;
        /// <summary>
        /// The countdown timers start at zero, so the first active update fires a damage projectile
        /// and both effect volleys at once.
        /// </summary>
        float _dmgInterval_timer = 0.0f;

        float _fxInterval_timer_1 = 0.0f;
        float _fxInterval_timer_2 = 0.0f;

        int _fxStackCount_1 = 1; //한번에 만들어지는 FX 개수
        int _fxStackCount_2 = 1; //한번에 만들어지는 FX 개수

        bool _isStart = false;
        /// <summary>
        /// Captured once in startInstant, so every projectile aims at this fixed point even if the
        /// target moves.
        /// </summary>
        Vector3 _startTargetPos = Vector3.zero;

        public SKILL_GobMedic_Blizzard(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property)
        {
        }
        public override void startInstant()
        {
            base.startInstant();

            // 커스텀데이터 & 이펙트데이터
            PParamData_One.Data_Skill rawSkillData = Property.getRawSkillData();
            // Custom params are stored scaled by 10000, so a stored 30000 becomes 3.0 seconds.
            _durationTime = (float)rawSkillData.CustomParam_1 / 10000.0f;
            _dmgIntervalTime = (float)rawSkillData.CustomParam_2 / 10000.0f;

            EffectPParamData effect_data = Property.getEffects(0)[0];
            _skillRadius = effect_data.ApplyScopeParams[0];

            // The pinned target must be set at this point, since its position is read directly.
            _startTargetPos = _casting_info.PinnedTarget.get().getPosition();
        }
        protected override void _updateInstant(float elapsed_time)
        {
            if (!_caster.check()) return;

            // Until customPoint has collected all three prefab names, nothing is launched and the
            // duration timer does not advance.
            if (_isStart)
            {
                _duration_timer += elapsed_time;
                if(_duration_timer < _durationTime)
                {
                    _Update_CreateProjectile(elapsed_time);
                }
                else
                {
                    // Cleared before finishInstant so that later updates launch nothing more.
                    _isStart = false;
                    finishInstant();
                }                
            }

            // This check runs whether or not the skill is active, so the caster returns to Idle
            // when the cast animation ends while projectiles keep falling.
            if (_caster.get().isAnimationFinished())
                _caster.get().setState(UnitState.Type.Idle);
        }
        public override bool collisionProjectile(CollisionData collision_data)
        {
            bool result = base.collisionProjectile(collision_data);
            if (result)
            {
                if (_casting_info.PinnedTarget.check())
                {
                    Unit target = _casting_info.PinnedTarget.get();

                    if (target != null && target.isCorpse() == false)
                    { 
                        // Comparing the squared distance with the squared radius avoids a square
                        // root. With radius 4, a target 3 units away gives 9 <= 16 and gets effect
                        // 1.
                        float distance = Vector3.SqrMagnitude(target.getPosition() - _startTargetPos);
                        if (distance <= _skillRadius * _skillRadius)
                        {
                            startEffect(1);
                        }
                    } 
                }
            }

            return result;
        }
        public override void customPoint(SkillCustomPoint point)
        {
            // Index 0 supplies the damage prefab. Indexes 1 and 2 each supply an effect prefab and
            // its spawn interval in seconds.
            if(point.Index == 0)
            {
                _dmgPrefabName = point.StringParam_1;
            }
            else if (point.Index == 1)
            {
                _fxIntervalTime_1 = point.Param_1;
                _fxPrefabName_1 = point.StringParam_1;
            }
            else if (point.Index == 2)
            {
                _fxIntervalTime_2 = point.Param_1;
                _fxPrefabName_2 = point.StringParam_1;
            }

            // The order of the points does not matter, because the skill starts on whichever call
            // completes the set.
            if (!string.IsNullOrEmpty(_dmgPrefabName) && 
                !string.IsNullOrEmpty(_fxPrefabName_1) && 
                !string.IsNullOrEmpty(_fxPrefabName_2))
                _isStart = true;
        }
        void _Update_CreateProjectile(float elapsed_time)
        {
            _dmgInterval_timer -= elapsed_time;

            if (_dmgInterval_timer <= 0.0f)
            {
                // The timer is reset to the full interval instead of having the interval added, so
                // any overshoot past zero is dropped.
                _dmgInterval_timer = _dmgIntervalTime;

                // The projectile starts 10 units above the fixed centre and flies straight down
                // onto it, with collisionProjectile as the hit callback.
                Vector3 start = _startTargetPos + Vector3.up * 10.0f;
                Vector3 destination = _startTargetPos;

                Singleton<ProjectileLauncher>.Instance.launch(_dmgPrefabName, start, start, Vector3.down, destination, null, null, _caster,
                                                              PParamData_One.FactionRelationType.FRT_Friendly, collisionProjectile, FXHelper.eFxLodLevel.None);
            }

            _fxInterval_timer_1 -= elapsed_time;

            if (_fxInterval_timer_1 <= 0.0f)
            {
                _fxInterval_timer_1 = _fxIntervalTime_1;

                // Each volley launches _fxStackCount_1 projectiles, each from its own random point
                // over the circle.
                for (int i = 0; i < _fxStackCount_1; i++)
                {
                    Vector3 start = _GetRandomCircle(_startTargetPos, 10.0f, _skillRadius);
                    // Aimed 10 units below the centre so the projectile falls through the ground
                    // plane. Its lifetime is then capped at 2 seconds.
                    Vector3 destination = _startTargetPos + Vector3.down * 10.0f;

                    Projectile p = Singleton<ProjectileLauncher>.Instance.launch(_fxPrefabName_1, start, start, Vector3.down, destination, null, null, _caster,
                                                              PParamData_One.FactionRelationType.FRT_Friendly, null, FXHelper.eFxLodLevel.None);

                    // launch can return null, so the lifetime cap is applied only to a projectile
                    // that was created.
                    if (p != null)
                        p.MAX_LIFE_TIME = 2.0f;
                }
            }

            _fxInterval_timer_2 -= elapsed_time;

            if (_fxInterval_timer_2 <= 0.0f)
            {
                _fxInterval_timer_2 = _fxIntervalTime_2;

                for (int i = 0; i < _fxStackCount_2; i++)
                {
                    Vector3 start = _GetRandomCircle(_startTargetPos, 10.0f, _skillRadius);
                    // Same pattern as the first effect volley, but with its own prefab, interval
                    // and timer.
                    Vector3 destination = _startTargetPos + Vector3.down * 10.0f;

                    Projectile p = Singleton<ProjectileLauncher>.Instance.launch(_fxPrefabName_2, start, start, Vector3.down, destination, null, null, _caster,
                                                              PParamData_One.FactionRelationType.FRT_Friendly, null, FXHelper.eFxLodLevel.None);

                    if (p != null)
                        p.MAX_LIFE_TIME = 2.0f;
                }
            }
        }

        Vector3 _GetRandomCircle(Vector3 center, float height, float radius)
        {
            // Random.insideUnitCircle gives a point in the unit disc, which is scaled by
            // _skillRadius. Its x and y map to world x and z, y is set to the height, and then the
            // centre is added. With centre (5,0,5), height 10, radius 4 and a sample of
            // (0.5,-0.2), the result is (7,10,4.2).
            var position = Random.insideUnitCircle * _skillRadius;

            Vector3 result = Vector3.zero;
            result.x = position.x;
            result.z = position.y;
            result.y = height;

            result += center;

            return result;
        }
    }
}
