/*
 * Straight flight along a direction fixed in start, at Speed, plus an offset along a perpendicular
 * up vector that follows OffsetYCurve over time. changeTarget and finish are empty, so the path
 * cannot be redirected after launch.
 */
using System;
using UnityEngine;

namespace PO
{
	/// <summary>
	/// 직선 궤적 운동
	/// </summary>
	public sealed class Trajectory_Direct : Trajectory
	{
		private TrajectoryData_Direct _data;
		private float _elapsed_time = 0.0f;
		private Vector3 _start_pos = Vector3.zero;
		private float _dist = 0.0f;

		private Vector3 _up = Vector3.zero;

		public Trajectory_Direct( TrajectoryData data ) : base( data )
		{
			_data = _origin_data as TrajectoryData_Direct;
		}

		public override void calculate( float elapsed_time )
		{
			_elapsed_time += elapsed_time;

			// Zero speed freezes the position, offset included.
			if( Mathf.Approximately( 0f, _data.Speed ) )
			{
				return;
			}

			float s1 = 1f;
			float speed = _data.Speed * s1;


			float t2 = 1f;
			// With OffsetYCurveTime 2 and 1 second elapsed, the curve is read at 0.5; when the
			// time is zero or less, it is read at 1 throughout. OffsetY 3 with a curve value of
			// 0.5 lifts the path 1.5 units.
			if( _data.OffsetYCurveTime > 0f )
			{
				t2 = _elapsed_time / _data.OffsetYCurveTime;
			}
			float s2 = _data.OffsetYCurve.Evaluate( t2 );
			float offset = _data.OffsetY * s2;

			_dist += speed * elapsed_time;
			_current = _start_pos + _direction * _dist;
			_current += _up * offset;

		}
		
		public override void start( Vector3 start, Vector3 start_direction, Vector3 target_pos, GameObject target_go )
		{
			_start_pos = start;
			_current = _start_pos;

			// 이친구는 제 방향을 따라감.
			if (target_go != null)
			{
				target_pos = target_go.transform.position;

				_direction = target_pos - _start_pos;
				_direction.Normalize();

				// 오른 왼 쭉 틀려서 수정
				float realDirection = Mathf.Clamp(Vector3.Dot(start_direction, _direction), -1f, 1f);
				if (realDirection < 0f)
				{
					_direction = start_direction;
				}
			}
			else
			{
				_direction = start_direction;
			}
			// The two cross products make _up the perpendicular to the direction in its vertical
			// plane, so OffsetY lifts the path. For example, a heading of (0,0,1) gives (0,1,0).
			Vector3 right = Vector3.Cross (_direction, Vector3.up);
			_up = Vector3.Cross( right, _direction );
			_up.Normalize();
			

			// 값이 입력되지 않은 경우, 기본값으로
			if( _data.SpeedCurve.keys.Length == 0 )
			{
				_data.SpeedCurve.AddKey( 0f, 1f );
				_data.SpeedCurve.AddKey( 1f, 1f );
			}

			// 값이 입력되지 않은 경우, 기본값으로
			if( _data.OffsetYCurve.keys.Length == 0 )
			{
				_data.OffsetYCurve.AddKey( 0f, 1f );
				_data.OffsetYCurve.AddKey( 1f, 1f );
			}
		}

		public override void finish()
		{
		}

		public override void changeTarget( Vector3 pos )
		{
		}

		public override void changeTarget( GameObject target_go )
		{
		}

	}
}
