/*
 * Holds the unit in the FinishFighting state with no behaviour of its own. Every handler is empty
 * and getExtraData returns null, so the following state receives no data from it.
 */
using UnityEngine;
using DG.Tweening;

namespace PO
{

    public sealed class UnitState_FinishFighting : UnitState
    {
        public UnitState_FinishFighting(UnitRef owner) : base(owner, Type.FinishFighting)
        {

        }


        public override void        update(float elapsed_time)
        {

        }

        public override void        enter(Type prev_state_type, UnitStateData state_data, params object[] prev_state_data)
        {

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
