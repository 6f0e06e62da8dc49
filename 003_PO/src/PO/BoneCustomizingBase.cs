/*
 * Holds the bone groups and skeleton marker transforms shared by the body customizers, and drives
 * them each frame. A subclass fills the group fields in Build, then Init calls DoInit. DoInit
 * finds the root, foot and anchor markers, snapshots the groups into a list and resolves their
 * bones. LateUpdate then applies each group's scale. Unless the character is riding, it also lifts
 * or lowers the skeleton root so the lower foot keeps to the anchor height after leg scaling;
 * while riding, the root is pinned at its local origin.
 */
using System.Collections.Generic;
using static PParam3.PParamData_One;
using UnityEngine;

namespace PO
{
	public abstract class BoneCustomizingBase
	{
		protected _ID_Hero _hero_id = _ID_Hero.H_Assassin;
		protected BoneGroup _head;

		protected string _bip_root_name = string.Empty;
		protected BoneGroup _breast_left;
		protected BoneGroup _breast_right;
		protected BoneGroup _bust;
		protected BoneGroup _left_arm;
		protected BoneGroup _right_arm;
		protected BoneGroup _waist;
		protected BoneGroup _pelvis;
		protected BoneGroup _hip;
		protected BoneGroup _left_leg;
		protected BoneGroup _right_leg;

		/// <summary>
		/// Filled by DoInit in a fixed order and never cleared here, so a second DoInit would add
		/// every group again and each would be applied twice per frame; null entries are allowed
		/// and skipped.
		/// </summary>
		protected List<BoneGroup> _list_bone_group = new List<BoneGroup>();
		public abstract void Init(GameObject gameobject, HeroRef hero_ref);
		public abstract void Build(_ID_Hero hero_id, CustomizingDNA dna);
		public abstract void SetEachDNA(BodyDNAType bone_parts, float value);
		public abstract void SetDNADescription(DNADescription dna_desc);

		protected GameObject _gameobject;
		protected Transform _transform;

		protected Transform _bip_root_tm;
		protected Transform _anchor_tm;
		protected Transform _bip_left_foot_tm;
		protected Transform _bip_right_foot_tm;
		protected UnitState.RideMode _rideMode = UnitState.RideMode.Off;
		protected HeroRef _hero_ref = HeroRef.Null;
		protected bool _is_dynamic_bone_reset = false;

		/// <summary>
		/// Set by Build for the Mage only; when false, _Reheight uses a factor of 1.0 instead of
		/// 0.65.
		/// </summary>
		protected bool _is_need_height_correction = false;

		protected void DoInit(GameObject gameobject)
		{
			_gameobject = gameobject;
			_transform = _gameobject.transform;
			// Markers are found by their DummyNornerelBone type; if two share a type, the later
			// one in the array wins, and a type that is not found leaves its transform null.
			DummyNornerelBone[] dummy_nornerel_bone_array = _gameobject.GetComponentsInChildren<DummyNornerelBone>();

			foreach (DummyNornerelBone dummy_nornerel_bone in dummy_nornerel_bone_array)
			{
				// GameObjectとbipのルートを取得しておく.
				if (dummy_nornerel_bone.DummyBone == DUMMY_NORNEREL_BONE.ROOT)
				{
					_bip_root_tm = dummy_nornerel_bone.transform;
				}
				else if (dummy_nornerel_bone.DummyBone == DUMMY_NORNEREL_BONE.FOOT_LEFT)
				{
					_bip_left_foot_tm = dummy_nornerel_bone.transform;
				}
				else if (dummy_nornerel_bone.DummyBone == DUMMY_NORNEREL_BONE.FOOT_RIGHT)
				{
					_bip_right_foot_tm = dummy_nornerel_bone.transform;
				}
				else if (dummy_nornerel_bone.DummyBone == DUMMY_NORNEREL_BONE.ANCHOR)
				{
					_anchor_tm = dummy_nornerel_bone.transform;
				}
			}

			// The group fields are read here, so Build must already have created them; fields
			// still null, such as the breast pair in WorriorBoneCustomizing, are kept in the list
			// but skipped.
			_list_bone_group.Add(_head);
			_list_bone_group.Add(_bust);
			_list_bone_group.Add(_breast_left);
			_list_bone_group.Add(_breast_right);
			_list_bone_group.Add(_left_arm);
			_list_bone_group.Add(_right_arm);
			_list_bone_group.Add(_waist);
			_list_bone_group.Add(_pelvis);
			_list_bone_group.Add(_hip);
			_list_bone_group.Add(_left_leg);
			_list_bone_group.Add(_right_leg);

			foreach (BoneGroup bone_group in _list_bone_group)
			{
				if (bone_group != null)
				{
					bone_group.Start(_gameobject);
				}
			}
		}

		public float GetHeroLegHeightRatio()
		{
			// Uses the left leg only; the leg-length slider always sets both legs alike, and 1.0
			// means the unscaled leg.
			return _left_leg.GetLength();
		}

		public void SetRideMode(UnitState.RideMode rideMode)
		{
			_rideMode = rideMode;
		}

		public void LateUpdate()
		{
			// Scales are written before _Reheight because it reads foot positions that depend on
			// the new leg scale.
			foreach (BoneGroup bone_group in _list_bone_group)
			{
				if (bone_group != null)
				{
					bone_group.LateUpdate();
				}
			}

			// 搭乗モードでなければ足の長さを計算して高さを変更する.
			// 搭乗モードならば高さを0にして浮かないようにする.
			if (_rideMode == UnitState.RideMode.Off)
			{
				_Reheight();
			}
			else
			{
				if (_bip_root_tm != null)
				{
					_bip_root_tm.localPosition = new Vector3(0, 0, 0);
				}
			}
		}

		protected float _cur_anchor_offset = 0;
		public void NeedReheight()
		{
			_cur_anchor_offset = 0;
		}

		private void _Reheight()
		{
			if (_bip_root_tm == null)
			{
				return;
			}

			// 誤差対応 キャラクタがちょっと浮く
			float _height_correct = 0.65f;

			if (!_is_need_height_correction)
			{
				_height_correct = 1.0f;
			}

			// The lower of the two feet decides the correction, so a raised foot does not lift the
			// body.
			var bip_foot_transform = (_bip_left_foot_tm.position.y < _bip_right_foot_tm.position.y) ? _bip_left_foot_tm : _bip_right_foot_tm;

			// 足の大きさが1以上なら高さが変わらぬように補正する.
			// 1未満なら普通に0スタートでついてくるので補正しない.
			if (_left_leg.GetLength() > 1.0f)
			{
				// 高さ調整
				float offset = _anchor_tm.position.y - bip_foot_transform.position.y;

				if (offset > 0.0f)
				{
					_bip_root_tm.SetLocalPositionY((_left_leg.GetLength() - 1) * _height_correct + offset);
				}
				else
				{
					_bip_root_tm.SetLocalPositionY((_left_leg.GetLength() - 1) * _height_correct);
				}
			}
			else if (_left_leg.GetLength() < 1.0f)
			{
				// The root is lowered first and the offset is measured afterwards, so the check
				// sees the feet at their new height. With length 0.8 the root goes to -0.2; if the
				// foot then still sits 0.03 below the anchor, the root ends at -0.17.
				_bip_root_tm.SetLocalPositionY((_left_leg.GetLength() - 1) * _height_correct);

				float offset = _anchor_tm.position.y - bip_foot_transform.position.y;

				if (offset > 0.0f)
				{
					_bip_root_tm.SetLocalPositionY((_left_leg.GetLength() - 1) * _height_correct + offset);
				}
			}
			else
			{
				// Exactly 1.0 means no leg scaling, so the root returns to its rest height.
				_bip_root_tm.SetLocalPositionY(0);
			}

			// 高さ調整したら揺れもの骨のリセット.
			if (!_is_dynamic_bone_reset && Ref.check(_hero_ref))
			{
				_is_dynamic_bone_reset = true;
				_hero_ref.get().resetDynamicBones();
			}
		}

		protected void _CheckMinMax(BodyDNAType bone_dna_type, float value)
		{
			// 該当のデータの取得.
			Data_CustomizingSliderInfo slider_info = PParam.FindData(PParam.Instance.GetAllData_CustomizingSliderInfo(), t =>
			{
				if (t.BodyDNAType == (int)bone_dna_type)
				{
					return true;
				}

				return false;
			});

			// 該当のものがなければ処理を終了.
			if (slider_info == null)
			{
				return;
			}

			Data_CustomizingSliderGroupInfo group_info = PParam.FindData(PParam.Instance.GetAllData_CustomizingSliderGroupInfo(), t =>
			{
				if (t.GroupID == slider_info.SliderGroupInfo && t.Owner == (int)_hero_id)
				{
					return true;
				}

				return false;
			});

			if (group_info == null)
			{
				return;
			}

			int min = (int)(value * 100);
			int max = (int)(value * 100);
		}
	}
}
