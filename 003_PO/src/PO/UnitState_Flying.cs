/*
 * Marks the unit as being in the Flying state without acting on it. enter, update, message and
 * leave are empty, and no extra data is handed to the next state.
 */
using System;
using PO;
using PO.Logic;
using UnityEngine;

namespace PO
{
    public sealed class UnitState_Flying : UnitState
    {
        public UnitState_Flying(UnitRef owner) : base(owner, Type.Flying)
        {

        }

        public override void update(float elapsed_time)
        {

        }

        public override void enter(Type prev_state_type, UnitStateData state_data, params object[] prev_state_data)
        {

        }

        public override void leave()
        {

        }

        public override void message(Message msg, params object[] args)
        {

        }

        public override object[] getExtraData()
        {
            return null;
        }
    }
}
