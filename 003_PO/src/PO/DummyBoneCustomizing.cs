/*
 * Body customizer for placeholder characters that does nothing. Init never calls DoInit, so no
 * groups are registered and the base LateUpdate leaves the bones untouched.
 */
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO
{
	public class DummyBoneCustomizing:BoneCustomizingBase
	{
		public override void Init(GameObject gameobject, HeroRef hero_ref)
        {
		}

		public override void Build(_ID_Hero hero_id, CustomizingDNA dna)
        {
		}

        public override void SetEachDNA(BodyDNAType bone_parts, float value)
        {
		}

		public override void SetDNADescription(DNADescription dna_desc)
        {
		}
    }
}
