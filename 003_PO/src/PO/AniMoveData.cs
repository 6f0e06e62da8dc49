/*
 * Measures how far an animation clip moves a target object between two clip times, keeping only
 * the forward (local z) part and turning it toward a given direction. Start caches the target
 * transform, its start position and the clip state, so the other methods need Start to have run
 * first. start and reset rewind the clip and put the target back at its start position.
 * CalcRelative stores the unrotated step for getRelative until _resetRelative clears it.
 */
using UnityEngine;

namespace PO
{
    public sealed class AniMoveData : MonoBehaviour
    {
        Vector3 _relative = Vector3.zero;
        Vector3 _init_pos = Vector3.zero;

        [SerializeField]
        GameObject moveObject;
        bool _finished = false;

        Transform _transform;
        Animation _animation;
        AnimationState _aniState = null;

        void Awake()
        {

        }
        void Start()
        {
            _transform = moveObject.transform;
            _init_pos = _transform.position;

            _animation = GetComponent<Animation>();
            _aniState = _animation["Take 001"];
        }

        public void reset()
        {
            _aniState.time = 0.0f;
            _transform.position = _init_pos;
            _relative = Vector3.zero;
            _finished = true;
        }
        public void start(float speed, Vector3 direction)
        {
            _aniState.time = 0.0f;
            _aniState.speed = speed;
            _transform.position = _init_pos;
            _finished = false;
        }

        /// <summary>
        /// Reports done once the clip time reaches its length; before that it returns the flag that
        /// reset sets and start clears.
        /// </summary>
        public bool isFinished()
        {
            if (_aniState.time >= _aniState.length) return true;

            return _finished;
        }

        public Vector3 getRelative()
        {
            return _relative;
        }

        //Unit에서 호출
        public void _resetRelative()
        {
            _relative = Vector3.zero;
        }

        /// <summary>
        /// Samples the clip at both times, clamping each to the clip length, and leaves the target
        /// at the second pose; e.g. length 1.0, preAniTime 0.9, deltaAniTime 0.2 samples 0.9 and
        /// 1.0, so only 0.1 of movement is measured.
        /// </summary>
        public Vector3 CalcRelative(float preAniTime, float deltaAniTime, Vector3 dir)
        {
            _aniState.weight = 1.0f;
            _aniState.enabled = true;
            _aniState.time = (_aniState.length <= preAniTime) ? _aniState.length : preAniTime;
            _animation.Sample();

            Vector3 pos0 = _transform.position;

            float aniTime = preAniTime + deltaAniTime;
            _aniState.time = (_aniState.length <= aniTime) ? _aniState.length : aniTime;
            _animation.Sample();

            Vector3 pos1 = _transform.position;
            _aniState.enabled = false;

            // Zeroing x and y keeps forward motion only, and LookRotation maps local +z onto dir.
            _relative = pos1 - pos0;
            _relative.x = 0.0f;
            _relative.y = 0.0f;

            return Quaternion.LookRotation(dir) * _relative;
        }

        //setDirection은 사용하지 않고, 새로 움직이는 방향에 따라 start함수를 다시 호출한다.
        public void setDirection(Vector3 direction)
        {
        }
    }
}
