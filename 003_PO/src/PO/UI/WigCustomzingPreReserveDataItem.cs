/*
 * Summary row whose SetData writes a title and a preformatted value string into its two labels.
 */
using UnityEngine;

namespace PO.UI
{
	internal class WigCustomzingPreReserveDataItem : Widget
	{
		[SerializeField]
		private UILabel _lblTitle;
		[SerializeField]
		private UILabel _lblValue;
		
		public WigCustomzingPreReserveDataItem() : base(UpdateType.None)
		{
		}
		
		public void SetData( string title, string value )
		{
			_lblTitle.text = title;
			_lblValue.text = value;
		}
	}
}
