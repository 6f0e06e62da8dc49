/*
 * Drives a thrown lump of flesh that a monster launches at a target unit. It first flies along a
 * curve through a raised middle point from start to end. It then sits at the end, firing a
 * parasite projectile toward the target at each interval. After that it hides, spawns its destroy
 * effect and destroys itself after a wait. Init has to have run before the first Update, because
 * the flying step reads _pieceData. The state is carried by which step method _updateAction holds,
 * and each step swaps in the next one. Parasite hits come back through _CollisionProjectile, which
 * reads _pieceData.
 */
using System;
using System.Collections.Generic;
using PParam3;
using PO.Skill;
using UnityEngine;

namespace PO
{
    public class FleshPiece : MonoBehaviour
    {
        public class InitData
        {
            public int level;
            public int attackID;
            public Vector3 start;
            public Vector3 end;
            public UnitRef ownerUnit;
            public UnitRef targetUnit;
            public float deviation;
            public EffectPParamData skillEffData;
            public PParamData_One._ID_Skill skillID;
        }

        /// <summary>
        /// Middle control point passed to Utility.Bezier, set in Init; for start (0,0,0) and end
        /// (10,0,0) it is (5,10,0).
        /// </summary>
        private Vector3 _curvePos = Vector3.zero;

        private float _flyingTime = 1.0f;       // 목표까지 날아가는 시간
        private float _durationTime = 5.0f;     // 목표에 도착해서 알을 뿌리는 시간
        /// <summary>
        /// Each parasite launch overwrites this with parasite life time plus one second, so the
        /// hidden piece outlives its last parasite, whose hit callback still reads _pieceData.
        /// </summary>
        private float _disappearWaitTime = 5.0f;   // 알을 뿌리는 도중 파기 된 경우 이 시간 이후에 파괴
        private float _spawnIntervalTime = 1f;  // 부화 주기
        private float _parasiteLifeTime = 2f;   // 기생충 생존 시간

        private string _pieceDestroyFXName = string.Empty;

        private State _currentState = State.Flying;
        private float _spawnElapsedTime = 0.0f;
        private float _elapsedTime = 0.0f;

        private InitData _pieceData = null;
        /// <summary>
        /// The step for the current state; replacing it is how the state changes, and it is null
        /// once the piece is being destroyed.
        /// </summary>
        private Action<float> _updateAction;

        // Use this for initialization
        private void Start()
        {
            _currentState = State.Flying;
            _updateAction = _UpdateFlying;
        }

        // Update is called once per frame
        private void Update()
        {
            if (_currentState == State.None)
            {
                return;
            }

            if (_updateAction != null)
            {
                _updateAction.Invoke(Time.deltaTime);
            }
        }

        public void Init(InitData initData)
        {
            _pieceData = initData;
            // The middle point sits 10 units above the midpoint of the flight, which lifts the
            // curve into an arc.
            _curvePos = (_pieceData.start + _pieceData.end) * 0.5f + Vector3.up * 10f;

            Monster owner = _pieceData.ownerUnit.asMonster().get();

            // Timings and the destroy effect name come from the owner's AI variables and replace
            // the field defaults, so the owner must resolve to a Monster.
            owner.getAI().getVariable("FleshFlyingTime").getValue(out _flyingTime);
            owner.getAI().getVariable("FleshDurationTime").getValue(out _durationTime);
            owner.getAI().getVariable("ParasiteIntervalTime").getValue(out _spawnIntervalTime);
            owner.getAI().getVariable("ParasiteLifeTime").getValue(out _parasiteLifeTime);
            owner.getAI().getVariable("FleshPieceFX").getValue(out _pieceDestroyFXName);
        }

        private void _UpdateFlying(float deltaTime)
        {
            _elapsedTime += deltaTime;

            // On arrival the shared _elapsedTime is reset, so the spawn phase measures its
            // duration from zero.
            if (_flyingTime <= _elapsedTime)
            {
                _currentState = State.Spawn;
                _elapsedTime = 0.0f;
                _updateAction = _UpdateSpawn;
            }
            else
            {
                // With a flying time of 1 and 0.25 seconds elapsed, the factor is 0.25, a quarter
                // of the way along the curve.
                float factor = _elapsedTime / _flyingTime;
                factor = (factor > 1.0f) ? 1.0f : factor;

                gameObject.transform.position = Utility.Bezier(_pieceData.start, _curvePos, _pieceData.end, factor);
            }
        }

        private void _UpdateSpawn(float deltaTime)
        {
            _elapsedTime += deltaTime;
            // The duration check runs before the launch timer, so no parasite is launched on the
            // frame that ends the phase.
            if (_durationTime <= _elapsedTime)
            {
                _currentState = State.Disappear;
                _elapsedTime = 0.0f;
                _updateAction = _UpdateDisappear;

                // The destroy effect is placed at the landing point; if the container returns no
                // effect, the phase still changes.
                FXHelper.eFxLodLevel lod_level = FXHelper.GetLodLevel(_pieceData?.ownerUnit, true);
                var fx = HideSingletonMB<FXContainer>.Instance.getFX(_pieceDestroyFXName, lod_level, false);
                if (fx != null)
                {
                    fx.setPosition(_pieceData.end);
                }
            }
            else
            {
                // The launch timer is separate from _elapsedTime and restarts at zero after each
                // launch. With an interval of 1 and a duration of 5, about four parasites are
                // launched.
                _spawnElapsedTime += deltaTime;
                if (_spawnIntervalTime <= _spawnElapsedTime)
                {
                    _spawnElapsedTime = 0.0f;

                    // The aim is flattened to the horizontal plane, pointing from the landing
                    // point toward the target's current position.
                    Vector3 dir = _pieceData.targetUnit.get().getPosition() - _pieceData.end;
                    dir.y = 0f;
                    dir.Normalize();

                    // Each parasite starts at the landing point, homes on the target's root object
                    // and reports hits to _CollisionProjectile.
                    var proj = Singleton<ProjectileLauncher>.Instance.launch(
                        "PJT_Mon_Parasite",
                        _pieceData.end,
                        _pieceData.end,
                        dir,
                        _pieceData.targetUnit.get().getPosition(),
                        _pieceData.targetUnit.get().getRootGameObject(),
                        _pieceData.targetUnit,
                        _pieceData.ownerUnit,
                        PParamData_One.FactionRelationType.FRT_Friendly,
                        _CollisionProjectile,
                        FXHelper.eFxLodLevel.None);

                    if (proj != null)
                    {
                        proj.MAX_LIFE_TIME = _parasiteLifeTime;
                    }

                    _disappearWaitTime = _parasiteLifeTime + 1f;
                }
            }
        }

        private void _UpdateDisappear(float deltaTime)
        {
            // While waiting, the piece is kept far below the scene instead of being destroyed, so
            // pending parasite callbacks can still use _pieceData.
            gameObject.transform.SetLocalPositionY(-10000f);

            _elapsedTime += deltaTime;
            if (_disappearWaitTime <= _elapsedTime)
            {
                // References are cleared before Destroy so the data object no longer holds the
                // units or effect data.
                _updateAction = null;
                _pieceData.ownerUnit = null;
                _pieceData.targetUnit = null;
                _pieceData.skillEffData = null;
                _pieceData = null;
                Destroy(gameObject);
            }
        }

        private bool _CollisionProjectile(CollisionData collision_data)
        {
            // A hit on an invalid unit applies nothing and returns false.
            if (!Ref.check(collision_data.Unit))
            {
                return false;
            }

            collision_data.ThisProjectile.playEndFX(collision_data.ContactPoint);

            EffectPParamData skillEffect = _pieceData.skillEffData;

            // In an online single-player dungeon with a monster owner, damage is requested from
            // the server and no local result is computed. In every other case the effect is
            // calculated and applied here.
            if (!Main.PlayWithoutServer)
            {
                if (_pieceData.ownerUnit.Is<Monster>() && SingletonMB<World>.Instance.getGameMode().Type == GameMode.Type.Dungeon_Single)
                {
                    Logic.WorldSync.requestMonsterSkillDamage(_pieceData.attackID, _pieceData.ownerUnit, _pieceData.skillID, skillEffect.ID, (PParamData_One._ID_SkillEffect)0, false, collision_data.ContactPoint);
                    return true;
                }
            }

            List<float> skillEffValue = new List<float>();
            for (int i = 0; i < skillEffect.EffectParams.Count; i++)
            {
                // Each value is base plus per-level increase times (level − 1). For example, base
                // 100, increase 10 and level 3 give 120. EffectAddParams needs at least as many
                // entries as EffectParams.
                float value = skillEffect.EffectParams[i] + (skillEffect.EffectAddParams[i] * (_pieceData.level - 1));
                skillEffValue.Add(value);
            }

            // The effect is applied to the piece's target unit, not to the unit reported in the
            // collision.
            var validTargetList = new List<UnitRef>() { _pieceData.targetUnit };

            var list = SkillEffectProcessor.calculate(_pieceData.level, _pieceData.ownerUnit, validTargetList, skillEffect, skillEffValue, 0, skillEffect.Probability, _pieceData.deviation, 0, 1, true, false, false, 1, new DamageCalcData());

            for (int i = 0; i < list.Count; i++)
            {
                SkillEffectProcessor.apply(_pieceData.ownerUnit, (PParamData_One._ID_Skill)0, list[i]);
            }

            return true;
        }

        /// <summary>
        /// None makes Update return at once; the other three states map to the three step methods.
        /// </summary>
        enum State
        {
            None = 0,

            Flying,
            Spawn,
            Disappear
        }
    }
}
