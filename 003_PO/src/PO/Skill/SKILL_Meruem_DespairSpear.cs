/*
 * Runs a repeating spear attack as a four-state cycle driven by the update. After a cool time it
 * marks the pinned target's position with a ground warning. After a check delay it scans a circle
 * there and, only if a unit is found, fires a first spear at that unit. It then waits an attack
 * delay, fires spears at the pinned target at fixed intervals until the shot count is reached, and
 * goes back to the cool time. Every timing and count comes from AI variables read in startInstant,
 * and a dead caster ends the skill through forceFinish.
 */
using PParam3;
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill {
    /// <summary>
    /// 메루엠의 스킬 '절망의 창' 클래스
    /// </summary>
    public sealed class SKILL_Meruem_DespairSpear : Object {
        /// <summary>
        /// The cycle runs CoolTime, TargetCheck, AttackReady, Attack, then CoolTime again; a failed
        /// target check goes straight back to CoolTime.
        /// </summary>
        public enum SkillState {
            CoolTime,
            TargetCheck,
            AttackReady,
            Attack,
        }

        /// 스킬 쿨타임
        private float _skillCoolTime;
        /// 타겟체크하는 쿨타임
        private float _targetCheckTimer;
        /// 타겟 체크하는 범위
        private float _targetCheckRadius;
        /// 공격 준비
        private float _attackDelayTime;
        /// 공격 인터벌
        private float _attackIntervalTime;
        /// 공격할 횟수
        private int _attackCount;

        /// 현재 스킬 쿨타임
        private float _currentSkillCoolTimer;
        /// 현재 타겟 체크 쿨타임
        private float _currentTargetCheckTimer;
        /// 현재 공격중 쿨타임
        private float _currentAttackDelayTimer;
        /// 현재 인터벌 쿨타임
        private float _currentAttackIntervalTimer;
        /// 현재 발사한 횟수
        private int _currentAttackCount;

        /// 투사체 이름
        const string spearPrefabName = "PJT_Mon_Meruem_DespairSpear_2";
        /// 바닥 경고 이펙트 이름
        const string FX_Ground_Name = "FX_Mon_Meruem_Circle_Ground";
        /// 타겟 위치
        Vector3 _targetPos = Vector3.zero;

        /// 스킬 상태
        SkillState _skillState;

        public SKILL_Meruem_DespairSpear(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property) {
        }

        /// <summary>
        /// 스킬 시작시 초기화
        /// </summary>
        public override void startInstant() {
            // Every timing, radius and count is read from the caster's AI variables, so none of
            // them are constants here; the state, the cool time, check and interval timers, and
            // the shot count then restart.
            Monster caster = _caster.asMonster().get();
            caster.getAI().getVariable("DespairSpearCoolTime").getValue(out _skillCoolTime);
            caster.getAI().getVariable("DespairSpearAttackDelay").getValue(out _attackDelayTime);
            caster.getAI().getVariable("DespairSpearInterval").getValue(out _attackIntervalTime);
            caster.getAI().getVariable("DespairSpearCheckTime").getValue(out _targetCheckTimer);
            caster.getAI().getVariable("DespairSpearCheckRadius").getValue(out _targetCheckRadius);
            caster.getAI().getVariable("DespairSpearCount").getValue(out _attackCount);

            _skillState = SkillState.CoolTime;
            _currentSkillCoolTimer = 0.0f;
            _currentTargetCheckTimer = 0.0f;
            _currentAttackIntervalTimer = 0.0f;
            _currentAttackCount = 0;
        }

        protected override void _updateInstant(float elapsed_time) {
            // Despite its name, this reference holds the pinned target; every spear is aimed at it
            // or at a unit found near its marked position, and without it the update does nothing.
            UnitRef caster_unitref = _casting_info.PinnedTarget;
            if (!Ref.check(caster_unitref)) {
                return;
            }

            if( _caster.get().isCorpse() ) {        // 사망 시 AI 스킬 강제 종료
                forceFinish();
                return;
            }

            if (_skillState == SkillState.CoolTime) {
                // 쿨타임 체크
                _currentSkillCoolTimer += elapsed_time;
                // The comparison is strict, so with a cool time of 5 the state changes on the
                // first frame the timer passes 5 seconds.
                if (_currentSkillCoolTimer > _skillCoolTime) {
                    _currentSkillCoolTimer = 0.0f;
                    _skillState = SkillState.TargetCheck;

                    // 타겟 위치 설정
                    _targetPos = caster_unitref.get().getPosition();

                    // 경고 이펙트 출력
                    FXHelper.startFX(FX_Ground_Name, _targetPos, _caster, false);
                }
            }
            else if (_skillState == SkillState.TargetCheck) {
                _currentTargetCheckTimer += elapsed_time;
                if (_currentTargetCheckTimer > _targetCheckTimer) {
                    _currentTargetCheckTimer = 0.0f;

                    // When the scan finds nobody, the state returns to CoolTime with its timer
                    // already at zero, so a full cool time passes before the next warning.
                    if (_targetCheckAndLaunch(caster_unitref) == false) {
                        _skillState = SkillState.CoolTime;
                        return;
                    }

                    _skillState = SkillState.AttackReady;
                }
            }
            else if (_skillState == SkillState.AttackReady) {
                // The timer is reset as it passes the delay, so each later cycle waits the full
                // _attackDelayTime before shooting.
                _currentAttackDelayTimer += elapsed_time;
                if (_currentAttackDelayTimer > _attackDelayTime) {
                    _currentAttackDelayTimer = 0.0f;
                    _skillState = SkillState.Attack;
                }
            }
            else if (_skillState == SkillState.Attack) {
                _currentAttackIntervalTimer += elapsed_time;

                // 발사 간격 체크
                if (_currentAttackIntervalTimer > _attackIntervalTime) {
                    _currentAttackIntervalTimer = 0.0f;

                    // Spears here start 10 units above the pinned target, offset up to 5 units on
                    // each horizontal axis.
                    Vector3 pos = _getRandomCirclePos(caster_unitref.get().getPosition(), 10, 5);

                    _launchProjectile(caster_unitref, pos, spearPrefabName);

                    // _launchProjectile raises the count only when a projectile is created, and
                    // the check shot counts too, so with a count of 3 the first shot plus two
                    // interval shots end the attack.
                    if (_currentAttackCount >= _attackCount) {
                        _currentAttackCount = 0;
                        _skillState = SkillState.CoolTime;
                    }
                }
            }
        }

        //<summary>
        //모션이 끝났는지 확인하는 함수
        //</summary>
        public override bool isMotionFinished() {
            // Always false, so this skill never reports its motion as finished.
            return false;
        }



        //-----------------------------------------------------------------------------------
        private bool _targetCheckAndLaunch(UnitRef unitref) {
            System.Collections.Generic.List<UnitRef> units;
            List<UnitRef> exceptionUnitRef = new List<UnitRef>();

            // The pinned target is the only entry in the exception list given to the scan around
            // the marked position.
            exceptionUnitRef.Add(unitref);
            Scanner.circle(_targetPos,
                _targetCheckRadius,
                Config.TargetSearchDist_Y,
                exceptionUnitRef,
                out units);


            // Only a non-empty scan leads to an attack; units[0] is the first entry the scan
            // returns.
            if (units.Count == 0) {
                return false;
            }

            // 타겟 유닛 겉면으로 설정(타겟팅에 성공했을 경우만 소환한다)
            Vector3 pos = _getRandomCirclePos(units[0].get().getPosition(), 10, 3);

            _launchProjectile(units[0], pos, spearPrefabName);

            return true;
        }

        // <summary>
        // 투사체 발사
        // </summary>
        private void _launchProjectile(UnitRef Target, Vector3 startPos, string pjt_name) {
            if( _caster.get().isCorpse() ) {        // 사망 시 AI 스킬 강제 종료
                forceFinish();
                return;
            }

            // Spears fly from their start point toward the target's center, and the start point
            // also serves as the launcher position.
            Vector3 targetDir = (Target.get().getCenter() - startPos).normalized;

            Projectile tmpProjectile;
            tmpProjectile = Singleton<ProjectileLauncher>.Instance.launch(pjt_name //Prefab Name
                                                , startPos     // Start Position
                                                , startPos                                     // Launcher Position (For Billboard and additional effect)
                                                , targetDir                                                   // Direction
                                                , Target.get().getCenter()                     // Target Position
                                                , Target.get().getModelGameObject()           // Target Transform
                                                , Target                                                      // Target Unit
                                                , _caster                                                   // Launcher
                                                , PParamData_One.FactionRelationType.FRT_Friendly                    // Target Type
                                                , _collisionProjectile                                  // Collision Callback
                                                , FXHelper.eFxLodLevel.None                        // LOD Level
                                    );

            if (tmpProjectile != null) {
                // The effect index is the shot number capped at 1, since _effect applies damage only
                // for indices 0 and 1.
                tmpProjectile.EffectIndex = Mathf.Min(_currentAttackCount++, 1);
            }
        }

        /// <summary>
        /// 투사체 피격관련 함수
        /// <summary>
        private bool _collisionProjectile(CollisionData collision_data) {
            bool hit = true;
            // A penetrating spear ignores units already on its damaged list and returns false for
            // new ones; every other case returns true.
            if (Ref.check(collision_data.Unit) && collision_data.ThisProjectile.IsPenetration) {
                //이미 맞은 대상이라면 무시한다.
                if (collision_data.ThisProjectile.isDamagedUnit(collision_data.Unit.get().getHandle())) {
                    return false;
                }

                hit = false;
            }

            // Every valid unit hit runs _effect with the index stored on the spear at launch;
            // there is no per-cycle check here.
            if (Ref.check(collision_data.Unit)) {
                _effect(collision_data.ThisProjectile.EffectIndex);
            }
            else {
                hit = true;
            }

            if (Ref.check(collision_data.Unit) && collision_data.ThisProjectile.IsPenetration) {
                collision_data.ThisProjectile.addDamagedUnitHandle(collision_data.Unit.get().getHandle());
            }

            return hit;
        }

        /// <summary>
        /// 데미지 이펙트
        /// </summary>
        private void _effect(int effectIdx) {
            // Only the first effect entry for the index is requested, at _target_position.
            if (effectIdx < 2) {
                List<EffectPParamData> effectList = Property.getEffects(effectIdx);

                if (effectList.Count > 0)
                    _requestDamageToServerSingleMonster(generateAttackID(), effectList[0].ID, PParamData_One._ID_SkillEffect.None, _target_position);
            }
        }

        /// <summary>
        /// 원형 랜덤 위치
        /// </summary>
        private Vector3 _getRandomCirclePos(Vector3 targetPos, float height, float radius) {
            // The x and z offsets are drawn independently, so the point lies in a square of side 2
            // * radius around the target, raised by height; a radius of 5 gives up to ±5 on each
            // axis.
            float xPos = Random.Range(-radius, radius);
            float zPos = Random.Range(-radius, radius);

            return new Vector3(targetPos.x + xPos, targetPos.y + height, targetPos.z + zPos);
        }
    }
}
