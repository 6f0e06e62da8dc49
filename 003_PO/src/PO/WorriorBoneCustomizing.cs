/*
 * Configures body bone groups for the Warrior, Mage and Gunslinger from the bone names in the
 * DNA's BoneStruct, and turns body DNA slider values into group lengths and thicknesses. Build
 * creates the groups, and Init then passes them to the base class, which resolves the bones and
 * applies the values each LateUpdate. No separate left and right breast groups are made, so those
 * fields stay null and are skipped, and the breast slider has no effect. The bust slider scales a
 * single bust group.
 */
using static PParam3.PParamData_One;
using UnityEngine;

namespace PO
{
	public class WorriorBoneCustomizing : BoneCustomizingBase
	{
		public override void Init(GameObject gameobject, HeroRef hero_ref)
		{
			// Keeps the hero reference for the dynamic bone reset, then registers the groups Build
			// made; it must follow Build.
			_hero_ref = hero_ref;
			DoInit(gameobject);
		}

		/// <summary>
		/// Every call makes new groups, so slider values set earlier fall back to 1.0 until
		/// SetEachDNA or SetDNADescription runs again.
		/// </summary>
		public override void Build(_ID_Hero hero_id, CustomizingDNA dna)
		{
			// idの保存.
			_hero_id = hero_id;

			// The Mage, which shares this class, gets the 0.65 height factor in _Reheight; Warrior
			// and Gunslinger keep 1.0.
			if (_hero_id == _ID_Hero.H_Mage)
			{
				_is_need_height_correction = true;
			}

			BoneStruct struct_bone = dna.GetBoneStruct();

			// Root
			_bip_root_name = struct_bone.Root;

			// 頭
			_head = new BoneGroup();
			_head._target_bone_name = struct_bone.Head;

			// おっぱい
			_bust = new BoneGroup();
			_bust._target_bone_name = struct_bone.Bust;
			_bust._scale_bone_thick_xyz = struct_bone.Breast_Scale;

			// 左腕
			_left_arm = new BoneGroup();
			_left_arm._target_bone_name = struct_bone.Arm_L;
			_left_arm._list_child_scale_bone_name.Clear();
			// Each limb gets two child bones. Their scale cancels the limb's length, takes its
			// thickness and uses the axis mask from the matching child scale entry.
			_left_arm._list_child_scale_bone_name.Add(struct_bone.Arm_L_Child_1);
			_left_arm._list_child_scale_bone_name.Add(struct_bone.Arm_L_Child_2);
			_left_arm._child_scale_bone_thick_xyz = struct_bone.Arm_L_Child_Scale;

			// 右腕
			_right_arm = new BoneGroup();
			_right_arm._target_bone_name = struct_bone.Arm_R;
			_right_arm._list_child_scale_bone_name.Clear();
			_right_arm._list_child_scale_bone_name.Add(struct_bone.Arm_R_Child_1);
			_right_arm._list_child_scale_bone_name.Add(struct_bone.Arm_R_Child_2);
			_right_arm._child_scale_bone_thick_xyz = struct_bone.Arm_R_Child_Scale;

			// お腹
			_waist = new BoneGroup();
			_waist._target_bone_name = struct_bone.Waist;

			// お腹
			_pelvis = new BoneGroup();
			_pelvis._target_bone_name = struct_bone.Pelvis;

			// お尻
			_hip = new BoneGroup();
			_hip._target_bone_name = struct_bone.Hip;

			// 左腿
			_left_leg = new BoneGroup();
			_left_leg._target_bone_name = struct_bone.Leg_L;
			_left_leg._list_child_scale_bone_name.Clear();
			_left_leg._list_child_scale_bone_name.Add(struct_bone.Leg_L_Child_1);
			_left_leg._list_child_scale_bone_name.Add(struct_bone.Leg_L_Child_2);
			_left_leg._child_scale_bone_thick_xyz = struct_bone.Leg_L_Child_Scale;

			// 右腿
			_right_leg = new BoneGroup();
			_right_leg._target_bone_name = struct_bone.Leg_R;
			_right_leg._list_child_scale_bone_name.Clear();
			_right_leg._list_child_scale_bone_name.Add(struct_bone.Leg_R_Child_1);
			_right_leg._list_child_scale_bone_name.Add(struct_bone.Leg_R_Child_2);
			_right_leg._child_scale_bone_thick_xyz = struct_bone.Leg_R_Child_Scale;
		}

		/// <summary>
		/// Stores values only, and the bones change on the next LateUpdate. Both limbs of a pair
		/// always get the same value.
		/// </summary>
		public override void SetEachDNA(BodyDNAType bone_parts, float value)
		{
			// 各ごとパーツルール
			switch (bone_parts)
			{
				case BodyDNAType.BD_Head:
					_head.SetLength(value);
					break;
				case BodyDNAType.BD_Breast:
					// Accepted but ignored, since this body has no breast groups.
					break;
				case BodyDNAType.BD_Waist:
					_waist.SetLength(value);
					break;
				case BodyDNAType.BD_Pelvis:
					_pelvis.SetLength(value);
					break;
				case BodyDNAType.BD_Hip:
					_hip.SetLength(value);
					break;
				case BodyDNAType.BD_Arm_Thick:
					_left_arm.SetTick(value);
					_right_arm.SetTick(value);
					break;
				case BodyDNAType.BD_Arm_Length:
					_left_arm.SetLength(value);
					_right_arm.SetLength(value);
					break;
				case BodyDNAType.BD_Leg_Thick:
					_left_leg.SetTick(value);
					_right_leg.SetTick(value);
					break;
				case BodyDNAType.BD_Leg_Length:
					_left_leg.SetLength(value);
					_right_leg.SetLength(value);
					NeedReheight();
					break;
				case BodyDNAType.BD_Bust:
					_bust.SetLength(value);
					break;
			}
		}

		/// <summary>
		/// Applies all ten body values, bust included, each through SetEachDNA.
		/// </summary>
		public override void SetDNADescription(DNADescription dna_desc)
		{
			SetEachDNA(BodyDNAType.BD_Head, dna_desc.Head);
			SetEachDNA(BodyDNAType.BD_Breast, dna_desc.Breast);
			SetEachDNA(BodyDNAType.BD_Waist, dna_desc.Waist);
			SetEachDNA(BodyDNAType.BD_Pelvis, dna_desc.Pelvis);
			SetEachDNA(BodyDNAType.BD_Hip, dna_desc.Hip);
			SetEachDNA(BodyDNAType.BD_Arm_Thick, dna_desc.Arm_Thick);
			SetEachDNA(BodyDNAType.BD_Arm_Length, dna_desc.Arm_Length);
			SetEachDNA(BodyDNAType.BD_Leg_Thick, dna_desc.Leg_Thick);
			SetEachDNA(BodyDNAType.BD_Leg_Length, dna_desc.Leg_Length);
			SetEachDNA(BodyDNAType.BD_Bust, dna_desc.Bust);
		}
	}
}
