/*
 * Settings for homing flight: MaxAngle caps the degrees the heading may turn per calculate call.
 * Awake tags the component Homming, so Projectile builds a Trajectory_Homming for it.
 */
using System;
using UnityEngine;

namespace PO
{
	/// <summary>
	/// 휘어지는 운동을 위한 트렌젝토리 데이터
	/// </summary>
	public sealed class TrajectoryData_Homming : TrajectoryData
	{
		// Serialize Fields
		[SerializeField] private float maxAngle;
		[SerializeField] private AnimationCurve maxAngleCurve = AnimationCurve.Linear( 0f, 1f, 1f, 1f );
		[SerializeField] private float maxAngleCurveTime;
		
		// Property
		public float MaxAngle
		{
			get { return maxAngle; }
		}
		public AnimationCurve MaxAngleCurve
		{
			get { return maxAngleCurve; }
		}
		public float MaxAngleCurveTime
		{
			get { return maxAngleCurveTime; }
		}

		private void Awake()
		{
			Type = Trajectory.Type.Homming;
		}
	}
}
