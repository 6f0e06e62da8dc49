namespace PO.UI
{
	/// <summary>
	/// Data of one row of the stronghold battle ranking list (RVROccupyReuseRankItem), as the other
	/// reuse lists' row data (FieldRaidRankReuseItemData).
	/// </summary>
	public class OccupyRankReuseItemData : IReuseCellData
	{
		public int Index { get; set; }
		public bool Selected { get; set; }
	}
}
