using System;
using UnityEngine;

namespace PO
{
	/// <summary>
	/// 포물선 운동을 하기위한 트렌젝토리 데이터
	/// </summary>
	public sealed class TrajectoryData_Parabola : TrajectoryData
	{
		// Serialize Fields
		[SerializeField] private float angle = 45.0f;
		/// <summary>
		/// Angle and power settings used by parabolic shots.
		/// </summary>
		[SerializeField] private float power = 7.0f;
		
		// Property
		public float Angle
		{
			get { return angle; }
		}
		public float Power
		{
			get { return power; }
		}

		private void Awake()
		{
			Type = Trajectory.Type.Parabola;
		}
	}
}
