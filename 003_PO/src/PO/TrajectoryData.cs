using System;
using UnityEngine;

namespace PO
{
	/// <summary>
	/// 발사체모션의 종류
	/// </summary>
	public class TrajectoryData : MonoBehaviour
	{
		/// <summary>
		/// A per-asset base speed. SetSpeed changes this serialized value on the component itself.
		/// </summary>
		[SerializeField] private float speed = 10f;
		[SerializeField] private AnimationCurve speedCurve = AnimationCurve.Linear(0f, 1f, 1f, 1f);
		[SerializeField] private float speedCurveTime;
		public float Speed
		{
			get { return speed; }
		}
		public float SpeedCurveTime
		{
			get { return speedCurveTime; }
		}
		public AnimationCurve SpeedCurve
		{
			get { return speedCurve; }
		}

		/// <summary>
		/// Set by each subclass in Awake. A plain TrajectoryData keeps the default, Direct.
		/// </summary>
		public Trajectory.Type Type { get; protected set; }

		// 런타임에 스피드를 변경하고 싶을 때(ex, 그래비티에 끌려가기, 멀어지기 등)
		public void SetSpeed(float speed)
		{
			this.speed = speed;
		}
	}
}
