/*
 * Makes a goblin run to random navmesh points and rest between runs, in a cycle that lasts until
 * _is_finished is set. startInstant applies effect 0 and starts a looping FX. update drives a
 * Start, Loop, End, Stay cycle. finishProc stops the agent, deactivates the flee buff and destroys
 * the FX.
 */
using System;
using UnityEngine;
using PO.AI;
using PParam3;

namespace PO.Skill
{
    /// <summary>
    /// 도망 가는 고블린의 도망 스킬
    /// </summary>
    public sealed class SKILL_GobGold_Flee : Object
    {
        private const string LOOP_FX_NAME = "FX_Mon_GobGold_BarrierDisable";
        private const string FLEE_ANI = "B_RUN";
        private const string GASP_ANI = "B_IDLE";
        
        private const int MIN_FLEE_DIST = 10;
        private const int MAX_FLEE_DIST = 35;
        private const int MIN_GASP_TIME = 2;
        private const int MAX_GASP_TIME = 5;
        private const float FLEE_SPEED = 5f;

        /// <summary>
        /// Start picks a destination, Loop runs to it, End picks a rest time, Stay idles, and then
        /// the cycle returns to Start.
        /// </summary>
        private eState _currState = eState.Start;
        private Vector3 _randomFleePos;
        private Vector3 _prevPos;
        private float _prevMoveCheckTimer = 0f;

        private float _gaspTimer = 0f;
        private float _targetGaspTime = 0f;

        private FXHelper _loopFx;

        private enum eState
        {
            Start,
            Loop,
            End,
            Stay
        }

        public SKILL_GobGold_Flee(UnitRef caster, CastingInfo casting_info, Property skill_property) 
            : base(caster, casting_info, skill_property)
        {

        }

        public override void startInstant()
        {
            base.startInstant();

            startEffect(0);

            _loopFx = FXHelper.startFX(_caster, LOOP_FX_NAME, DummyBone.DummyBoneType.Center, Vector3.zero, FXHelper.eFxLodLevel.High);
        }

        public override void finishProc()
        {
            base.finishProc();
            _caster.get().getMoveAgent().stop();
            var buffManager = _caster.get().getBuffManager();

            if (buffManager != null)
            {
                buffManager.deactivate(PParamData_One._ID_Buff.BUFF_GobGold_Flee, 0);
            }

            if(_loopFx != null)
            {
                _loopFx.destroyImmediately();

                _loopFx = null;
            }
        }

        public override void update(float elapsed_time)
        {
            if (Ref.check(_caster) == false)
                return;

            if (_caster.get().isCorpse())
                return;

            if (_currState == eState.Start)
            {
                // Unity's int Random.Range excludes the maximum, so the radius is 10 to 34.
                int fleeDistToPlayer = UnityEngine.Random.Range(MIN_FLEE_DIST, MAX_FLEE_DIST);
                // Both a navmesh point and a computable path are needed; otherwise Start retries
                // on the next frame.
                if (Utility.randomCirclePosOnNavi(_caster.get().getPosition(), fleeDistToPlayer, ref _randomFleePos) &&
                    _caster.get().getMoveAgent().calculatePath(_randomFleePos) != null)
                {
                    _currState = eState.Loop;
                }
            }
            else if(_currState == eState.Loop)
            {
                _caster.get().playAni(FLEE_ANI, true);

                MoveAgent monsterMoveAgent = _caster.get().getMoveAgent();
                // moveTo is reissued every frame while running, and the facing follows the agent's
                // desired velocity.
                monsterMoveAgent.moveTo(_randomFleePos);
                _caster.get().setDirection(monsterMoveAgent.getDesiredVelocity());

                _prevMoveCheckTimer -= elapsed_time;
                // Every 0.2 s the position is compared with the previous frame's; an unchanged
                // position counts as stuck and sends the goblin back to choose a new point.
                if(_prevMoveCheckTimer < 0f)
                {
                    _prevMoveCheckTimer = 0.2f;
                    if(_prevPos == _caster.get().getPosition())
                    {
                        _currState = eState.Start;
                    }
                }
                _prevPos = _caster.get().getPosition();

                // Arrival uses horizontal distance: within 3 units (squared 9) counts as reached.
                if(Vector3.SqrMagnitude(Utility.GetPosition2D(_randomFleePos) - _caster.get().getPosition2D()) <= 9f)
                {
                    _currState = eState.End;
                }
            }
            else if(_currState == eState.End)
            {
                // The rest time is 2 to 4 whole seconds, since the upper bound is exclusive.
                _targetGaspTime = UnityEngine.Random.Range(MIN_GASP_TIME, MAX_GASP_TIME);
                _currState = eState.Stay;
            }
            else if(_currState == eState.Stay)
            {
                _caster.get().playAni(GASP_ANI, true);

                MoveAgent monsterMoveAgent = _caster.get().getMoveAgent();
                monsterMoveAgent.stop();

                _gaspTimer += elapsed_time;
                // After resting, the timer resets and a new flee destination is chosen.
                if (_gaspTimer >= _targetGaspTime)
                {
                    _gaspTimer = 0f;
                    _currState = eState.Start;
                }
            }
        }

        public override bool isFinished()
        {
            return _is_finished;
        }
    }
}
