/*
 * Drives the idle state for non-hero units. enter plays the looping idle clip for the current
 * battle stance. While no one-shot clip is playing, update counts idle time and at each check
 * interval may start a random special idle clip; after a special or hit clip finishes, it goes
 * back to the looping idle. leave resets the timer and the inner state because the same object is
 * reused on the next visit.
 */
using System;
using PO;
using UnityEngine;
using DG.Tweening;

namespace PO
{

    public sealed class UnitStateData_Idle : UnitStateData
    {
        public bool     NoBlend         = false;
    }

    public sealed class UnitState_Idle : UnitState
    {
        /// <summary>
        /// None means the looping idle is on and the timer is running. Special and Hit mean a
        /// one-shot clip is playing and update is waiting for it to finish.
        /// </summary>
        private enum        State
        {
            None,
            Special,
            Hit,
        }

        private float       _elapsed_time               = 0;
        private State       _state                      = State.None;


        public UnitState_Idle(UnitRef owner) : base(owner, Type.Idle)
        {

        }


        public override void        update(float elapsed_time)
        {
            if(this._state == State.None)
            {
                this._elapsed_time += elapsed_time;

                // Worked example: with a check time of 5 and a SpecialIdlePercent of 20, every 5
                // seconds of undisturbed idle a roll from Random.Range(0, 100) below 20 starts a
                // special clip, which is roughly one check in five.
                if(this._elapsed_time >= Config.SpecialIdleCheckTime)
                {
                    var unit = this._owner.get();

                    if(unit.IsEnabledSpeicalIdleAni() && Config.SpecialIdlePercent > UnityEngine.Random.Range(0, 100.0f))
                    {
                        var ani_name = Config.SpecialIdleAniNames.Random();

                        if(unit.isExistAni(ani_name))
                        {
                            unit.playAni(ani_name, isBlending:false);
                            this._state = State.Special;
                        }
                    }

                    // The timer restarts whether or not a clip started, including when the chosen
                    // name is missing, so a failed roll waits another full interval.
                    this._elapsed_time = 0;
                }
            }
            else
            if(this._state == State.Special || this._state == State.Hit)
            {
                var unit = this._owner.get();

                if(unit.isAnimationFinished())
                {
                    this._state = State.None;
                    this._elapsed_time = 0;
                    
                    // The idle name is recomputed here, so a stance change made during the
                    // one-shot clip is picked up.
                    unit.playAni(this._IDLE_ANI_NAME(), true);
                }
            }
        }

        public override void        enter(Type prev_state_type, UnitStateData state_data, params object[] prev_state_data)
        {
            var use_noblend = false;

            if(state_data != null && state_data is UnitStateData_Idle)
            {
                use_noblend = (state_data as UnitStateData_Idle).NoBlend;
            }

            // isBlending is given the NoBlend flag as it stands: playAni hands it on as no_blend.
            this._owner.get().playAni(this._IDLE_ANI_NAME(), true, isBlending:use_noblend);
        }

        public override void        leave()
        {
            this._elapsed_time = 0;
            this._state = State.None;
        }   

        public override void        message(Message msg, params object[] args)
        {
            if(msg == Message.Hit)
            {
                // A hit interrupts any inner state, including a special clip, and update returns
                // to idle once B_HIT finishes.
                this._owner.get().playAni("B_HIT", isBlending:false);
                this._state = State.Hit;
            }
        } 

        public override object[]    getExtraData()
        {
            return null;
        }


        private string              _IDLE_ANI_NAME()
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
}
