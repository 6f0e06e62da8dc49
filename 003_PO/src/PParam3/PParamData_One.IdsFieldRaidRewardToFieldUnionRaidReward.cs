
/*
 * Declares nested enums that give field raid and field union raid rewards fixed integer IDs.
 */
namespace PParam3
{
	public partial class PParamData_One
	{
		/// <summary>
		/// Members run in ascending value order, and this enum also holds a union raid entry.
		/// </summary>
		public enum _ID_FieldRaidReward : int
		{
			FieldRaid_Reward_1 = 50361,
			UnionRaid_Reward_1 = 764992,
			FieldRaid_Reward_2 = 772870,
			FieldRaid_Reward_3 = 884163,
		}
		public enum _ID_FieldUnionRaidReward : int
		{
			FieldUnionRaid_Reward_1 = 767081,
		}
	}
}
