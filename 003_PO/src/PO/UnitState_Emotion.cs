/*
 * Plays a looping emote clip, for the hero units the holder registers it for. enter first
 * dismounts a riding hero, then hides the weapon and plays the clip named in UnitStateData_Emotion
 * with its end callback attached. During the state, PlaySound messages collect sound helpers and a
 * Hit message fires the end callback. leave shows the weapon again and fades out every collected
 * sound.
 */
using System;
using System.Collections.Generic;
using PO;
using PO.Logic;
using UnityEngine;

namespace PO
{

    public sealed class UnitStateData_Emotion : UnitStateData
    {
        public String EmotionAniName
        {
            get;
            set;
        }

        /// <summary>
        /// Handed to playAni as its completion action and also called directly when a Hit message
        /// arrives, so it can run more than once in one visit.
        /// </summary>
        public Action EmotionEndCallback
        {
            get;
            set;
        }
    }

    public sealed class UnitState_Emotion : UnitState
    {
        private UnitStateData_Emotion _unitStateData_Emotion = null;
        /// <summary>
        /// Cleared at the start of each enter and faded out in leave; leave itself does not empty
        /// the list.
        /// </summary>
        private List<SoundHelper> soundHelpers = new List<SoundHelper>();

        public UnitState_Emotion(UnitRef owner) : base(owner, Type.Emotion)
        {

        }


        public override void update(float elapsed_time)
        {
        }

        public override void enter(Type prev_state_type, UnitStateData state_data, params object[] prev_state_data)
        {
            soundHelpers.Clear();
            // Coming from Jump or Corpse, enter does nothing further: no dismount, no clip, and
            // _unitStateData_Emotion keeps its value from the previous visit.
            if (prev_state_type == Type.Jump || prev_state_type == Type.Corpse)return;
            // Dismounting happens before the data check, so it also runs when no data is passed.
            _CheckRide();

            _unitStateData_Emotion = (UnitStateData_Emotion)state_data;
            // Without data, the weapon stays visible and no clip is started.
            if (_unitStateData_Emotion == null) return;

            _SetVisibleWeapon(false);
            this._owner.get().playAni(_unitStateData_Emotion.EmotionAniName, false, isLooping: true, isBlending: true,
                action: _unitStateData_Emotion.EmotionEndCallback);
        }

        public override void leave()
        {
            _SetVisibleWeapon(true);
            _ClearSoundHelper();
        }

        public override void message(Message msg, params object[] args)
        {
            switch (msg)
            {
                case Message.Hit:
                {
                    if (_unitStateData_Emotion != null && _unitStateData_Emotion.EmotionEndCallback != null)
                        _unitStateData_Emotion.EmotionEndCallback();
                    break;
                }
                case Message.PlaySound:
                    // args[0] must be a SoundHelper; anything else makes this cast throw.
                    SoundHelper soundHelper = (SoundHelper)args[0];
                    soundHelpers.Add(soundHelper);
                    break;
            }
        }

        public override object[] getExtraData()
        {
            return null;
        }

        private void _SetVisibleWeapon(bool visible)
        {
            HeroRef hero = this._owner.asHero();
            if (Ref.check(hero))
            {
                hero.get().SetVisibleWeapon(visible);
            }
        }

        private void _CheckRide()
        {
            // For the local player's hero, this asks Ride.ReqUnLoadRideImmediate to unload the
            // equipped ride by its index, and does nothing if no ride is equipped. Any other
            // riding hero has its ride unloaded directly through Ride.UnLoadRide.
            HeroRef thishero = this._owner.asHero();
            if (Ref.check(thishero))
            {
                if (Ref.check(thishero))
                {
                    if (thishero.get().GetRideMode() == UnitState.RideMode.On)
                    {
                        if (World.Instance.isMyHero(_owner))
                        {
                            Shared.RideData ride = Account.Instance.RideContainer.EquippedRideData;
                            if (ride == null) return;
                            Ride.ReqUnLoadRideImmediate(ride.Idx);
                        }
                        else
                        {
                            Ride.UnLoadRide(thishero.asUnit(), true);
                        }
                    }
                }
            }
        }

        private void _ClearSoundHelper()
        {
            // Null entries are skipped, and each remaining sound fades out over 0.2 seconds.
            for (int i = soundHelpers.Count - 1; i >= 0; i--)
            {
                if (soundHelpers[i] != null)
                {
                    soundHelpers[i].stopFadeOut(0.2f);
                }
            }
        }
    }
}
