using UnityEngine;

namespace PO
{
    /// <summary>
    /// Field-of-view ratio curve sampled over a fixed time; the curve is read on a 0 to 1 scale.
    /// </summary>
    public sealed class CameraFOVZoomData : MonoBehaviour
    {
        public float Time
        {
            get { return _time; }
        }

        /// <summary> 시간 </summary>
        [SerializeField]
        float _time = 0f;
        /// <summary> 시야각 변경 커브 </summary>
        [SerializeField]
        AnimationCurve _fovZoomCurve;

        /// <summary>
        /// 시야각 비율 구하기(MS로 전달)
        /// </summary>
        /// <param name="t">시간</param>
        /// <returns>시야각 비율</returns>
        public float GetFOVZoomCurve(float t)
        {
            if (Time > 0)
            {
                // Time is normalised, so t equal to Time reads the curve at 1; for example t 250
                // with Time 500 reads 0.5.
                float elapsed_time = t / Time;
                return _fovZoomCurve.Evaluate(elapsed_time);
            }

            // With no positive time the ratio stays at 1.
            return 1f;
        }
    }
}
