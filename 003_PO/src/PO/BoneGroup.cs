/*
 * Scales one target bone by a length factor and a list of its child bones by a thickness, writing
 * the transforms' local scale every frame. The owner sets the public bone names and axis masks and
 * calls Start once to resolve the transforms under a parent object. It then feeds values through
 * SetLength and SetTick, and calls LateUpdate to apply them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
	public class BoneGroup
	{
		private GameObject _parent;
		private Transform _target_bone_tm;

		public void SetLength(float length)
		{
			_length = length;
		}

		public float GetLength()
		{
			return _length;
		}

		public void SetTick(float thick)
		{
			_thick = thick;
		}

		public BoneGroup()
		{
		}
		/// <summary>
		/// With an empty target name nothing is resolved, so LateUpdate returns at once and the
		/// group has no effect. Child transforms are appended, so calling Start twice lists each
		/// child twice.
		/// </summary>
		public void Start(GameObject parent)
		{
			// ターゲットボーンが設定されていない場合処理を終了する.
			if (_target_bone_name.Length == 0)
			{
				return;
			}

			_parent = parent;
			_target_bone_tm = Utility.findChild(parent, _target_bone_name, true, false).transform;

			foreach (string child_scale_bone_name in _list_child_scale_bone_name)
			{
				Transform child_scale_bone = Utility.findChild(parent, child_scale_bone_name, true, false).transform;
				_list_child_scale_bone.Add(child_scale_bone);
			}
		}

		public void LateUpdate()
		{
			if (_target_bone_tm == null)
			{
				return;
			}

			// Length scales all axes first; the mask then resets the excluded axis to 1, so length
			// 1.2 with XY gives (1.2, 1.2, 1).
			_target_bone_tm.localScale = Vector3.one * _length;

			if (_scale_bone_thick_xyz == SCALE_XYZ.XY)
			{
				_target_bone_tm.localScale = new Vector3(_target_bone_tm.localScale.x, _target_bone_tm.localScale.y, 1.0f);
			}
			else if (_scale_bone_thick_xyz == SCALE_XYZ.XZ)
			{
				_target_bone_tm.localScale = new Vector3(_target_bone_tm.localScale.x, 1.0f, _target_bone_tm.localScale.z);
			}
			else if (_scale_bone_thick_xyz == SCALE_XYZ.YZ)
			{
				_target_bone_tm.localScale = new Vector3(1.0f, _target_bone_tm.localScale.y, _target_bone_tm.localScale.z);
			}

			foreach (Transform child_scale_bone in _list_child_scale_bone)
			{
				// Children get 1/_length times _thick, then their mask. With length 1.25,
				// thickness 1.2 and the default YZ mask, the result is (1, 0.96, 0.96). A length
				// of 0 would make this infinite.
				child_scale_bone.localScale = Vector3.one * 1.0f / _length;
				child_scale_bone.localScale = _thick * new Vector3(child_scale_bone.localScale.x, child_scale_bone.localScale.y, child_scale_bone.localScale.z);

				if (_child_scale_bone_thick_xyz == SCALE_XYZ.XY)
				{
					child_scale_bone.localScale = new Vector3(child_scale_bone.localScale.x, child_scale_bone.localScale.y, 1.0f);
				}
				else if (_child_scale_bone_thick_xyz == SCALE_XYZ.XZ)
				{
					child_scale_bone.localScale = new Vector3(child_scale_bone.localScale.x, 1.0f, child_scale_bone.localScale.z);
				}
				else if (_child_scale_bone_thick_xyz == SCALE_XYZ.YZ)
				{
					child_scale_bone.localScale = new Vector3(1.0f, child_scale_bone.localScale.y, child_scale_bone.localScale.z);
				}
			}
		}

		public string _target_bone_name = string.Empty;
		public List<string> _list_child_scale_bone_name = new List<string>();
		private List<Transform> _list_child_scale_bone = new List<Transform>();
		private float _length = 1.0f;
		private float _thick = 1.0f;
		/// <summary>
		/// The target defaults to scaling all three axes, while children default to YZ and keep
		/// their x axis at 1.
		/// </summary>
		public SCALE_XYZ _scale_bone_thick_xyz = SCALE_XYZ.XYZ;
		public SCALE_XYZ _child_scale_bone_thick_xyz = SCALE_XYZ.YZ;
	}
}
