using PParam3;

namespace PO.UI
{
	/// <summary>
	/// The class filter chosen in the ranking window, with its order (1 unless flipped), as
	/// SortType is for item sorting.
	/// </summary>
	public class ClassSortType
	{
		public PParamData_One.DropDown_Category Type;
		public int Order;
		public ClassSortType(PParamData_One.DropDown_Category type, int order)
		{
			Type = type; Order = order;
		}
	}
}
