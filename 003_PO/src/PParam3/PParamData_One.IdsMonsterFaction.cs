/*
 * Names ten monster faction ids as int enum members nested in the partial PParamData_One class.
 */
namespace PParam3
{
    public partial class PParamData_One
    {
		public enum _ID_MonsterFaction : int
		{
			ID_Faction_1 = 152783 		,
			ID_Faction_2 = 152784 		,
			ID_Faction_3 = 152785 		,
			ID_Faction_4 = 152786 		,
			ID_Faction_5 = 152787 		,
			ID_Faction_6 = 152788 		,
			/// <summary>
			/// Values are not contiguous, so code cannot derive ids by counting from the first
			/// member.
			/// </summary>
			ID_Faction_7 = 294044 		,
			ID_Faction_8 = 294045 		,
			ID_Faction_9 = 294140 		,
			ID_Faction_10 = 294141 		,
		}
    }
}
