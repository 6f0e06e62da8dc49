namespace PO
{
	/// <summary>
	/// Data_EquipPlusOption.OptionType.
	/// </summary>
	public enum EquipOptionType
	{
		BonusSkill_Option = 1,
	}
}
