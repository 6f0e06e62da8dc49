/*
 * Cell data for reusable list entries, holding only a selection flag.
 */
namespace PO.UI
{
    public class ItemCategoryData : IReuseCellData
    {
		public bool selected;

		public bool Selected
		{
			get
			{
				return this.selected;
			}
			set
			{
				this.selected = value;
			}
		}
	}
}
