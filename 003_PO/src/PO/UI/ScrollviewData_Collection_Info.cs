/*
 * Scroll view data pairing a collection info row with an item row.
 */
namespace PO.UI
{
    public class ScrollviewData_Collection_Info : ScrollViewData
    {
		public PParam3.PParamData_One.Data_CollectionInfo P_Data_CollectionInfo
		{
			get;
			set;
		}
		public PParam3.PParamData_One.Data_Item P_Data_Item
		{
			get;
			set;
		}
	}
}
