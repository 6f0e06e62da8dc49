/*
 * Steering flight. Each call turns the heading toward a target object's position or a fixed point
 * by at most MaxAngle degrees, then moves Speed times elapsed time along it. changeTarget can
 * switch between the two target kinds at any time.
 */
using System;
using UnityEngine;

namespace PO
{
	/// <summary>
	/// 유도 궤적 운동
	/// </summary>
	public sealed class Trajectory_Homming : Trajectory
	{
		private enum TargetType
		{
			None,
			Position,
			GameObject,
		}

		private TrajectoryData_Homming _data;
		private Vector3 _target_position = Vector3.zero;
		private GameObject _target_go = null;
		private TargetType _target_type;
		private float _elapsed_time = 0.0f;

		public Trajectory_Homming( TrajectoryData data ) : base( data )
		{
			_data = _origin_data as TrajectoryData_Homming;
		}

		public override void calculate( float elapsed_time )
		{
			_elapsed_time += elapsed_time;
			
			if( Mathf.Approximately( 0f, _data.Speed ) )
			{
				return;
			}
			
			float s1 = 1f;
			float speed = _data.Speed * s1;
			
			
			Vector3 target_pos = Vector3.zero;
			if( _target_type == TargetType.GameObject )
			{
				// If the target object is null, target_pos stays zero and the projectile steers
				// toward the world origin.
				if( _target_go != null )
				{
					target_pos = _target_go.transform.position;
				}
			}
			else if( _target_type == TargetType.Position )
			{
				target_pos = _target_position;
			}
			Vector3 dir = target_pos - _current;
			dir.Normalize();
			
			// 회전 축
			Vector3 axis = Vector3.Cross( _direction, dir );
			
			// 방향이 다르면 회전해야함.
			float cos_t = Vector3.Dot( _direction, dir );
			cos_t = Mathf.Clamp( cos_t, -1.0f, 1.0f );
			cos_t = Mathf.Min( 1f, Mathf.Max( -1f, cos_t ) );
			// Example: a heading of (0,0,1) with the target along (1,0,0) gives cos 0 and 90
			// degrees. With MaxAngle 10, this call turns only 10 degrees, about the axis (0,1,0).
			float rotate_angle = Mathf.Acos( cos_t ) * 180.0f / Mathf.PI;
			
			float s2 = 1f;
			float max_angle = _data.MaxAngle * s2;
			
			// 회전이 이 프레임 속도를 넘기면, 최대치로 적용한다.
			if( rotate_angle >= max_angle )
			{
				rotate_angle = max_angle;
			}
			
			dir = Quaternion.AngleAxis( rotate_angle, axis ) * _direction;


			_current += dir * speed * elapsed_time;
			// The turned direction becomes the heading that the next call steers from.
			_direction = dir;
		}

		public override void start( Vector3 start, Vector3 start_direction, Vector3 target_pos, GameObject target_go )
		{
			_current = start;
			_direction = start_direction;
			_target_position = target_pos;
			_target_go = target_go;
			// A non-null target object is followed; otherwise the fixed target_pos is.
			if( target_go != null )
			{
				_target_type = TargetType.GameObject;
			}
			else
			{
				_target_type = TargetType.Position;
			}
		}

		public override void finish()
		{
		}

		public override void changeTarget( Vector3 pos )
		{
			_target_position = pos;
			_target_type = TargetType.Position;
		}

		public override void changeTarget( GameObject target_go )
		{
			_target_go = target_go;
			_target_type = TargetType.GameObject;
		}
	}
}
