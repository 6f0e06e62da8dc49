namespace PO.UI
{
	/// <summary>
	/// The Layout column of a credit row. Its value is also the index of the row's prefab in
	/// WinCredit's prefab list; Triple (3) rows are gathered three to a row.
	/// </summary>
	public enum ECreditLayout
	{
		Title = 0,
		Single = 1,
		Double = 2,
		Triple = 3,
		Info3 = 4,
	}
}
