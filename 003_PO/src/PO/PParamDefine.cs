namespace PO
{
	/// <summary>
	/// Values of game-data fields that the tables hold as plain ints.
	/// </summary>
	public static class PParamDefine
	{
		/// <summary>
		/// Data_AllianceClasses.IsRankerLevel: 0 rows are for non-rankers and 1 for rankers (WigAllianceReward);
		/// the peerage part follows them.
		/// </summary>
		public enum AllianceRankerType
		{
			PeeragePart = 2,
		}
	}
}
