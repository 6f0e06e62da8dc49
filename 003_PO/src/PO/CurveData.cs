/*
 * Holds two editable animation curves. On the first read of any InitValue or TotalTime property,
 * it caches each curve's length (the time of its last key) and its value at initRatio of that
 * length. evaluate_1 and evaluate_2 read the curves directly and cache nothing.
 */
using UnityEngine;

namespace PO
{
	public class CurveData : MonoBehaviour
	{
		[HideInInspector]
		public AnimationCurve curve1 = AnimationCurve.Linear(0, 0, 1, 1);
		[HideInInspector]
		public AnimationCurve curve2 = AnimationCurve.Linear(0, 0, 1, 1);

		[HideInInspector]
		public float initRatio = 0f;

		bool _init_flag = false;

		float _initValue_1;
		float _initValue_2;

		float _total_time_1;
		float _total_time_2;


		public float InitRatio { get { return initRatio; } }

		/// <summary>
		/// Whichever getter runs first fills all four cached values, so later edits to the curves
		/// or to initRatio do not reach these properties.
		/// </summary>
		public float InitValue_1 { get { if (!_init_flag) { _awake(); _init_flag = true; } return _initValue_1; } }

		public float InitValue_2 { get { if (!_init_flag) { _awake(); _init_flag = true; } return _initValue_2; } }

		public float TotalTime_1 { get { if (!_init_flag) { _awake(); _init_flag = true; } return _total_time_1; } }

		public float TotalTime_2 { get { if (!_init_flag) { _awake(); _init_flag = true; } return _total_time_2; } }

		public float evaluate_1(float time)
		{
			return curve1.Evaluate(time);
		}

		public float evaluate_2(float time)
		{
			return curve2.Evaluate(time);
		}


		void _awake()
		{

			Keyframe key1 = curve1.keys[curve1.keys.Length - 1];
			// Example: a last key at time 2 with initRatio 0.25 evaluates the curve at time 0.5; a
			// curve with no keys makes the index -1 and throws.
			float time1 = key1.time * initRatio;
			_initValue_1 = evaluate_1(time1);
			_total_time_1 = key1.time;

			Keyframe key2 = curve2.keys[curve2.keys.Length - 1];
			float time2 = key2.time * InitRatio;
			_initValue_2 = evaluate_2(time2);
			_total_time_2 = key2.time;
		}



	}
}
