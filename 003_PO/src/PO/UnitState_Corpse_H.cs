/*
 * Plays the hero death clip on entering Corpse, choosing between two playAni calls according to
 * the data passed in.
 */
using UnityEngine;
using DG.Tweening;

namespace PO
{

    public sealed class UnitState_Corpse_H : UnitState
    {
        public UnitState_Corpse_H(UnitRef owner) : base(owner, Type.Corpse)
        {

        }


        public override void        update(float elapsed_time)
        {
           
        }

        public override void        enter(Type prev_state_type, UnitStateData state_data, params object[] prev_state_data)
        {
            // The longer playAni call is used only when state_data is present and marks the hero
            // as already dead. Null data, or a false flag, plays DIE with default arguments.
            if (state_data != null && (state_data as UnitStateData_Corpse).IsAreadyDead)
            {
                _owner.get().playAni("DIE", false, 1, false, true, null, 43200);
            }
            else
            {
                this._owner.get().playAni("DIE");
            }
        }

        public override void        leave()
        {

        }  

        public override void        message(Message msg, params object[] args)
        {

        } 


        public override object[]    getExtraData()
        {
            return null;
        }
    }
}
