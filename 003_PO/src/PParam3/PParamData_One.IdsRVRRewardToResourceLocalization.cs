/*
 * Declares three enums of fixed integer IDs nested in PParamData_One; a member with no explicit
 * value takes the previous member's value plus one.
 */
namespace PParam3
{
	public partial class PParamData_One
	{
		public enum _ID_RVRReward
		{
			RVR_Reward_Occupy = 50657,
			RVR_Reward_Capture = 84773,
			RVR_Reward_Arena = 250769,
			RVR_Reward_Guild_Occupy = 735714,
			RVR_Reward_GreatBattle = 760671,
			RVR_Reward_Guild_Occupy_Practice = 760832
		}

		public enum _ID_RankerBuff
		{
			Ranker_Buff_01 = 915373,
			/// <summary>
			/// Implicit members count up from the last explicit value, so Ranker_Buff_02 through
			/// _06 are 915374 to 915378.
			/// </summary>
			Ranker_Buff_02,
			Ranker_Buff_03,
			Ranker_Buff_04,
			Ranker_Buff_05,
			Ranker_Buff_06,
			Ranker_Buff_07 = 915468,
			Ranker_Buff_08,
			Ranker_Buff_09,
			Ranker_Buff_10,
			/// <summary>
			/// Each explicit value restarts the count, so Ranker_Buff_11 to _20 run from 915781 to
			/// 915790.
			/// </summary>
			Ranker_Buff_11 = 915781,
			Ranker_Buff_12,
			Ranker_Buff_13,
			Ranker_Buff_14,
			Ranker_Buff_15,
			Ranker_Buff_16,
			Ranker_Buff_17,
			Ranker_Buff_18,
			Ranker_Buff_19,
			Ranker_Buff_20
		}

		public enum _ID_ResourceLocalization
		{
			RL_LevelUp = 757496,
			RL_Combo,
			RL_Skip,
			RL_Complete,
			RL_Critical = 757522,
			RL_TouchToStart,
			RL_NewRecord = 757526,
			RL_CommingSoon,
			RL_Critical_Flot = 757581,
			RL_Dungeon = 757656,
			RL_Complete_1 = 757859,
			/// <summary>
			/// Follows RL_Complete_1 implicitly, so its value is 757860.
			/// </summary>
			RL_Complete_3,
			RL_Complete_FX = 807432
		}
	}
}
