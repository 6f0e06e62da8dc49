/*
 * Holds two shared BoneStruct presets that pair each body-part slot with a bone name string and a
 * SCALE_XYZ axis choice; callers read them as static fields, so nothing needs to be constructed
 * first.
 */
namespace PO
{
	public class CustomizingBonePreset
	{
		/// <summary>
		/// Has no work to do, because all data lives in static fields and an instance adds nothing.
		/// </summary>
		public CustomizingBonePreset()
		{
		}

		/// <summary>
		/// Child bones and Breast_Scale get SCALE_XYZ.YZ, and every other scale slot gets XYZ; only
		/// this preset also fills Breast_L, Breast_R and their scale slots.
		/// </summary>
		public static BoneStruct Assassin_BoneStruct = new BoneStruct
		{
			Root = "Root",
			Head = "Head",
			Bust = "Spine1_scale",
			Breast_L = "Breast_L",
			Breast_R = "Breast_R",
			Arm_L = "L UpperArm",
			Arm_L_Child_1 = "L UpperArm_scale",
			Arm_L_Child_2 = "L Forearm_scale",
			Arm_R = "R UpperArm",
			Arm_R_Child_1 = "R UpperArm_scale",
			Arm_R_Child_2 = "R Forearm_scale",
			Waist = "Spine_scale",
			Pelvis = "Pelvis_scale",
			Hip = "Hip_scale",
			Leg_L = "L Thigh",
			Leg_L_Child_1 = "L Thigh_scale",
			Leg_L_Child_2 = "L Calf_scale",
			Leg_R = "R Thigh",
			Leg_R_Child_1 = "R Thigh_scale",
			Leg_R_Child_2 = "R Calf_scale",
			Head_Scale = SCALE_XYZ.XYZ,
			Breast_Scale = SCALE_XYZ.YZ,
			Breast_L_Scale = SCALE_XYZ.XYZ,
			Breast_R_Scale = SCALE_XYZ.XYZ,
			Arm_L_Scale = SCALE_XYZ.XYZ,
			Arm_L_Child_Scale = SCALE_XYZ.YZ,
			Arm_R_Scale = SCALE_XYZ.XYZ,
			Arm_R_Child_Scale = SCALE_XYZ.YZ,
			Wait_Scale = SCALE_XYZ.XYZ,
			Pelvis_Scale = SCALE_XYZ.XYZ,
			Hip_Scale = SCALE_XYZ.XYZ,
			Leg_L_Scale = SCALE_XYZ.XYZ,
			Leg_L_Child_Scale = SCALE_XYZ.YZ,
			Leg_R_Scale = SCALE_XYZ.XYZ,
			Leg_R_Child_Scale = SCALE_XYZ.YZ
		};

		/// <summary>
		/// Uses the same names and axes as Assassin_BoneStruct but leaves out the Breast_L and
		/// Breast_R entries, which keep BoneStruct's defaults. Neither preset is readonly, so a
		/// change made through either field is seen by all code that reads it afterward.
		/// </summary>
		public static BoneStruct Worrior_BoneStruct = new BoneStruct
		{
			Root = "Root",
			Head = "Head",
			Bust = "Spine1_scale",
			Arm_L = "L UpperArm",
			Arm_L_Child_1 = "L UpperArm_scale",
			Arm_L_Child_2 = "L Forearm_scale",
			Arm_R = "R UpperArm",
			Arm_R_Child_1 = "R UpperArm_scale",
			Arm_R_Child_2 = "R Forearm_scale",
			Waist = "Spine_scale",
			Pelvis = "Pelvis_scale",
			Hip = "Hip_scale",
			Leg_L = "L Thigh",
			Leg_L_Child_1 = "L Thigh_scale",
			Leg_L_Child_2 = "L Calf_scale",
			Leg_R = "R Thigh",
			Leg_R_Child_1 = "R Thigh_scale",
			Leg_R_Child_2 = "R Calf_scale",
			Head_Scale = SCALE_XYZ.XYZ,
			Breast_Scale = SCALE_XYZ.YZ,
			Arm_L_Scale = SCALE_XYZ.XYZ,
			Arm_L_Child_Scale = SCALE_XYZ.YZ,
			Arm_R_Scale = SCALE_XYZ.XYZ,
			Arm_R_Child_Scale = SCALE_XYZ.YZ,
			Wait_Scale = SCALE_XYZ.XYZ,
			Pelvis_Scale = SCALE_XYZ.XYZ,
			Hip_Scale = SCALE_XYZ.XYZ,
			Leg_L_Scale = SCALE_XYZ.XYZ,
			Leg_L_Child_Scale = SCALE_XYZ.YZ,
			Leg_R_Scale = SCALE_XYZ.XYZ,
			Leg_R_Child_Scale = SCALE_XYZ.YZ
		};
	}
}
