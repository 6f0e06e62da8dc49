/*
 * Holds the unit in the Abnormal state without acting on it. enter, update, message and leave all
 * do nothing, and getExtraData returns null, so this state starts no animation of its own and
 * hands the next state no data.
 */
using UnityEngine;
using DG.Tweening;

namespace PO
{

    public sealed class UnitState_Abnormal : UnitState
    {
        public UnitState_Abnormal(UnitRef owner) : base(owner, Type.Abnormal)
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
