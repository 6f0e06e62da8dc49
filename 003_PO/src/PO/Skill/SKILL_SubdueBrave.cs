/*
 * Defines a skill whose _calcEffectResult override passes every argument to the base Object
 * implementation unchanged, so its effect results are those of the base skill.
 */
namespace PO.Skill
{
	/// <summary>
	/// 당당제압
	/// </summary>
	public sealed class SKILL_SubdueBrave : Object
	{
		private const int HP_RATIO = 2000;

		public SKILL_SubdueBrave(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
		{ }

		public override void _calcEffectResult(
			UnitRef caster, 
			int index, 
			CastingInfo casting_info, 
			System.Collections.Generic.List<int> exept_unit_handle,
			out System.Collections.Generic.List<SkillEffectResult> effect_result_list)
		{
			base._calcEffectResult(caster, index, casting_info, exept_unit_handle, out effect_result_list);
		}
	}
}
