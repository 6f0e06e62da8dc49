/*
 * Category cell data that adds main, middle and sub item category values to the selection flag it
 * inherits.
 */
namespace PO.UI
{
    public class ItemCategoryData_Cheat_Info : ItemCategoryData
    {
		public PParam3.PParamData_One.ItemMainCategory P_ItemMainCategory
		{
			get;
			set;
		}
		public PParam3.PParamData_One.ItemMiddleCategory P_ItemMiddleCategory
		{
			get;
			set;
		}
		public PParam3.PParamData_One.ItemSubCategory P_ItemSubCategory
		{
			get;
			set;
		}
	}
}
