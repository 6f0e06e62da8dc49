/*
 * Plays a looping run animation while the unit is in the Approach state, and can switch to a dash
 * on request. enter picks the run clip from ride mode and battle stance and stores the passed
 * data. The Approach_ConvertDash message later reads that data for the dash clip name. leave sets
 * the move agent back to the unit's own move speed.
 */
using System;
using PO;
using PO.Logic;
using UnityEngine;

namespace PO
{

    public sealed class UnitStateData_Approach : UnitStateData
    {
        /// <summary>
        /// When this is left empty, the dash message falls back to the DASH clip.
        /// </summary>
        public String       DashAniName = String.Empty;
    }

    public sealed class UnitState_Approach : UnitState
    {
        private UnitStateData_Approach      _data;

        public UnitState_Approach(UnitRef owner) : base(owner, Type.Approach)
        {

        }


        public override void        update(float elapsed_time)
        {
            
        }

        public override void        enter(Type prev_state_type, UnitStateData state_data, params object[] prev_state_data)
        {
            // A null state_data gives a null _data; a data object of any other UnitStateData type
            // makes this cast throw.
            this._data = (UnitStateData_Approach)state_data;

            // A mounted hero gets the ride's version of N_RUN_loop and returns before the stance
            // check.
            if(Ref.check(_owner.asHero()) && _owner.asHero().get().GetRideMode() == UnitState.RideMode.On)
            {
                this._owner.get().playAni(Ride.GetAnimationName("N_RUN_loop", _owner.asHero()), true);
                return;
            }

            if(this._owner.get().getBattleStance() == BattleStance.Battle)
            {
                this._owner.get().playAni("B_RUN_loop", true);
            }
            else
            {
                this._owner.get().playAni("N_RUN_loop", true);
            }
        }

        public override void        leave()
        {
            this._owner.get().getMoveAgent().setSpeed(this._owner.get().getMoveSpeed());
        }  

        public override void        message(Message msg, params object[] args)
        {
            if(msg == Message.Approach_ConvertDash)
            {
                var ani_name = "DASH";

                // The custom name is used only when data exists, the name is non-empty and the
                // unit has that clip. For example, a DashAniName the unit lacks still plays DASH,
                // non-looping and blended.
                if(this._data != null && String.IsNullOrEmpty(this._data.DashAniName) == false && this._owner.get().isExistAni(this._data.DashAniName))
                {
                    ani_name = this._data.DashAniName;
                }

                this._owner.get().playAni(ani_name, false, isBlending:true);
            }
        } 


        public override object[]    getExtraData()
        {
            return null;
        }
    }
}
