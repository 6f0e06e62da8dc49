/*
 * Extension methods that give an Animator calls shaped like the legacy Animation API, so code can
 * fetch clips by name, check what is playing, read the playing time in seconds and jump to a time.
 * Clip lookups scan the runtime controller's clip list by exact name, and the state queries read
 * layer 0 only. Time relies on a caller-supplied table from state short-name hashes to clip names
 * to find clip lengths.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO
{
    // * 메모리 할당없이, Animator 에서 기본으로 사용할 수 있도록 수정하였습니다.
    public static class AnimatorExtentionMethods
    {        
        /// <summary>
        /// Linear scan returning the first clip whose name matches exactly; null for a null
        /// animator, a missing controller or no match.
        /// </summary>
        public static AnimationClip GetClip(this Animator animator, string name)
        {
            if (animator == null) return null;

            if (animator.runtimeAnimatorController == null)
                return null;

            AnimationClip[] _clips = animator.runtimeAnimatorController.animationClips;
            for (int i = 0; i < _clips.Length; ++i)
            {
                if (_clips[i].name.Equals(name))
                {
                    return _clips[i];
                }
            }

            return null;
        }

        public static void Stop(this Animator animator)
        {
            animator.StopPlayback();
        }

        public static void Stop(this Animator animator, string name)
        {
            animator.StopPlayback();
        }

        /// <summary>
        /// Compares against layer 0's current state, so during a transition it is the state being
        /// left that matches.
        /// </summary>
        public static bool IsPlaying(this Animator animator, string name)
        {
            if (animator.GetCurrentAnimatorStateInfo(0).IsName(name))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// While layer 0 is in transition the incoming state is measured, otherwise the current
        /// one. The hash is turned into a name through dic_name_hash; if a clip of that name exists
        /// its length is used, else the state's own length. normalizedTime is clamped to 0..1, so
        /// half way through a 2 s clip gives 1 s, and a looping state at 2.3 gives the full length.
        /// </summary>
        public static float Time(this Animator animator, IDictionary<int, string> dic_name_hash)
        {
            AnimatorStateInfo curState = animator.GetCurrentAnimatorStateInfo(0);
            AnimatorStateInfo nextState = animator.GetNextAnimatorStateInfo(0);
            bool inTransition = animator.IsInTransition(0);
            float time = 0.0f;
            string curAnim = string.Empty;

            if (inTransition)
            {
                if(dic_name_hash.ContainsKey(nextState.shortNameHash))
                    curAnim = dic_name_hash[nextState.shortNameHash];

                float totalTime = nextState.length;
                AnimationClip _clip = animator.GetClip(curAnim);
                if (_clip != null)
                    totalTime = _clip.length;

                time = Mathf.Clamp01(nextState.normalizedTime) * totalTime;
            }
            else
            {
                if (dic_name_hash.ContainsKey(curState.shortNameHash))
                    curAnim = dic_name_hash[curState.shortNameHash];

                float totalTime = curState.length;
                AnimationClip _clip = animator.GetClip(curAnim);
                if (_clip != null)
                    totalTime = _clip.length;

                time = Mathf.Clamp01(curState.normalizedTime) * totalTime;
            }

            return time;
        }

        public static AnimationClip[] GetAnimationClip(this Animator animator)
        {
            return animator.runtimeAnimatorController.animationClips;
        }

        /// <summary>
        /// Converts seconds to normalized time, e.g. 0.75 s on a 1.5 s clip plays from 0.5, and
        /// jumps there on layer 0, which needs a state named like the clip. A disabled Animator is
        /// enabled first so Play takes effect.
        /// </summary>
        public static void Sample(this Animator animator, AnimationClip ani_clip, float time)
        {
            if (animator.enabled == false) animator.enabled = true;

            float normalized_time = time / ani_clip.length;
            animator.Play(ani_clip.name, 0, normalized_time);
        }

        /// <summary>
        /// Does the same as Sample.
        /// </summary>
        public static void update(this Animator animator, AnimationClip ani_clip, float time)
        {
            if (animator.enabled == false) animator.enabled = true;

            float normalized_time = time / ani_clip.length;
            animator.Play(ani_clip.name, 0, normalized_time);
        }
    }
}
