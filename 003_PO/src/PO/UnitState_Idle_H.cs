/*
 * Drives the idle state for heroes, covering arrival into idle, random special idles, hit
 * reactions, stance changes and ride handling. enter first applies any reserved ride. When
 * arriving from Jump or Move, it compares the stance stored in the previous state's extra data
 * with the current stance to choose landing and stance-change clips, which are queued ahead of the
 * looping idle; other arrivals go straight to idle. An inner State value, set by update and
 * message, decides what update waits for. The bone effector's camera lookup follow is switched
 * alongside: it is stopped for special clips, hits, entry to battle stance and leave, and started
 * again as the hero settles into idle.
 */
using System;
using PO;
using PO.Logic;
using UnityEngine;
using DG.Tweening;

namespace PO
{
    public sealed class UnitState_Idle_H : UnitState
    {
        /// <summary>
        /// Special and Hit wait for their clip to finish. ChangeStance waits for
        /// _changed_stance_timer and blocks hit reactions in the meantime. Grabbed has no exit in
        /// update; it lasts until leave, or until a Hit or ChangedStance message replaces it.
        /// </summary>
        private enum State
        {
            None,
            Special,
            Hit,
            ChangeStance,
            Grabbed,
        }

        /// <summary>
        /// Counts idle seconds toward the next special-idle check. It only advances while the state
        /// is None and the stance is Normal.
        /// </summary>
        private float           _special_ani_timer          = 0;
        private State           _state                      = State.None;
        /// <summary>
        /// Set to the length of the stance-change clip and counted down in update.
        /// </summary>
        private float           _changed_stance_timer       = 0;

        /// <summary>
        /// The methods call asHero().get() directly, relying on the holder creating this state only
        /// for heroes.
        /// </summary>
        public UnitState_Idle_H(UnitRef owner) : base(owner, Type.Idle)
        {

        }


        public override void        update(float elapsed_time)
        {

            if(this._state == State.None)
            {
                var unit = this._owner.get();

                // In battle stance this timer neither advances nor resets, so it resumes from
                // where it stopped once the stance is Normal again.
                if(unit.getBattleStance() == BattleStance.Normal)
                {
                    this._special_ani_timer += elapsed_time;

                    if(this._special_ani_timer >= Config.SpecialIdleCheckTime)
                    {
                        if(Config.SpecialIdlePercent > UnityEngine.Random.Range(0, 100.0f))
                        {
                            UnitState.RideMode rideMode = this._owner.asHero().get().GetRideMode();
                            if(rideMode == UnitState.RideMode.Off)
                            {
                                // A hero who is not riding needs a second, independent roll at the
                                // same percent. With a SpecialIdlePercent of 50, a check starts a
                                // special clip about one time in four, or less often when the
                                // chosen name is missing.
                                if(Config.SpecialIdlePercent > UnityEngine.Random.Range(0, 100.0f))
                                {
                                    var ani_name = Config.SpecialIdleAniNames.Random();
                                    if(unit.isExistAni(ani_name))
                                    {
                                        // Camera lookup follow is stopped for the special clip and
                                        // started again when the clip finishes.
                                        var effector = _owner.get().getBoneEffector();
                                        if(effector != null)
                                        {
                                            effector.stopCameraLookupFollow();
                                        }
                                        unit.playAni(ani_name, isBlending:false);
                                        this._state = State.Special;
                                    }
                                }
                            }
                            else
                            if(rideMode == UnitState.RideMode.On)
                            {
                                // The ride clip name is the ride object's resource name followed
                                // by Config.SpecialRideIdleAniNames. The same clip is started on
                                // both the hero and the ride object, on the ride without looping.
                                var ani_name = this._owner.asHero().get().GetRideObject().GetResourceName()
                                               + Config.SpecialRideIdleAniNames;

                                if(unit.isExistAni(ani_name))
                                {
                                    var effector = _owner.get().getBoneEffector();
                                    if(effector != null)
                                    {
                                        effector.stopCameraLookupFollow();
                                    }

                                    unit.playAni(ani_name, isBlending:false);
                                    this._owner.asHero().get().GetRideObject().SetAnimation(ani_name, false);
                                    this._state = State.Special;
                                }
                            }
                        }

                        // Reset after every check, whatever the rolls gave.
                        this._special_ani_timer = 0;
                    }
                }
            }
            else
            if(this._state == State.Special)
            {
                var unit = this._owner.get();

                if(unit.isAnimationFinished())
                {
                    this._state = State.None;
                    this._special_ani_timer = 0;

                    var effector = _owner.get().getBoneEffector();
                    if(effector != null)
                    {
                        effector.startCameraLookupFollow();
                    }
                    
                    unit.playAni(this._IDLE_ANI_NAME(), true);
                }
            }
            else
            if(this._state == State.Hit)
            {
                var unit = this._owner.get();

                // Unlike the Special branch, this does not restart camera lookup follow, which the
                // Hit message stopped.
                if(unit.isAnimationFinished())
                {
                    this._state = State.None;
                    this._special_ani_timer = 0;
                    unit.playAni(this._IDLE_ANI_NAME(), true);
                }
            }
            else
            if(this._state == State.ChangeStance)
            {
                this._changed_stance_timer -= elapsed_time;

                // Going back to None here only ends the block on hits and restarts special-idle
                // counting. The change and idle clips were already queued by the message handler.
                if(this._changed_stance_timer <= 0)
                {
                    this._state = State.None;
                }
            }
        }

        public override void        enter(Type prev_state_type, UnitStateData state_data, params object[] prev_state_data)
        {
            // The reserved ride is loaded once and then cleared, so a later entry does not load it
            // again.
            if(_owner.asHero().get().reserveAttachRideInfo != null)
            {
                PO.Logic.Ride.ReserveLoadRide(_owner, _owner.asHero().get().reserveAttachRideInfo.pparmaData,
                    _owner.asHero().get().reserveAttachRideInfo.isPlayFX);
                _owner.asHero().get().reserveAttachRideInfo = null;
            }
            
            if(prev_state_type == Type.Jump)
            {
                // The previous state's extra data must hold a BattleStance at index 0; a null or
                // empty array throws here.
                var prev_stance = (BattleStance)prev_state_data[0];

                if(prev_stance != this._owner.get().getBattleStance())
                {
                    // Worked case: the hero jumped in Normal stance, landed in Battle stance and
                    // is not riding. N_JUMP_end plays, N_CHANGE is queued without blending, then
                    // the looping idle is queued. The N_CHANGE callback reads the stance at that
                    // later moment to stop or start camera follow.
                    if(prev_stance == BattleStance.Normal)
                    {
                        // A riding hero skips the landing and change clips and goes straight to
                        // the ride idle.
                        if(this._owner.asHero().get().GetRideMode() == RideMode.On)
                        {
                            this._owner.get().playAni(this._IDLE_ANI_NAME(), true);
                        }
                        else
                        {
                            this._owner.get().playAni("N_JUMP_end");
                            this._owner.get().nextAni("N_CHANGE", isBlending:false, action:() => {

                                var effector = _owner.get().getBoneEffector();
                                if(effector != null)
                                {
                                    if(this._owner.get().getBattleStance() == BattleStance.Battle)
                                    {
                                        effector.stopCameraLookupFollow();
                                    }
                                    else
                                    {
                                        effector.startCameraLookupFollow();
                                    }
                                }
                            });

                            this._owner.get().nextAni(this._IDLE_ANI_NAME(), true);
                        }
                    }
                    else
                    if(prev_stance == BattleStance.Battle)
                    {
                        if(this._owner.asHero().get().GetRideMode() == RideMode.On)
                        {
                            this._owner.get().playAni(this._IDLE_ANI_NAME(), true);
                        }
                        else
                        {
                            this._owner.get().playAni("B_JUMP_end");
                            this._owner.get().nextAni("B_CHANGE", isBlending:false, action:() => {

                                var effector = _owner.get().getBoneEffector();
                                if(effector != null)
                                {
                                    if(this._owner.get().getBattleStance() == BattleStance.Battle)
                                    {
                                        effector.stopCameraLookupFollow();
                                    }
                                    else
                                    {
                                        effector.startCameraLookupFollow();
                                    }
                                }
                            });

                            this._owner.get().nextAni(this._IDLE_ANI_NAME(), true);
                        }
                    }
                }
                else
                {
                    // If the stance is the same on landing, the jump-end clip (ride or stance
                    // specific) plays with the camera callback, followed by the looping idle.
                    this._owner.get().playAni(this._JUMP_END_ANI_NAME(), action:() => {

                        var effector = _owner.get().getBoneEffector();
                        if(effector != null)
                        {
                            if(this._owner.get().getBattleStance() == BattleStance.Battle)
                            {
                                effector.stopCameraLookupFollow();
                            }
                            else
                            {
                                effector.startCameraLookupFollow();
                            }
                        }
                    });

                    this._owner.get().nextAni(this._IDLE_ANI_NAME(), true);
                }
            }
            else
            if(prev_state_type == Type.Move)
            {
                // Arriving from Move reads the stance the same way but has no landing clip; the
                // change clip is played directly.
                var prev_stance = (BattleStance)prev_state_data[0];

                if(prev_stance != this._owner.get().getBattleStance())
                {
                    if(prev_stance == BattleStance.Normal)
                    {
                        if(this._owner.asHero().get().GetRideMode() == RideMode.On)
                        {
                            this._owner.get().playAni(this._IDLE_ANI_NAME(), true);
                        }
                        else
                        {
                            this._owner.get().playAni("N_CHANGE", action:() => {

                                var effector = _owner.get().getBoneEffector();
                                if(effector != null)
                                {
                                    if(this._owner.get().getBattleStance() == BattleStance.Battle)
                                    {
                                        effector.stopCameraLookupFollow();
                                    }
                                    else
                                    {
                                        effector.startCameraLookupFollow();
                                    }
                                }
                            });

                            this._owner.get().nextAni(this._IDLE_ANI_NAME(), true);
                        }
                    }
                    else
                    if(prev_stance == BattleStance.Battle)
                    {
                        if(this._owner.asHero().get().GetRideMode() == RideMode.On)
                        {
                            this._owner.get().playAni(this._IDLE_ANI_NAME(), true);
                        }
                        else
                        {
                            this._owner.get().playAni("B_CHANGE", action:() => {

                                var effector = _owner.get().getBoneEffector();
                                if(effector != null)
                                {
                                    if(this._owner.get().getBattleStance() == BattleStance.Battle)
                                    {
                                        effector.stopCameraLookupFollow();
                                    }
                                    else
                                    {
                                        effector.startCameraLookupFollow();
                                    }
                                }
                            });

                            this._owner.get().nextAni(this._IDLE_ANI_NAME(), true);
                        }
                    }
                }
                else
                {
                    // If the stance is the same after moving, idle starts at once and camera
                    // follow is started in either stance.
                    this._owner.get().playAni(this._IDLE_ANI_NAME(), true);
                    var effector = _owner.get().getBoneEffector();
                    if(effector != null)
                    {
                        effector.startCameraLookupFollow();
                    }
                }
            }
            else
            {
                // For any other previous type, NoBlend from UnitStateData_Idle reaches isBlending
                // as in UnitState_Idle, and camera follow starts only in normal stance.
                var use_noblend = false;

                if(state_data != null && state_data is UnitStateData_Idle)
                {
                    use_noblend = (state_data as UnitStateData_Idle).NoBlend;
                }

                this._owner.get().playAni(this._IDLE_ANI_NAME(), true, isBlending:use_noblend);

                if(this._owner.get().getBattleStance() == BattleStance.Normal)
                {
                    var effector = _owner.get().getBoneEffector();
                    if(effector != null)
                    {
                        effector.startCameraLookupFollow();
                    }
                }
            }
        }

        public override void        leave()
        {
            // Resets the reused object for its next visit. _changed_stance_timer is left as it is;
            // only a non-riding stance change reassigns it.
            this._special_ani_timer = 0;
            this._state = State.None;
            var effector = _owner.get().getBoneEffector();
            if(effector != null)
            {
                effector.stopCameraLookupFollow();
            }
        }   

        public override void        message(Message msg, params object[] args)
        {
            if(msg == Message.Hit)
            {
                // Hits are ignored during a stance change. A riding hero just restarts the ride
                // idle with playAni's default arguments and keeps its current state; otherwise
                // B_HIT plays and update waits for it to finish.
                if(this._state != State.ChangeStance)
                {
                    if(this._owner.asHero().get().GetRideMode() == UnitState.RideMode.On)
                    {
                        this._owner.get().playAni(this._IDLE_ANI_NAME());
                    }
                    else
                    {
                        this._owner.get().playAni("B_HIT");
                        this._state = State.Hit;
                    }
                    
                    var effector = _owner.get().getBoneEffector();
                    if(effector != null)
                    {
                        effector.stopCameraLookupFollow();
                    }
                }
            }
            else
            if(msg == Message.ChangedStance)
            {
                // args[0] is the new stance. Going to Normal plays B_CHANGE and starts camera
                // follow from its callback; going to Battle plays N_CHANGE and stops camera follow
                // at once. For example, if getAniTime returns 0.8 for the clip, hits are ignored
                // for about 0.8 seconds of update time.
                var stance = (BattleStance)args[0];

                if(stance == BattleStance.Normal)
                {
                    if(this._owner.asHero().get().GetRideMode() == RideMode.Off)
                    {
                        _owner.get().playAni("B_CHANGE", action:()=>{

                            var effector = _owner.get().getBoneEffector();
                            if(effector != null)
                            {
                                effector.startCameraLookupFollow();
                            }
                        }); 

                        _owner.get().nextAni(this._IDLE_ANI_NAME(), true);

                        _changed_stance_timer = _owner.get().getAniTime("B_CHANGE");
                    }
                    else
                    if(this._owner.asHero().get().GetRideMode() == RideMode.On)
                    {
                        this._owner.get().playAni(this._IDLE_ANI_NAME(), true);
                    }
                }
                else
                if(stance == BattleStance.Battle)
                {
                    if(this._owner.asHero().get().GetRideMode() == RideMode.Off)
                    {
                        _owner.get().playAni("N_CHANGE");

                        _owner.get().nextAni(this._IDLE_ANI_NAME(), true);

                        _changed_stance_timer = _owner.get().getAniTime("N_CHANGE");
                    }
                    else
                    if(this._owner.asHero().get().GetRideMode() == RideMode.On)
                    {
                        this._owner.get().playAni(this._IDLE_ANI_NAME(), true);
                    }

                    var effector = _owner.get().getBoneEffector();
                    if(effector != null)
                    {
                        effector.stopCameraLookupFollow();
                    }
                }

                // Set for every ChangedStance message, whatever the stance value or ride mode.
                this._state = State.ChangeStance;
            }
            else
            if(msg == Message.Grabbed)
            {
                this._state = State.Grabbed;
                this._owner.get().playAni("B_HIT", isLooping:true);
            }else if(msg==Message.Ride || msg==Message.RideOff){
                // Recomputes the idle name, so it yields the ride variant or the stance clip
                // depending on the ride mode at the moment the message is handled.
                _owner.get().playAni(_IDLE_ANI_NAME(),true, isBlending:true);
            }
            else if(msg == Message.Dev_CostumeAniPlay)
            {
                this._owner.get().playAni("DevCostumeSpacialAni", false, isBlending:true);
                // The costume clip plays once with the looping idle queued behind it, and the
                // inner state is left unchanged.
                this._owner.get().nextAni(this._IDLE_ANI_NAME(), true);
            }
        } 

        public override object[]    getExtraData()
        {
            return null;
        }


        private string              _IDLE_ANI_NAME()
        {
            // A riding hero always gets the ride's N_IDLE variant, whatever the battle stance.
            if(this._owner.asHero().get().GetRideMode() == UnitState.RideMode.On)
            {
                return Ride.GetAnimationName("N_IDLE", this._owner.asHero());
            }
            else
            {
                if(this._owner.get().getBattleStance() == BattleStance.Battle)
                {
                    return "B_IDLE";
                }
                else
                {
                    return "N_IDLE";
                }
            }
        }

        private string              _MOVE_STOP_ANI_NAME()
        {
            if(this._owner.get().getBattleStance() == BattleStance.Battle)
            {
                return "B_RUN_end";
            }
            else
            {
                return "N_RUN_end";
            }
        }

        private string              _JUMP_END_ANI_NAME()
        {
            // Follows the same rule as _IDLE_ANI_NAME, applied to the jump-end clip.
            if(this._owner.asHero().get().GetRideMode() == RideMode.On)
            {
                return Ride.GetAnimationName("N_JUMP_end", this._owner.asHero());
            }
            else
            {
                if(this._owner.get().getBattleStance() == BattleStance.Battle)
                {
                    return "B_JUMP_end";
                }
                else
                {
                    return "N_JUMP_end";
                }
            }
        }
    }
}
