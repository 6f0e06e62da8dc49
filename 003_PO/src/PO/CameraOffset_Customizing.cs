/*
 * Character customization camera. update tilts the view direction by AngleFromHorizon, eases the
 * follow distance and vertical offset toward the shared values, lets collision shorten the
 * distance, then either blends position, FOV and pitch over
 * Config.CharacterCustomizingModeChangeTime while a change started by SetPivotType or SetDirty
 * runs, or places the camera directly. SetTarget must run before a face pivot is chosen, since
 * that reads the head transform and bone effector. Positioning is skipped while CameraAnchor is in
 * customizing mode showing its movie camera.
 */
using UnityEngine;
using PParam3;
namespace PO
{
	sealed class CameraOffset_Customizing : CameraOffset
	{
		private Vector3 _target_direction = Vector3.zero;
		float COLLISION_RADIUS = 0.5f;
		private int COLLISION_LAYERS;

		UnityEngine.Vector3 _startPos = Vector3.zero;
		UnityEngine.Vector3 _targetPos = Vector3.zero;

		private HeroRef _targetRef;
		private Transform _targetTrans;
		private Transform _targetTransHead;
		private float targetHeadPositionY;
		private PParamData_One.CustomizingCameraPivotType currPivotType;

		private CurveData _curveData;
		private float _startFOV;
		private float _startAngleFromHorizon;
		private float _targetFOV;

		private bool _isChanging;
		private bool _changeImmediate;
		private float _currTime;

		private float _prevHeight;

		public override void update(float elapsed_time)
		{
			// hori is horizontal and perpendicular to _direction; rotating about it by
			// AngleFromHorizon tilts the view up or down.
			Vector3 hori = Vector3.Cross( _direction, Vector3.up );
			Vector3 dir = UnityEngine.Quaternion.AngleAxis(_values.AngleFromHorizon, hori) * _direction;


			// Distance eases first and collision may then shorten it, so a hit this frame holds
			// until the next _returnDist pulls it back.
			_returnDist(elapsed_time);
			_checkCollision( dir );
			_updateZoom(elapsed_time);

			// For the face pivot the head's world y, captured in SetPivotType, is added; e.g.
			// offset 0.2 and head at 1.6 give a pivot height of 1.8.
			float pivotHeight = _offset_y + ( currPivotType == PParamData_One.CustomizingCameraPivotType.CCPT_Face ? targetHeadPositionY : 0 );
			Vector3 target_pos = new Vector3(0, pivotHeight, 0);

			if( SingletonMB<CameraAnchor>.Instance == null ||
				CameraMode.Customzing != SingletonMB<CameraAnchor>.Instance.getCurrentMode() ||
				!SingletonMB<CameraAnchor>.Instance.IsMovieCamera() )
			{
				if( _isChanging )
				{
					// During a change the distance comes straight from the curve at CurveRatio,
					// not from the eased, collision-limited _target_to_dist.
					float tempToDist = _curveData.evaluate_2( _values.CurveRatio );
					_targetPos = target_pos + dir * tempToDist;

					_currTime += elapsed_time;


					// Example: a change time of 0.5 with 0.25 elapsed gives 0.5, halfway between
					// the start pose and the target pose.
					float changeTimeRatio = _currTime / Config.CharacterCustomizingModeChangeTime;

					// On finish, _target_to_dist is snapped to TargetToDist so later frames start
					// from the new distance, and zoom, turned off by SetPivotType, is enabled
					// again.
					if ( _changeImmediate || changeTimeRatio >= 1.0f )
					{
						_isChanging = false;
						_changeImmediate = false;
						_values.EnableZoom = true;

						_target_to_dist = _values.TargetToDist;
						changeTimeRatio = 1.0f;
					}
				
					_transform.position = Vector3.Lerp(_startPos, _targetPos, changeTimeRatio);
					_camera.fieldOfView = Mathf.Lerp( _startFOV, _targetFOV, changeTimeRatio );
					_values.AngleFromHorizon = Mathf.Lerp( _startAngleFromHorizon, _values.InitAngle, changeTimeRatio );

					UnityEngine.Debug.DrawRay( _targetPos + (Vector3.left *0.5f) , Vector3.right, Color.magenta );
					UnityEngine.Debug.DrawRay( _targetPos + (Vector3.up * 0.5f) , Vector3.down, Color.magenta );
					UnityEngine.Debug.DrawRay( _targetPos + (Vector3.back * 0.5f) , Vector3.forward, Color.magenta );
				}
				else
				{
					// Outside a change the camera is placed at once at the eased,
					// collision-limited distance along the tilted direction.
					Vector3 target = target_pos + dir * (_target_to_dist);
					Vector3 temp = ( target - _transform.position );
					temp.Normalize();
					float dis = ( target - _transform.position ).sqrMagnitude;
					UnityEngine.Debug.DrawLine( Vector3.zero,
												new Vector3( 0, Mathf.Lerp( _prevHeight, pivotHeight, Config.CameraDistReturnSpeed * elapsed_time ) ), 
												Color.magenta );
					_transform.position = target;
					UnityEngine.Debug.DrawRay( target + Vector3.left *0.5f , Vector3.right, Color.yellow );
					UnityEngine.Debug.DrawRay( target + Vector3.up *0.5f , Vector3.down, Color.yellow );
					UnityEngine.Debug.DrawRay( target + Vector3.back *0.5f , Vector3.forward, Color.yellow );
				}

				_transform.localRotation = Quaternion.Euler(Vector3.right * _values.AngleFromHorizon);
			}
		}

		/// <summary>
		/// Restarts a change from the current pose and rereads offset and distance from _curveData
		/// at CurveRatio, so SetPivotType must have set _curveData first. _targetFOV is left as is,
		/// and with immediately true the next update ends the change at ratio 1.
		/// </summary>
		public void SetDirty(bool immediately = true)
		{
			_currTime = 0;
			_isChanging = true;
			_startPos = _transform.position;
			_startFOV = _camera.fieldOfView;
			_startAngleFromHorizon = _values.AngleFromHorizon;
			// Setting _offset_y together with OffsetY leaves _updateZoom nothing to ease.
			_offset_y = _curveData.evaluate_1( _values.CurveRatio );

			_values.OffsetY = _curveData.evaluate_1( _values.CurveRatio );
			_values.TargetToDist = _curveData.evaluate_2( _values.CurveRatio );

			if( immediately )
			{
				_changeImmediate = true;
			}
		}

		public override void setup( Camera camera, GameObject offset_go, CameraValues values )
		{
			base.setup( camera, offset_go, values );
			// Starting at CCPT_None makes SetPivotType(CCPT_None) return at once; any other type
			// starts a change.
			currPivotType = PParamData_One.CustomizingCameraPivotType.CCPT_None;
			_target_to_dist = _values.TargetToDist;
			// _isChanging is still false, so this flag makes the first change started by
			// SetPivotType end on its first update.
			_changeImmediate = true;
			COLLISION_LAYERS = LayerMask.GetMask("Terrain", "Lightmapped_hi", "Cam_Collider");

		}
		public void SetTarget( HeroRef targetRef )
		{
			_targetRef = targetRef;
			_targetTrans = targetRef.get().getRootTransform();
			_targetTransHead = _targetTrans.FindInChild( "Head" );
		}

		/// <summary>
		/// Starts a blended change to the new pivot from the current position, FOV and pitch, with
		/// zoom easing off until it ends; a repeat of the current type does nothing.
		/// </summary>
		public void SetPivotType( PParamData_One.CustomizingCameraPivotType pivotType )
		{
			if( currPivotType == pivotType )
			{
				return;
			}
			_isChanging = true;
			_values.EnableZoom = false;
			_currTime = 0;

			currPivotType = pivotType;

			_startPos = _transform.position;
			_startFOV = _camera.fieldOfView;
			_startAngleFromHorizon = _values.AngleFromHorizon;

			int curveIndex = 0;
			float curveRatio = 0f;
			float distRatio = 0f;
			// Face pivot: curve 1 at ratio 0, face FOV, no collision and the head height fixed
			// now. Any other pivot: curve 0 at ratio 1, scene FOV and single-ray collision.
			if( currPivotType == PParamData_One.CustomizingCameraPivotType.CCPT_Face )
			{
				curveIndex = 1;
				curveRatio = 0;
				distRatio = 0;
				_targetFOV = Config.CharacterCustomizingFaceCameraFov;
				_values.CollisionMode = CameraCollisionMode.None;
				targetHeadPositionY = _targetTransHead.position.y;
			}
			else
			{
				curveIndex = 0;
				curveRatio = 1f;
				distRatio = 1f;
				_targetFOV = Config.CharacterSceneCameraFov;
				_values.CollisionMode = CameraCollisionMode.OneLine;
			}

			SingletonMB<CameraAnchor>.Instance.SetCurveData( curveIndex );
			SingletonMB<CameraAnchor>.Instance.SetCurveRatio( curveRatio );
			SingletonMB<CameraAnchor>.Instance.SetTargetToDistance( distRatio );

			// The curve is found by name in CurveDataName; offset and distance are read at
			// _values.CurveRatio.
			_curveData = HideSingletonMB<CurveDataContainer>.Instance.getCurve( _values.CurveDataName[curveIndex] );
			_offset_y = _curveData.evaluate_1( _values.CurveRatio );

			_values.OffsetY = _curveData.evaluate_1( _values.CurveRatio );
			_values.TargetToDist = _curveData.evaluate_2( _values.CurveRatio );

			UnitBoneEffector boneEffector = _targetRef.get().getBoneEffector();
			if( boneEffector != null )
			{
				if( currPivotType == PParamData_One.CustomizingCameraPivotType.CCPT_Face )
				{
					// The look distance is twice the curve's distance at ratio 1.
					float cameraLookDistance = _curveData.evaluate_2( 1.0f ) * 2.0f;
					boneEffector.SetCameraLookDistance( cameraLookDistance );
				}
				else
				{
					boneEffector.ResetCameraLookDistance();
				}
			}
		}
		
		public override void rotate( float x_delta, float y_delta)
		{
			// Yaw turns _direction about world up; pitch changes AngleFromHorizon and is clamped
			// to MinAngle..MaxAngle. Both scale input by 0.1 and Config.ScreenRatio.
			_direction =  UnityEngine.Quaternion.Euler(0, x_delta * _values.RotateSpeedX *0.1f * Config.ScreenRatio, 0) * _direction;
			_values.AngleFromHorizon +=  (-y_delta * _values.RotateSpeedY *0.1f * Config.ScreenRatio);

			if ( _values.AngleFromHorizon > _values.MaxAngle )
				_values.AngleFromHorizon = _values.MaxAngle;

			if ( _values.AngleFromHorizon < _values.MinAngle )
				_values.AngleFromHorizon = _values.MinAngle;
		}

		private void _returnDist(float elapsed_time)
		{
			// Moves a fraction dt*CameraDistReturnSpeed of the gap each frame; e.g. gap 2, dt
			// 0.02, speed 10 closes 0.4. If the step crosses the target the gap's sign flips and
			// the distance snaps to TargetToDist.
			float tempDeltar = _values.TargetToDist - _target_to_dist;
			var tempSign = tempDeltar;
			if( tempSign > 0.0f )
				tempSign = 1f;
			else if( tempSign < 0.0f )
				tempSign = -1f;

			_target_to_dist += (tempDeltar * elapsed_time * Config.CameraDistReturnSpeed);

			tempDeltar = _values.TargetToDist - _target_to_dist;
			var tempSign2 = tempDeltar;
			if( tempSign2 > 0.0f )
				tempSign2 = 1f;
			else if( tempSign2 < 0.0f )
				tempSign2 = -1f;

			if( tempSign != tempSign2 )
			{
				_target_to_dist = _values.TargetToDist;
			}
		}

		private void _updateZoom(float elapsed_time)
		{
			if ( _values.EnableZoom == false )
				return;

			// Same easing and overshoot snap as _returnDist, applied to the vertical offset;
			// skipped while EnableZoom is false.
			var tempV = (_values.OffsetY - _offset_y);
			var tempVSign = tempV;
			if( tempVSign > 0.0f )
				tempVSign = 1f;
			else if( tempVSign < 0.0f )
				tempVSign = -1f;
			_offset_y   += (tempV * elapsed_time * Config.CameraDistReturnSpeed) ;

			tempV = (_values.OffsetY - _offset_y);
			var tempVSign2 = tempV;
			if( tempVSign2 > 0.0f )
				tempVSign2 = 1f;
			else if( tempVSign2 < 0.0f )
				tempVSign2 = -1f;

			if( tempVSign != tempVSign2 )
			{
				_offset_y = _values.OffsetY;
			}
		}

		private void _checkCollision(Vector3 direction)
		{
			if(_values.CollisionMode == CameraCollisionMode.None)
				return;

			Ray ray = default(Ray);
			// The ray starts 0.1 units behind the parent, against the view direction, and runs for
			// the current distance; a hit shortens the distance to the hit point.
			ray.origin = _transform.parent.position - (direction * 0.1f);
			ray.direction = direction;

			RaycastHit	hit_info;
			if (_values.CollisionMode == CameraCollisionMode.Sphere)
			{
				// Sphere mode tries a 0.5-radius sphere cast first and checks the single ray only
				// when the sphere hits nothing.
				if( Physics.SphereCast(ray, COLLISION_RADIUS, out hit_info, _target_to_dist, COLLISION_LAYERS) )
				{
					_target_to_dist = hit_info.distance;

					//불필요한 점프가 일어나는 문제 해결
					return;
				}
				if( Physics.Raycast(ray, out hit_info, _target_to_dist, COLLISION_LAYERS) )
				{
					_target_to_dist = hit_info.distance;
				}
			}
			else if ( _values.CollisionMode == CameraCollisionMode.OneLine )
			{
				if( Physics.Raycast(ray, out hit_info, _target_to_dist, COLLISION_LAYERS) )
				{
					_target_to_dist = hit_info.distance;
				}
			}
		}

		public override void stopRotate()
		{
			// setDirection ignores its input, so only rotate and base.setup change the direction
			// in this mode.
			_target_direction = _direction;
		}

		public override void setDirection( Vector3 direction, float speed, bool immediately = false )
		{
		}

		public override Vector3 getDirection()
		{
			return -_direction;
		}

		public override float GetTargetToDist()
		{
			return _target_to_dist;
		}

		public override void SetTargetToDist( float dist )
		{
			_target_to_dist = dist;
		}
	}
}
