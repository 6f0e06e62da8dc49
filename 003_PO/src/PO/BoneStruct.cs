/*
 * Carries the skeleton bone names and per-part axis masks that a body customizer reads when
 * building its bone groups. Each name identifies a transform to find under the character object,
 * and each SCALE_XYZ value chooses which local axes a group scales.
 */
namespace PO
{
	public class BoneStruct
	{
		/// <summary>
		/// Build stores this in _bip_root_name; the root transform used for height correction is
		/// found through a marker component instead.
		/// </summary>
		public string Root { get; set; }

        public string Head { get; set; }

        public string Bust { get; set; }

        public string Breast_L { get; set; }

        public string Breast_R { get; set; }

        public string Arm_L { get; set; }

        /// <summary>
        /// Child bone names for a limb; each is scaled by the limb's thickness with its length
        /// cancelled.
        /// </summary>
        public string Arm_L_Child_1 { get; set; }

        public string Arm_L_Child_2 { get; set; }

        public string Arm_R { get; set; }

        public string Arm_R_Child_1 { get; set; }

        public string Arm_R_Child_2 { get; set; }

        public string Waist { get; set; }
        public string Pelvis { get; set; }

        public string Hip { get; set; }

        public string Leg_L { get; set; }
        public string Leg_L_Child_1 { get; set; }
        public string Leg_L_Child_2 { get; set; }

        public string Leg_R { get; set; }
        public string Leg_R_Child_1 { get; set; }
        public string Leg_R_Child_2 { get; set; }

        public SCALE_XYZ Head_Scale { get; set; }

        /// <summary>
        /// Build reads this for the bust group, and reads Arm_L_Child_Scale, Arm_R_Child_Scale,
        /// Leg_L_Child_Scale and Leg_R_Child_Scale for the limb child bones.
        /// </summary>
        public SCALE_XYZ Breast_Scale { get; set; }

        public SCALE_XYZ Breast_L_Scale { get; set; }

        public SCALE_XYZ Breast_R_Scale { get; set; }

        public SCALE_XYZ Arm_L_Scale { get; set; }
        public SCALE_XYZ Arm_L_Child_Scale { get; set; }

        public SCALE_XYZ Arm_R_Scale { get; set; }
        public SCALE_XYZ Arm_R_Child_Scale { get; set; }

        public SCALE_XYZ Wait_Scale { get; set; }

        public SCALE_XYZ Pelvis_Scale { get; set; }

        public SCALE_XYZ Hip_Scale { get; set; }

        public SCALE_XYZ Leg_L_Scale { get; set; }
        public SCALE_XYZ Leg_L_Child_Scale { get; set; }

        public SCALE_XYZ Leg_R_Scale { get; set; }
        public SCALE_XYZ Leg_R_Child_Scale { get; set; }
    }
}
