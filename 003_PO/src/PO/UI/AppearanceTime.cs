namespace PO.UI
{
	/// <summary>
	/// The AppearanceTime column of a shop goods row: the time of day the goods show up in, which
	/// picks the day or night icon of its slot. 0 shows no icon.
	/// </summary>
	public enum AppearanceTime
	{
		None = 0,
		Day = 1,
		Night = 2,
	}
}
