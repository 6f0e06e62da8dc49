/*
 * Adds procedural rotations to a unit's spine, head and hit-root bones, on top of whatever
 * rotation those bones already have each frame. Two features are switched by bits in _flag_mask.
 * Camera lookup turns the spine and head toward a camera that sits inside a distance band. The hit
 * effect tilts the hit-root bone along a curve for a set time. reset must run first to bind the
 * unit, cache the bones and load the curve; lookup targets are computed only after both
 * enableCameraLookupFeature and startCameraLookupFollow, while beHit starts a hit that clears its
 * own bit when its time runs out.
 */
using UnityEngine;

namespace PO
{
	public class UnitBoneEffector
	{
		/// <summary>
		/// Asks the unit to cache the three named bones so lateUpdate can fetch them by name; the
		/// curve is loaded once and kept across later resets.
		/// </summary>
		public void reset(UnitRef target_unit)
		{
			_target_unit = target_unit;
			_target_unit.get().cachingBone("CameraLookup", "Head", "Spine");
			if (_hit_curve == null)
			{
				_hit_curve = HideSingletonMB<CurveDataContainer>.Instance.getCurve("BoneHitMotionCurve");
			}
		}

		public void lateUpdate(float elapsed_time)
		{
			bool cam = _isContains(Flags.CameraLookup);
			bool hit = _isContains(Flags.Hit);
			if (cam == false && hit == false)
			{
				return;
			}
			if (Ref.check(_target_unit) == false)
			{
				return;
			}
			if (cam == true)
			{
				GameObject cam_lookup_bone = _target_unit.get().getCachedBone("CameraLookup");
				GameObject head_bone = _target_unit.get().getCachedBone("Head");
				GameObject spine_bone = _target_unit.get().getCachedBone("Spine");
				// If any bone is missing, forward stays zero and the targets are left unchanged,
				// so the current rotations keep easing toward the last targets.
				Vector3 forward = Vector3.zero;
				// ReSharper disable once PossibleNullReferenceException
				if (cam_lookup_bone != null && head_bone != null && spine_bone != null)
				{
					if (_useCameraLookup)
					{
						forward = cam_lookup_bone.transform.rotation * Vector3.forward;
					}
					else
					{
						forward = _target_unit.get().getRootTransform().forward;
					}
					// Flattened onto the horizontal plane so only yaw takes part in the angle
					// checks below.
					forward.y = 0;
					forward.Normalize();
					if (_started_camera_lookup && _camera_go != null)
					{
						Vector3 unit_pos = _target_unit.get().getPosition();
						// Distance is measured from the unit's position raised to head height, not
						// from the head bone itself.
						unit_pos.y = head_bone.transform.position.y;
						Vector3 cam_to_head = _camera_transform.position - unit_pos;
						float sqrdist = cam_to_head.sqrMagnitude;
						// The band is checked with squared values; with min 2 and look 10, sqrdist
						// 50 (about 7.07) is inside, while 144 falls outside and resets the
						// targets to identity.
						if (sqrdist >= _camera_check_min_dist * _camera_check_min_dist)
						{
							if (sqrdist <= _camera_look_dist * _camera_look_dist)
							{
								cam_to_head.Normalize();
								Vector3 norm_ctoh = cam_to_head;
								norm_ctoh.y = 0;
								norm_ctoh.Normalize();
								// Lookup applies only while the flattened forward is within
								// Config.CameraLookupUpperBoneAngle of the camera's backward
								// vector, as measured by Utility.degree.
								if (Utility.degree(forward, _camera_go.transform.rotation * -Vector3.forward) < Config.CameraLookupUpperBoneAngle)
								{
									float angle_offset = Utility.rotationAngle(forward, norm_ctoh);
									// The yaw is split: the spine takes ratio × angle, and the
									// same share is removed from the upper rotation; with angle 40
									// and ratio 0.5, the spine turns 20 and offset is -20.
									_target_under_rotation = Quaternion.AngleAxis(angle_offset * Config.CameraLookupUnderBoneAngleRatio, Vector3.up);
									float rotY = Utility.rotationAngle(_target_unit.get().getDirection(), forward);
									Quaternion direction_offset = Quaternion.AngleAxis(Utility.rotationAngle(forward, Vector3.forward) + rotY, Vector3.up);
									Quaternion offset = Quaternion.AngleAxis(angle_offset * -Config.CameraLookupUnderBoneAngleRatio, Vector3.up);
									_target_upper_rotation = Quaternion.LookRotation(cam_to_head, Vector3.up) * direction_offset * offset;
									_now_looking = true;
								}
								else
								{
									_now_looking = false;
									_target_under_rotation = Quaternion.identity;
									_target_upper_rotation = Quaternion.identity;
								}
							}
							else
							{
								_now_looking = false;
								_target_under_rotation = Quaternion.identity;
								_target_upper_rotation = Quaternion.identity;
							}
						}
						else
						{
							_now_looking = false;
							_target_under_rotation = Quaternion.identity;
							_target_upper_rotation = Quaternion.identity;
						}
					}
				}
				// Slerp's t is elapsed × speed, which Unity clamps to 1, so rotations ease toward
				// their targets and drift back to identity after a stop or reset.
				_current_under_rotation = Quaternion.Slerp(_current_under_rotation, _target_under_rotation, elapsed_time * Config.CameraLookupSpeed);
				_current_upper_rotation = Quaternion.Slerp(_current_upper_rotation, _target_upper_rotation, elapsed_time * Config.CameraLookupSpeed);
				if (spine_bone != null && head_bone != null)
				{
					// Pre-multiplying applies the offset in world space onto the bone's present
					// rotation, so the offset builds up unless that rotation is set fresh each
					// frame.
					spine_bone.transform.rotation = _current_under_rotation * spine_bone.transform.rotation;
					head_bone.transform.rotation = _current_upper_rotation * head_bone.transform.rotation;
				}
			}
			if (hit == true)
			{
				_hit_elapsed_time += elapsed_time;
				GameObject hit_root = _target_unit.get().getDummy(DummyBone.DummyBoneType.HitRoot);
				if (hit_root != null)
				{
					// Progress through the hit; with time 0.5 and 0.2 elapsed, t is 0.4.
					float t = _hit_elapsed_time / _bone_hit_effect_time;
					t = Mathf.Clamp(t, 0.0f, 1.0f);
					// The curve value times power gives degrees about the horizontal axis set in
					// beHit.
					Quaternion target_rot = Quaternion.AngleAxis(_hit_curve.evaluate_1(t) * _bone_hit_effect_power, _hit_axis);
					hit_root.transform.rotation = target_rot * hit_root.transform.rotation;
				}
				// Once the duration is reached, the hit state is zeroed and its bit cleared, so
				// later frames skip the hit work until beHit is called again.
				if (_hit_elapsed_time >= _bone_hit_effect_time)
				{
					_hit_elapsed_time = 0.0f;
					_bone_hit_effect_time = 0.0f;
					_bone_hit_effect_power = 0.0f;
					_clearHitMask();
				}
			}
		}
		// ---------------------------------------------------------------------------------------
		public void enableCameraLookupFeature(GameObject cam_go, float min_dist)
		{
			// A second enable is ignored, even with another camera, until disable is called.
			if (_isContains(Flags.CameraLookup) == true)
			{
				return;
			}
			_flag_mask |= Flags.CameraLookup;
			_camera_go = cam_go;
			_camera_transform = _camera_go.transform;
			_camera_check_min_dist = min_dist;
			// Enabling restores the default look distance and overrides an earlier
			// SetCameraLookDistance.
			_camera_look_dist = Config.CameraLookupDist;
		}
		// ---------------------------------------------------------------------------------------
		public void SetCameraLookDistance(float dist)
		{
			_camera_look_dist = dist;
		}
		// ---------------------------------------------------------------------------------------
		public void ResetCameraLookDistance()
		{
			_camera_look_dist = Config.CameraLookupDist;
		}
		// ---------------------------------------------------------------------------------------
		public void disableCameraLookupFeature()
		{
			if (_isContains(Flags.CameraLookup) == false)
			{
				return;
			}
			// Disabling clears all four rotations at once, with no easing back.
			_flag_mask &= ~Flags.CameraLookup;
			_camera_go = null;
			_camera_transform = null;
			_current_under_rotation = Quaternion.identity;
			_current_upper_rotation = Quaternion.identity;
			_target_under_rotation = Quaternion.identity;
			_target_upper_rotation = Quaternion.identity;
		}
		// ---------------------------------------------------------------------------------------
		public void startCameraLookupFollow()
		{
			// Targets are reset only when the state actually changes, and the current rotations
			// then slerp toward identity.
			if (_started_camera_lookup == false)
			{
				_started_camera_lookup = true;
				resetRotationMatrix();
			}
		}
		// ---------------------------------------------------------------------------------------
		public void stopCameraLookupFollow()
		{
			if (_started_camera_lookup == true)
			{
				_started_camera_lookup = false;
				resetRotationMatrix();
			}
		}
		// ---------------------------------------------------------------------------------------
		public void resetRotationMatrix()
		{
			_target_under_rotation = Quaternion.identity;
			_target_upper_rotation = Quaternion.identity;
		}
		// ---------------------------------------------------------------------------------------
		public bool getNowLooking()
		{
			return _now_looking;
		}
		// ---------------------------------------------------------------------------------------
		public void disableHitEffect()
		{
			// No shown member sets this back to false, so every later beHit returns early.
			_disable_hit_effect = true;
		}
		// ---------------------------------------------------------------------------------------
		public void beHit(Vector3 direction, float power, float time)
		{
			if (_disable_hit_effect == true)
			{
				return;
			}
			if (_isContains(Flags.Hit) == false)
			{
				_flag_mask |= Flags.Hit;
			}
			_bone_hit_effect_time = time;
			_bone_hit_effect_power = power;
			_hit_elapsed_time = 0.0f;
			// Cross(up, direction) gives a horizontal axis at right angles to the hit direction,
			// so the bone tilts along it.
			_hit_axis = Vector3.Cross(Vector3.up, direction);
		}
		// ---------------------------------------------------------------------------------------
		public void finishAll()
		{
			// Clears only the bits; the camera references and current rotations keep their values.
			_flag_mask = Flags.None;
		}
		// ---------------------------------------------------------------------------------------
		public void SetUseCameraLookup(bool bUse)
		{
			_useCameraLookup = bUse;
		}

		// ---------------------------------------------------------------------------------------
		private void _clearHitMask()
		{
			_flag_mask &= ~Flags.Hit;
		}
		private bool _isContains(Flags flag)
		{
			// True only when every bit of flag is set; for None it is always true.
			return ((_flag_mask & flag) == flag);
		}

		// ---------------------------------------------------------------------------------------
		private UnitRef _target_unit;
		private Flags _flag_mask;
		private Quaternion _target_under_rotation = Quaternion.identity;
		private Quaternion _current_under_rotation = Quaternion.identity;
		private Quaternion _target_upper_rotation = Quaternion.identity;
		private Quaternion _current_upper_rotation = Quaternion.identity;
		private bool _started_camera_lookup;
		private bool _now_looking;
		private GameObject _camera_go;
		private Transform _camera_transform;
		private float _camera_look_dist;
		private float _camera_check_min_dist;
		private float _hit_elapsed_time;
		private Vector3 _hit_axis = Vector3.zero;
		private CurveData _hit_curve;
		private bool _disable_hit_effect;
		private float _bone_hit_effect_time;
		private float _bone_hit_effect_power;
		/// <summary>
		/// Chooses the forward source: the CameraLookup bone's rotation, or the unit's root
		/// transform.
		/// </summary>
		private bool _useCameraLookup = true;
    
		/// <summary>
		/// Bit values, combined and tested in _flag_mask.
		/// </summary>
		public enum Flags
		{
			None,
			Hit = 1 << 0,
			CameraLookup = 1 << 1,
		}
	}
}
