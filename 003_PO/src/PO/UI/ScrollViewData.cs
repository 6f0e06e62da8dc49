/*
 * Base cell data for scroll views: a position index and a selection flag, which slots may set
 * directly.
 */
namespace PO.UI
{
    public class ScrollViewData : IReuseCellData
    {
		protected int _index;
		public bool selected;
		public int Index
		{
			get
			{
				return this._index;
			}
			set
			{
				this._index = value;
			}
		}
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
