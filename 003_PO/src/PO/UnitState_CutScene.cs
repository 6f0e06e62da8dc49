/*
 * Defines a state whose enter, update, message and leave all do nothing and that gives the next
 * state no extra data. The holder files it under Type.CutScene for heroes and monsters.
 */
using System;
using PO;
using PO.Logic;
using UnityEngine;

namespace PO
{
    public sealed class UnitState_CutScene : UnitState
    {
        public UnitState_CutScene(UnitRef owner) : base(owner, Type.Flying)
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
