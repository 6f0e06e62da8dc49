/*
 * Keeps one reusable state object per state type for a unit and runs whichever one is current. The
 * constructor fills the table according to the owner's UnitType and then enters Spawn. update
 * forwards each frame's elapsed time to the current state only. changeState hands control over in
 * a fixed order: it reads the old state's type and extra data, calls the old state's leave, then
 * calls the new state's enter with those values, makes the new state current, and finally reports
 * the resulting type to changeStateCallback.
 */
using System;
using System.Collections.Generic;

namespace PO
{
    using Logic;
    using static UnitState;

    public class UnitStateHolder
    {
        public delegate void ChangeStateCallback(Type type);
        /// <summary>
        /// Called at the end of every changeState call with the type of the state that is current
        /// afterwards. When the requested type is not registered, that is the type of the unchanged
        /// old state.
        /// </summary>
        public ChangeStateCallback changeStateCallback;

        private UnitState                       _current = null;
        /// <summary>
        /// Each entry is created once in the constructor and reused for every later visit to that
        /// state, so state objects keep their fields between visits and reset them in leave or
        /// enter. Lookups use UnitStateTypeComparer rather than the default comparer for Type.
        /// </summary>
        private Dictionary<Type, UnitState>     _states = new Dictionary<Type, UnitState>(Comparer.UnitStateTypeComparer.Instance);


        public UnitStateHolder(UnitRef owner)
        {
            // Heroes get fourteen states, with hero-specific classes for Idle, Move, Jump,
            // SpecialMove and Corpse. Monsters get seven states, NPCs four, and traps and pets
            // three each. A UnitType outside these five gets an empty table.
            if(owner.get().getType() == UnitType.Hero)
            {
                _states.Add(Type.Spawn, new UnitState_Spawn(owner));
                _states.Add(Type.Idle, new UnitState_Idle_H(owner));
                _states.Add(Type.Move, new UnitState_Move_H(owner));
                _states.Add(Type.Jump, new UnitState_Jump_H(owner));
                _states.Add(Type.SpecialMove, new UnitState_SpecialMove_H(owner));
                _states.Add(Type.Skill, new UnitState_Skill(owner));
                _states.Add(Type.Approach, new UnitState_Approach(owner));
                _states.Add(Type.Corpse, new UnitState_Corpse_H(owner));
                _states.Add(Type.Abnormal, new UnitState_Abnormal(owner));
                _states.Add(Type.Research, new UnitState_Research(owner));
                _states.Add(Type.FinishFighting, new UnitState_FinishFighting(owner));
                _states.Add(Type.Flying, new UnitState_Flying(owner));
                _states.Add(Type.CutScene, new UnitState_CutScene(owner));
                _states.Add(Type.Emotion, new UnitState_Emotion(owner));
            }
            else
            if(owner.get().getType() == UnitType.Npc)
            {
                _states.Add(Type.Spawn, new UnitState_Spawn(owner));
                _states.Add(Type.Idle, new UnitState_Idle(owner));
                _states.Add(Type.Move, new UnitState_Move(owner));
                _states.Add(Type.Skill, new UnitState_Skill(owner));
            }
            else
            if(owner.get().getType() == UnitType.Monster)
            {
                _states.Add(Type.Spawn, new UnitState_Spawn(owner));
                _states.Add(Type.Idle, new UnitState_Idle(owner));
                _states.Add(Type.Move, new UnitState_Move(owner));
                _states.Add(Type.Skill, new UnitState_Skill(owner));
                _states.Add(Type.Corpse, new UnitState_Corpse(owner));
                _states.Add(Type.Abnormal, new UnitState_Abnormal(owner));
                _states.Add(Type.CutScene, new UnitState_CutScene(owner));
            }
            else
            if(owner.get().getType() == UnitType.Trap)
            {
                _states.Add(Type.Spawn, new UnitState_Spawn(owner));
                _states.Add(Type.Idle, new UnitState_Idle(owner));
                _states.Add(Type.Skill, new UnitState_Skill(owner));
            }
            else
            if(owner.get().getType() == UnitType.Pet)
            {
                _states.Add(Type.Spawn, new UnitState_Spawn(owner));
                _states.Add(Type.Idle, new UnitState_Idle(owner));
                _states.Add(Type.Skill, new UnitState_Skill(owner));
            }

            // Each of the five listed unit types registers Spawn, so construction ends in Spawn
            // with previous type None and no data. changeStateCallback cannot have been assigned
            // yet at this point, so this first transition sends no notification.
            changeState(Type.Spawn, null);
        }
		
        /// <summary>
        /// Does nothing until a state has been entered; the elapsed time is passed through
        /// unchanged.
        /// </summary>
        public void                             update(float elapsed_time)
        {
            if(this._current != null)
            {
                this._current.update(elapsed_time);                
            }
        }

        /// <summary>
        /// Returns the state that is current after the call. A type missing from the table changes
        /// nothing. Requesting the type that is already current runs leave and then enter again on
        /// the same object.
        /// </summary>
        public UnitState                        changeState(Type next_state, UnitStateData state_data)
        {
            if(this._states.TryGetValue(next_state, out var next))
            {
                // With no previous state, enter receives Type.None and a null array.
                Type    prev_state = Type.None;
                object[] prev_param = null;

                if(this._current != null)
                {
                    prev_state = this._current.ThisType;
                    // Extra data is read before leave, so leave can reset fields without losing
                    // what the next state needs. For example, Idle_H.enter casts element 0 of this
                    // array to a BattleStance when the previous type is Jump or Move.
                    prev_param = this._current.getExtraData();
                    this._current.leave();
                }

                // enter runs before _current is reassigned, so a getCurrent call made during enter
                // still returns the state that was just left.
                next.enter(prev_state, state_data, prev_param);
                this._current = next;
            }

            if(this.changeStateCallback != null)
            {
                this.changeStateCallback(this._current.ThisType);
            }
            return this._current;
        }

        public UnitState                        getCurrent()
        {
            return this._current;
        }
    }
}
