/*
 * Action with no behaviour yet: it declares no parameters, ignores any passed in, and execute does
 * nothing but report success by returning true.
 */
using System;
using UnityEngine;

namespace PO.AI.Event
{
    /// <summary>
    /// 함정을 스폰하는 행위
    /// </summary>
    public sealed class Action_SpawnTrap : Action
    {
        public Action_SpawnTrap(Object ai_object) : base(ai_object)
        {
            
        }

        public override bool execute()
        {
            return true;
        }

        public override void addParameter(int index, string parameter)
        {
        }

        protected override void _setupParameterTypes()
        {
        }
    }
}
