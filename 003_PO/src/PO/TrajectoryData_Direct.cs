/*
 * Settings for straight flight: an offset of OffsetY scaled by OffsetYCurve over OffsetYCurveTime
 * seconds. Awake tags the component Direct, so Projectile builds a Trajectory_Direct for it.
 */
using System;
using UnityEngine;

namespace PO
{
	/// <summary>
	/// 직선운동을 위한 트렌젝토리 데이터
	/// </summary>
	public sealed class TrajectoryData_Direct : TrajectoryData
	{
		// Serialize Fields
		[SerializeField] private float offsetY;
		[SerializeField] private AnimationCurve offsetYCurve = AnimationCurve.Linear( 0f, 1f, 1f, 1f );
		[SerializeField] private float offsetYCurveTime;
		
		// Property
		public float OffsetY
		{
			get { return offsetY; }
		}
		public AnimationCurve OffsetYCurve
		{
			get { return offsetYCurve; }
		}
		public float OffsetYCurveTime
		{
			get { return offsetYCurveTime; }
		}

		private void Awake()
		{
			Type = Trajectory.Type.Direct;
		}
	}
}
