/*
 * Plays a three-stage stun on the owner: a start animation, a looping stun for the time left over,
 * then a wake animation, after which the buff ends itself. activate reports the mez to combat
 * logic, works out how long the loop may last and starts the first animation. update advances the
 * stage when an animation finishes or the loop time runs out. deactivate returns the owner to Idle
 * and reports the mez finished, and resetMez lets a repeated stun lengthen the loop.
 */
using System;
using PParam3;
using PO;
using Shared;

namespace PO
{
    namespace Buff
    {
        public sealed class BUFF_Dragon_HowlingStun : Base
        {
            /// <summary>
            /// Stage of the stun; update handles one stage per call and only moves forward, from
            /// Start to Loop or End, and from Loop to End.
            /// </summary>
            private enum State
            {
                Start,
                Loop,
                End,
            }
            #region const
            const string START_ANI_NAME = "Howling_damage";
            const string LOOP_ANI_NAME = "Howling_stun";
            const string END_ANI_NAME = "Howling_wake";
            #endregion

            #region member var
            State _state;
            #endregion

            #region Constructor
            public BUFF_Dragon_HowlingStun(UnitRef owner, UnitRef caster)
                : base(owner, caster)
            {
            }
            #endregion Constructor

            #region function
            public override void update(float elapsed_time)
            {
                if (IsDeactivated)
                    return;

                if (_state == State.Start)
                {
                    if (_owner.get().isAnimationFinished(START_ANI_NAME))
                    {
                        // Whether to loop depends on the configured Duration being positive, not
                        // on the computed loop time, so a short positive Duration still enters
                        // Loop and leaves it on the next update.
                        if (this.Property.Duration > 0.0f)
                        {
                            _state = State.Loop;
                            _owner.get().playAni(LOOP_ANI_NAME, true, 1.0f, true);
                        }
                        else
                        {
                            string ani_name = _owner.get().getCurrentAniName();
                            // The wake animation is only played if the owner still shows one of
                            // this stun's animations, so an animation started by something else is
                            // not overridden.
                            if (ani_name == START_ANI_NAME || ani_name == LOOP_ANI_NAME)
                            {
                                _owner.get().playAni(END_ANI_NAME, false, 1.0f, true);
                            }
                            _state = State.End;
                        }
                    }
                }
                else if(_state == State.Loop)
                {
                    _remain_duration -= elapsed_time;

                    if( _remain_duration <= 0.0f )
                    {
                        string ani_name = _owner.get().getCurrentAniName();
                        if (ani_name == START_ANI_NAME || ani_name == LOOP_ANI_NAME)
                        {
                            _owner.get().playAni(END_ANI_NAME, false, 1.0f, true);
                        }
                        _state = State.End;
                    }
                }
                else if (_state == State.End)
                {
                    if (_owner.get().isAnimationFinished(END_ANI_NAME))
                    {
                        deactivate();
                    }
                }

            }

            public override void activate(Property property)
            {
                base.activate(property);
                Logic.Combat.startedMez(_owner);

                // Loop time is the duration minus both one-shot animations. Example: Duration 5,
                // start 1.2 s and end 0.8 s give 3.0 s of loop, while a Duration of 1.5 gives 0.
                float start_ani_time = _owner.get().getAniTime(START_ANI_NAME);
                float end_ani_time = _owner.get().getAniTime(END_ANI_NAME);
                float total_ani_time = start_ani_time + end_ani_time;

                if (this.Property.Duration > start_ani_time + end_ani_time)
                {
                    _remain_duration = this.Property.Duration - total_ani_time;
                }
                else
                {
                    _remain_duration = 0.0f;
                }

                _owner.get().playAni(START_ANI_NAME, false, 1.0f, true);
                _state = State.Start;

            }

            public override void deactivate()
            {
                base.deactivate();

                // Only an owner still in the Abnormal state is set to Idle, so a state set by
                // another system is left as it is.
                if (_owner.get().getStateType() == UnitState.Type.Abnormal)
                {
                    _owner.get().setState(UnitState.Type.Idle);
                }

                Logic.Combat.finishedMez(_owner);
            }

            public override void resetMez( Property property )
            {
                float start_ani_time = _owner.get().getAniTime(START_ANI_NAME);
                float end_ani_time = _owner.get().getAniTime(END_ANI_NAME);
                float total_ani_time = start_ani_time + end_ani_time;
                float remain_duration = 0.0f;

                if (property.Duration > start_ani_time + end_ani_time)
                {
                    remain_duration = property.Duration - total_ani_time;
                }

                // Keeps the larger remainder, so a new stun can lengthen but never shorten the
                // loop; with 1.0 s left, a new stun giving 2.0 s raises it to 2.0, while one
                // giving 0.5 leaves 1.0.
                if (_remain_duration < remain_duration)
                {
                    _remain_duration = remain_duration;
                }
            }
            #endregion function
        }
    }
}
