/*
 * Holds the state of one reusable list cell: on and shop flags, an icon name, a content ID
 * starting at -1, and a two-argument update callback.
 */
using System;

namespace PO.UI
{
	public class MaterialGetCellData : IReuseCellData
	{
		#region member var

		public bool IsOn;
		public bool IsShop;

		public string MaterialGetContentsIcon;
		public int MaterialGetContentsID = -1;
		#endregion

		#region IReuseCellData

		public int Index { get; set; }
		public bool Selected { get; set; }
		#endregion
		
		public Action<int, bool> UpdateSlotAndButtonStateHandler { get; set; }
		
	}
}
