namespace PO.Skill
{
	/// <summary>
	/// Apply-scope values that skill steps compare with a skill effect's ApplyScope. LOCAL_POINT is
	/// the scope whose effect starts at the caster and runs toward the destination: the caster line.
	/// </summary>
	public enum APPLY_CHECK
	{
		LOCAL_POINT = (int)PParam3.PParamData_One.SkillEffectApplyScope.SEAS_CasterLine,
	}
}
