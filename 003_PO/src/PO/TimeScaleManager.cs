/*
 * Plays authored time-scale curves. TimeScaleDataContainer loads the TimeScaleData prefabs named
 * in prefabPathList once at Start and keys them by file name for getData.
 * TimeScaleManager.SetTimeScale(TimeScaleData) starts a curve, and each Update advances it with
 * unscaled time and sets Time.timeScale from it. Once the curve's duration has passed,
 * ResetTimeScale sets the scale back to 1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    // TimeScale 자료.
    public class TimeScaleData : MonoBehaviour
    {
        [SerializeField]
        private float _duration;
        public float Duration { get { return _duration; } }
        [SerializeField]
        private AnimationCurve _timeScaleCurve;

        ///<summary>
        ///return time scale.
        ///t는 초
        ///</summary>
        public float GetTimeScaleCurve(float t)
        {
            // The curve is sampled by fraction of duration. With a duration of 2, t = 1 samples
            // the curve at 0.5. A duration of 0 or less always gives normal speed (1).
            if (_duration > 0.0f)
            {
                float factor = t / _duration;
                return _timeScaleCurve.Evaluate(factor);
            }
            return 1f;
        }

    }
	
	// TimeScale 데이터 컨테이너.
	public class TimeScaleDataContainer : HideSingletonMB<TimeScaleDataContainer>
	{

		[SerializeField]
		public List< string > prefabPathList = new List<string>();
		private Dictionary<string, TimeScaleData> _timeScale_data = new Dictionary<string, TimeScaleData>();

		void Start()
		{
			// 씬에서 TimeScaleData를 사용할 하는 경우 미리 로드 한다.
			_preload();
		}

		// name 아이템의 데이터 가져오기.
		public TimeScaleData getData(string name)
		{
			TimeScaleData returnData = null;
			// Returns null for a name that was never loaded, including any request made before
			// Start has run.
			if (_timeScale_data.TryGetValue(name, out returnData))
				return returnData;
			return null;
		}

		// 리스트 내 아이템을 모두 미리 로드한다.
		void _preload()
		{
			for(int i = 0; i < prefabPathList.Count; ++i)
			{
				// 파일 path => file name 변경.
				string file_name = prefabPathList[i];
				// Only the last path segment is used as the key. For example, "Effects/Hit"
				// becomes "Hit", and a path with no slash is used whole.
				int pos = prefabPathList[i].LastIndexOf("/");
				if(pos >= 0)
					file_name = prefabPathList[i].Remove(0, pos + 1);
				
				GameObject itemObj = SingletonMB<ResourceManager>.Instance.Load("GameData/TimeScaleData", prefabPathList[i]) as GameObject;
				if(itemObj == null)
					continue;
													
				TimeScaleData data = itemObj.GetComponent<TimeScaleData>();
				if(data == null)
					continue;

				// 오브젝트 이름에 file_name 을 넣는다.
				itemObj.name = file_name;
				// The loaded object is parented under the container and kept for lookups.
				itemObj.transform.SetParent(gameObject.transform);
				// Dictionary.Add throws if two paths end in the same file name.
				_timeScale_data.Add(file_name, data);
			}
			
			// Emptied after loading, so the list cannot be used to load the same prefabs again.
			prefabPathList.Clear();
		}
	}
	
    // TimeScale 매니저.
    public class TimeScaleManager : SingletonMB<TimeScaleManager>
    {

        // 진행 중인 TimeScaleData.
        private TimeScaleData _timeScaleCurveData;
        private float _elasped_time;

        public void ResetTimeScale()
        {
            Time.timeScale = 1.0f;
            _timeScaleCurveData = null;
            _elasped_time = 0f;
        }
        public void SetTimeScale(float timeScale)
        {
            Time.timeScale = timeScale;
        }
        // 설정한 시간으로.
        public void SetTimeScale(TimeScaleData timeScaleCurveData)
        {
            // Time.timeScale does not change until the next Update samples the curve.
            _timeScaleCurveData = timeScaleCurveData;
            _elasped_time = 0f;
        }

        public void Update()
        {
            if (_timeScaleCurveData != null)
            {
                // Elapsed time grows with unscaled delta, so the time scale it sets does not slow
                // its own progress. The last step can pass the duration, and the curve is then
                // sampled beyond 1.
                if (_timeScaleCurveData.Duration >= _elasped_time)
                {
                    _elasped_time += Time.unscaledDeltaTime;
                    SetTimeScale(_timeScaleCurveData.GetTimeScaleCurve(_elasped_time));
                }
                else
                {
                    // Runs on the first Update after the duration has passed. It restores a scale
                    // of 1 and drops the curve.
                    ResetTimeScale();
                }
            }
        }
    }

}
