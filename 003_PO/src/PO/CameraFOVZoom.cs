using UnityEngine;

namespace PO
{
    /// <summary>
    /// Plays one CameraFOVZoomData curve over its time and exposes the current field-of-view ratio;
    /// Start must be called before Update.
    /// </summary>
    public class CameraFOVZoom
    {
        public float FOVRatio
        {
            get { return _fovRatio; }
        }

        /// <summary> 카메라 시야각 비율 </summary>
        float _fovRatio;
        /// <summary> 경과 시간 </summary>
        float _elapsed_time;
        /// <summary> 총 시간 </summary>
        float _fovZoomTime;
        /// <summary> 데이터 </summary>
        CameraFOVZoomData _fovZoomData;
        /// <summary> 종료 여부 </summary>
        bool _isFinished;

        /// <summary>
        /// 시작
        /// </summary>
        public void Start(CameraFOVZoomData fovZoomData)
        {
            // Elapsed time is reset here, so a reused instance replays from the start.
            _elapsed_time = 0.0f;
            _fovZoomData = fovZoomData;
            _fovRatio = fovZoomData.GetFOVZoomCurve(0.0f);
            _fovZoomTime = fovZoomData.Time;
            _isFinished = false;
        }

        /// <summary>
        /// 갱신(elapsed time은 MS단위로 전달)
        /// </summary>
        public void Update(float elapsed_time)
        {
            // Once finished the ratio stays at the last evaluated value.
            if (_isFinished)
            {
                return;
            }

            // 경과 시간 갱신
            _elapsed_time += elapsed_time;

            // 시야각 비율 갱신
            _fovRatio = _fovZoomData.GetFOVZoomCurve(_elapsed_time);

            // 종료 체크
            if (_fovZoomTime > 0.0f &&
                _fovZoomTime <= _elapsed_time)
            {
                // A zero or negative Time never finishes, and the data then always returns a ratio
                // of 1.
                _isFinished = true;
            }
        }

        /// <summary>
        /// 끝났는지 체크
        /// </summary>
        public bool IsFinished()
        {
            return _isFinished;
        }
    }
}
