/*
 * Edit-mode preview that scrubs a clip on this GameObject and moves the object along X or Y by a
 * curve sampled at the same time. Update samples the clip at _ani_sampling seconds, evaluates
 * _ani_curve there, scales the result by _proportion and places the object at its base position
 * plus that offset. In play mode it does nothing.
 */
using UnityEngine;

namespace PO
{
    [ExecuteInEditMode]
    public class CheckAnimationWithCurve : MonoBehaviour
    {
        enum DIRECTION
        {
            DIR_X = 0,
            DIR_Y = 1
        }

        [SerializeField]
        Animation _animation;

        [SerializeField]
        AnimationClip _ani_clip;

        [ShowOnly]
        [SerializeField]
        float _ani_length;

        /// <summary>
        /// Scrub time in seconds; Update caps it at the clip length.
        /// </summary>
        [SerializeField]
        [Range(0, 10)]
        float _ani_sampling;

        [SerializeField]
        AnimationCurve _ani_curve = AnimationCurve.Linear(0, 0, 0, 0);

        [SerializeField]
        DIRECTION _dir = DIRECTION.DIR_Y;

        /// <summary>
        /// Raised to at least 1 on every edit-mode update.
        /// </summary>
        [SerializeField]
        float _proportion = 1;

        float _curve_value;

        Vector3 _init_pos = Vector3.zero;
        /// <summary>
        /// Offset from _init_pos; only the chosen axis is rewritten, and the other keeps its last
        /// value.
        /// </summary>
        Vector3 _pos = Vector3.zero;

        void OnEnable()
        {
            if(_animation == null)
            {
                _animation = GetComponent<Animation>();
            }

            if(_ani_clip != null)
            {
                _ani_length = _ani_clip.length;
            }

            // Subtracts the current offset so that re-enabling recovers the same base position
            // instead of stacking offsets.
            _init_pos = transform.position - _pos;
        }

        void Start()
        {
           
        }

        void Update()
        {
            if (Application.isPlaying) return;

            if ((_ani_clip == null) || (_ani_curve == null))
            {
                return;
            }

            _ani_length = _ani_clip.length;
            _proportion = Mathf.Max(_proportion, 1);
            _ani_sampling = Mathf.Min(_ani_sampling, _ani_length);

            _ani_clip.SampleAnimation(gameObject, _ani_sampling);

            // 저장된 커브 값을 가져온다.
            _curve_value = _ani_curve.Evaluate(_ani_sampling) * _proportion;

            // E.g. sampling 2, a curve value of 0.5 at 2 and proportion 3 move the object 1.5
            // along the chosen axis.
            if (_dir == DIRECTION.DIR_X)
            {
                _pos.x = _curve_value;
            }
            else if (_dir == DIRECTION.DIR_Y)
            {
                _pos.y = _curve_value;
            }

            transform.position = _init_pos + _pos;
        }

    }//class End
}
