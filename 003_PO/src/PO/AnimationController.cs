/*
 * Drives a legacy Animation component found on the same GameObject, for objects other than units,
 * and remembers the last clip it started so a repeated request does not restart it. Animation
 * events go through a table from integer IDs to callbacks: AddAniEventToClip adds a clip event
 * naming OnAnimationEvent and stores the callback, and OnAnimationEvent looks the ID up when Unity
 * fires the event. Awake must run before any other method, since each one reads the component it
 * caches.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace PO
{
    /// <summary>
    /// *** 
    /// Unit에 붙지 않는 기본 AnimationComponent
    /// Unit을 제외한 object들에서 사용 가능하도록 작성
    /// ***
    /// </summary>
    public class AnimationController : MonoBehaviour
    {
        /// <summary>
        /// Fetched in Awake; stays null if the GameObject has no Animation component.
        /// </summary>
        Animation _anim;
        /// <summary>
        /// Name of the last clip PlayAni actually started. SkipPlayAni and StopAnimation leave it
        /// unchanged, so after a stop the same name is skipped unless force is set.
        /// </summary>
        String cur_ani_name = null;

        void Awake()
        {
            _anim = GetComponent<Animation>();
        }

        public Animation GetAnimation()
        {
            return _anim;
        }
        /// <summary>
        /// A name with no clip in the component is ignored, and the remembered name stays as it
        /// was. Replaying the current clip with force stops it first and restarts it from time
        /// zero.
        /// </summary>
        public void PlayAni(string name, bool loop = false, float speed = 1.0f, bool force = false, bool no_blend = false)
        {
            if (cur_ani_name == name && force == false)
            {
                return;
            }
            if (_anim.GetClip(name) != null)
            {
                if (loop)
                {
                    _anim.wrapMode = WrapMode.Loop;
                }
                else
                {
                    _anim.wrapMode = WrapMode.Once;
                }
                if (cur_ani_name == name)
                    _anim.Stop(name);
                AnimationState state = _anim[name];
                state.time = 0;
                state.speed = speed;
                if (no_blend)
                {
                    _anim.Play(name, PlayMode.StopAll);
                }
                else
                {
                    // Blends in over Config.AnimationBlendTime seconds while fading out every
                    // other playing state.
                    _anim.CrossFade(name, Config.AnimationBlendTime, PlayMode.StopAll);
                }
                cur_ani_name = name;
            }
        }
        public void StopAnimation()
        {
            _anim.Stop();
        }

        public void RewindAni()
        {
            _anim.Rewind();
        }

        /// <summary>
        /// realPosTime is a fraction of the clip length: with a 2 s clip, 0.25 starts at 0.5 s, and
        /// zero or less keeps the state's current time. The clip plays with the default play mode
        /// and is not recorded as the current clip.
        /// </summary>
        public void SkipPlayAni(string name, float realPosTime = 0.0f)
        {
            if (realPosTime > 0.0f)
            {
                _anim[name].time = _anim[name].length * realPosTime;
            }

            _anim.Play(name);
        }

        /// <summary>
        /// Callbacks by event ID; an ID keeps its first callback until a once-event removes it.
        /// </summary>
        private Dictionary<int, Action> _eventTable = new Dictionary<int, Action>();
        /// <summary>
        /// eventPosRate is a 0..1 fraction of the clip, so a 1.5 s clip with rate 0.4 gets its
        /// event at 0.6 s. If the clip already has an event with this ID, no second event is added
        /// but the callback is still registered. An ID already in the table, or a null callback, is
        /// ignored. The once flag lives in the clip event, so the first registration for an ID
        /// fixes it.
        /// </summary>
        public void AddAniEventToClip(string name, float eventPosRate, int eventID, Action eventMethod, bool eventOnce = false)
        {
            bool bHas = false;
            AnimationClip aniClip = _anim.GetClip(name);
            if (aniClip == null)
            {
                return;
            }
            for (int i = 0; i < aniClip.events.Length; ++i)
            {
                if (aniClip.events[i].intParameter.Equals(eventID))
                {
                    bHas = true;
                    break;
                }
            }

            if (_eventTable.ContainsKey(eventID))
            {
                return;
            }
            if (eventMethod == null) return;
            if (!bHas)
            {
                AnimationEvent event_ = new AnimationEvent();

                // 0~1의 사이로 넣어주어야 한다.
                // 실제 플레이되는 시간이 아님!
                event_.time = aniClip.length * eventPosRate;
                
                // Unity calls the method with this name on the GameObject's components when
                // playback reaches the event, which lands in OnAnimationEvent below.
                event_.functionName = "OnAnimationEvent";
                event_.intParameter = eventID;
                event_.stringParameter = eventOnce ? "once" : "none";
                aniClip.AddEvent(event_);
            }
            _eventTable.Add(eventID, eventMethod);
        }
        /// <summary>
        /// Runs the callback registered for the event's ID, if any. For a once-event the table
        /// entry is dropped while the clip event remains: later passes find no callback, and a new
        /// AddAniEventToClip with that ID only refills the table.
        /// </summary>
        private void OnAnimationEvent(AnimationEvent anim_event)
        {
            int id_ = anim_event.intParameter;
            if (_eventTable.ContainsKey(id_))
            {
                _eventTable[id_]();
            }

            if(anim_event.stringParameter == "once")
            {
                _eventTable.Remove(id_);
            }
        }
    }//End_of_AnimationController
}
