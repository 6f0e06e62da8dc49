/*
 * Fires a line of projectiles that fall onto the ground ahead of the caster, one per interval.
 * startInstant reads the count, interval and effect radius, and fixes the start point and
 * direction. The custom point supplies the projectile prefab and starts the sequence.
 * _updateInstant launches each projectile and calls finishInstant after the last one.
 */
using System;
using PO;
using PParam3;
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 전기 정찰병 캐스팅 스킬
    /// 전방 여러번 연격 공격
    /// </summary>
    public sealed class SKILL_GobElectric_Thunderstroke : Object
    {
        private float _dmgIntervalTime = 0f;
        private int _totalProjectileCount = 0;
        private float _skillRadius = 0.0f;
        private string _dmgPrefabName;

        private int _projectileCheckCount = 0;
        private float _dmgInterval_timer = 0f;

        private bool _isStart;

        private Vector3 _startTargetPos;
        private Vector3 _targetDir;

        public SKILL_GobElectric_Thunderstroke(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property)
        {

        }

        public override void startInstant()
        {
            base.startInstant();

            PParamData_One.Data_Skill data = Property.getRawSkillData();
            _totalProjectileCount = data.CustomParam_1;
            // The custom parameter is scaled by 10000; for example, 2500 gives a 0.25 s interval.
            _dmgIntervalTime = data.CustomParam_2 / 10000f;

            EffectPParamData skillEffect = Property.getEffects(0)[0];
            _skillRadius = skillEffect.ApplyScopeParams[0];

            // 시전자 앞쪽 상공을 기준 위치로 잡는다
            _startTargetPos = _caster.get().getPosition() + _caster.get().getDirection() + Vector3.up * 10f;
            _targetDir = _caster.get().getDirection();
        }

        protected override void _updateInstant(float elapsed_time)
        {
            if (Ref.check(_caster) == false)
            {
                return;
            }

            if (_isStart == true)
            {
                if (_projectileCheckCount < _totalProjectileCount)
                {
                    // 스킬 이펙트 처리
                    _dmgInterval_timer -= elapsed_time;

                    // The timer starts at zero, so the first projectile launches on the first
                    // update after the custom point.
                    if (_dmgInterval_timer <= 0f)
                    {
                        _dmgInterval_timer = _dmgIntervalTime;

                        _projectileCheckCount += 1;

                        // 캐릭터 로컬 좌표 + 보정 값
                        var startPos = _startTargetPos + _targetDir * (_skillRadius * 2f) * _projectileCheckCount;
                        // Projectile k drops from 2 × radius × k ahead of the 10-unit-high start
                        // point, so the impact spots are one diameter apart; for example, radius
                        // 1.5 puts them 3, 6 and 9 units farther along.
                        var destPos = startPos + Vector3.down * 10;
                        
                        // 스킬 처리는 발사체의 목표 지점으로 판단하기 때문에 강제 지정을 위해 destPosition에 Vector를 적는다.
                        Singleton<ProjectileLauncher>.Instance.launch(_dmgPrefabName, startPos, startPos, Vector3.down, destPos, null, null, _caster, PParamData_One.FactionRelationType.FRT_Friendly, collisionProjectile);
                    }
                }
                else
                {
                    _isStart = false;
                    finishInstant();
                }
            }
            // The base update runs after the launch logic, including in the frame where
            // finishInstant was called.
            base._updateInstant(elapsed_time);
        }

        public override void customPoint(SkillCustomPoint point)
        {
            _dmgPrefabName = point.StringParam_1;
            _isStart = true;
        }
    }
}
