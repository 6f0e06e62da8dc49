/*
 * Defines scripted unit movements with a start, update and stop lifecycle tracked by the started
 * and finished flags. The base class keeps the owner's move agent and offers FX helpers that
 * return null when the owner is hidden, unless forced. SpecialMove_Ani is a dodge: start saves the
 * move speed and replaces it with base speed, plays dodge animations picked by stance and moving
 * state, and enters the SpecialMove state. For the account's own unit it also runs the dodge
 * skill. update stops the move when the animation ends or the owner is a corpse, and stop restores
 * speed, searching and Idle state.
 */
using System;

using UnityEngine;
using PParam3;



namespace PO
{
    public abstract class SpecialMove
    {
        public enum Type
        {
            None = 0,
            Animation,
            Teleport,
        }

        protected UnitRef _owner;
        protected float _dist;
        protected float _speed;
        protected MoveAgent _move_agent;
        protected bool _started;
        protected bool _finished;

        public abstract void update(float elapsed_time);
        public abstract void start();

        public abstract void stop();

        public SpecialMove(UnitRef owner, float dist, float speed)
        {
            this._owner = owner;
            this._dist = dist;
            this._speed = speed;
            // The agent is fetched once here and may be null; start checks it.
            this._move_agent = owner.get().getMoveAgent();
        }

        public virtual bool isStarted() { return this._started; }
        public virtual bool isFinished() { return this._finished; }

        protected FXHelper _GetFX(string name, bool force = false)
        {
            // Passing force skips the visibility check, so effects play even for a hidden owner.
            if (force == false && _IsOwnerShow() == false)
                return null;

            // The LOD level is taken from the owner.
            FXHelper.eFxLodLevel lod = FXHelper.GetLodLevel(this._owner, true);
            return HideSingletonMB<FXContainer>.Instance.getFX(name, lod, force);
        }

        protected FXHelper _GetFX(string name, float scale, bool force = false)
        {
            if (force == false && _IsOwnerShow() == false)
                return null;

            FXHelper.eFxLodLevel lod = FXHelper.GetLodLevel(this._owner, true);
            FXHelper fx = HideSingletonMB<FXContainer>.Instance.getFX_New(name, lod, force);
            // Scale is applied only when an effect was obtained.
            if (fx != null) fx.SetScale(scale);
            return fx;
        }

        protected FXHelper _StartFX(string name, GameObject parent, Vector3 offset, bool force = false)
        {
            if (force == false && _IsOwnerShow() == false)
                return null;

            FXHelper.eFxLodLevel lod = FXHelper.GetLodLevel(this._owner, true);
            return FXHelper.startFX(name, parent, offset, lod, force);
        }

        protected FXHelper _StartFX(string name, Vector3 position, bool force = false)
        {
            if (force == false && _IsOwnerShow() == false)
                return null;

            // This overload passes no owner and no LOD level.
            return FXHelper.startFX(name, position, (UnitRef)null, force);
        }

        protected FXHelper _StartFX(string name, Vector3 position, Vector3 direction, bool force = false)
        {
            if (force == false && _IsOwnerShow() == false)
                return null;

            FXHelper.eFxLodLevel lod = FXHelper.GetLodLevel(this._owner, true);
            return FXHelper.startFX(name, position, direction, lod, force);
        }

        // Owner가 없거나, Show 상태가 아니면, false
        private bool _IsOwnerShow()
        {
            if (Ref.check(this._owner) == false)
                return false;

            return this._owner.get().IsShow();
        }
    }

    public sealed class SpecialMove_Ani : SpecialMove
    {
        public SpecialMove_Ani(UnitRef owner, float dist, float speed)
            : base(owner, dist, speed)
        {
        }

        public override void update(float elapsed_time)
        {
            // update does nothing until start has succeeded.
            if (this._started == false)
                return;

            if (this._owner.get().isAnimationFinished() == true || this._owner.get().isCorpse() == true)
                this.stop();
        }

        public override void start()
        {
            // With no agent, start returns early, so _started stays false and update never acts.
            if (this._move_agent == null)
                return;

            // 이속 보정
            _owner.get().TempSpeed = (int)_owner.get().getStat().getStat(PParamData_One._ID_StatInfo.STAT_MoveSpeed);
            _owner.get().getStat().overriding(PParamData_One._ID_StatInfo.STAT_MoveSpeed, (int)_owner.get().getStat().getStat(PParamData_One._ID_StatInfo.STAT_MoveSpeedBase));

            // 애니메이션 플레이
            this._owner.get().aniMove(this._ANI_MOVE_NAME(), 1f);
            // _ANI_NAME is plain, while aniMove above takes the class-prefixed name from
            // _ANI_MOVE_NAME.
            this._owner.get().playAni(this._ANI_NAME(), false, 1.0f, false, true);
            // Only the account's current unit queues the running loop to follow the dodge.
            if (_owner.get().UnitIdx == Singleton<Account>.Instance.CurrentUnitIdx)
            {
                _owner.get().nextAni(_MOVE_ANI_NAME(), false);
            }


            

            // This must come after the animation names are chosen, because they read getStateType;
            // once the state is SpecialMove, the Move checks in them never match.
            _owner.get().setState(UnitState.Type.SpecialMove);

            this._started = true;
            this._finished = false;

            // Excluded from searching for the length of the move; stop includes it again.
            this._owner.get().excludeSearching(UnitExcludeKey.SpecialMove, false);

            var skill = _owner.get().getCurrentSkill();

            if (_owner.get().UnitIdx == Singleton<Account>.Instance.CurrentUnitIdx)
            {
                // The dodge skill targets its own caster and is processed on the server path.
                CastingInfo castingInfo = CastingInfo.createForceTarget(_owner, _owner);

                var dodgeSkill = PO.Skill.Executor.execute(_owner, castingInfo, PO.Logic.Heroes.GetHeroDodgeSkillID(_owner),
                    true, false, PO.Skill.Object.EffectProcessType.Server);
                dodgeSkill.delegateTargetCollecting();
                dodgeSkill.startEffect(0, 0f, 0, 0f);
            }




        }

        public override void stop()
        {
            this._move_agent.stop();

            this._started = false;
            this._finished = true;

            this._owner.get().includeSearching(UnitExcludeKey.SpecialMove);

            // TempSpeed is above zero only if start stashed a speed; resetting it to 0 keeps a
            // second stop from restoring again.
            if (this._owner.get().TempSpeed > 0)
            {
                this._owner.get().getStat().overriding(PParamData_One._ID_StatInfo.STAT_MoveSpeed, this._owner.get().TempSpeed);
                this._owner.get().TempSpeed = 0;
            }

            // Returns to Idle only if nothing else has changed the state since start.
            if (_owner.get().getStateType() == UnitState.Type.SpecialMove)
                _owner.get().setState(UnitState.Type.Idle);
        }

        private String _ANI_NAME()
        {
            String aniName = String.Empty;
            // Battle stance while moving gives B_RUN_DODGE; peaceful and standing gives N_DODGE.
            if (this._owner.get().getBattleStance() == BattleStance.Battle)
            {
                if (this._owner.get().getStateType() == UnitState.Type.Move)
                    aniName = "B_RUN_DODGE";
                else
                    aniName = "B_DODGE";
            }
            else
            {
                if (this._owner.get().getStateType() == UnitState.Type.Move)
                    aniName = "N_RUN_DODGE";
                else
                    aniName = "N_DODGE";
            }
            return aniName;
        }

        private String _ANI_MOVE_NAME()
        {
            String aniName = String.Empty;
            // Three specific PParamID values get a prefix and all others none; for example 1918 in
            // battle stance while standing yields Warrior_B_DODGE.
            if (this._owner.get().PParamID == 1919)
            {
                aniName = "Assassin_";
            }
            else if (this._owner.get().PParamID == 1918)
            {
                aniName = "Warrior_";
            }
            else if (this._owner.get().PParamID == 132237)
            {
                aniName = "Gunslinger_";
            }

            if (this._owner.get().getBattleStance() == BattleStance.Battle)
            {
                if (this._owner.get().getStateType() == UnitState.Type.Move)
                    aniName += "B_RUN_DODGE";
                else
                    aniName += "B_DODGE";
            }
            else
            {
                if (this._owner.get().getStateType() == UnitState.Type.Move)
                    aniName += "N_RUN_DODGE";
                else
                    aniName += "N_DODGE";
            }
            return aniName;
        }
        private String _MOVE_ANI_NAME()
        {
            
            // The loop queued after a dodge follows the stance: B_RUN_loop in battle, N_RUN_loop
            // otherwise.
            if (this._owner.get().getBattleStance() == BattleStance.Battle)
                return "B_RUN_loop";
            else
                return "N_RUN_loop";
        }
    }
}
