/*
 * Abstract flight path. Subclasses advance the shared _current and _direction in calculate, and
 * Projectile reads them through getPosition and getDirection. start must run before the first
 * calculate. Type names the subclass that a data component asks for.
 */
using System;
using UnityEngine;

namespace PO
{
	/// <summary>
	/// 궤적 인터페이스
	/// </summary>
	public abstract class Trajectory
	{
		public enum Type
		{
			Direct,
			Parabola,
			Homming
		}

		protected TrajectoryData _origin_data = null;

		protected Vector3 _current = Vector3.zero;
		protected Vector3 _direction = Vector3.zero;
		
		public Trajectory( TrajectoryData data )
		{
			_origin_data = data;
		}

		public Vector3 getPosition()
		{
			return _current;
		}

		public Vector3 getDirection()
		{
			return _direction;
		}

		/// <summary>
		/// 경과 시간과 함께 궤적을 계산한다.
		/// </summary>
		/// <param name="elapsed_time"></param>
		public abstract void calculate( float elapsed_time );

		public abstract void start( Vector3 start, Vector3 start_direction, Vector3 target_pos, GameObject target_go );
		public abstract void finish();
		public abstract void changeTarget ( Vector3 pos );
		public abstract void changeTarget ( GameObject target_go );
	}
}
