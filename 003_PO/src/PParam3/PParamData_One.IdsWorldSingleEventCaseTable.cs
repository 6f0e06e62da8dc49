/*
 * Declares a nested enum of numeric IDs, starting at 106605.
 */
namespace PParam3
{
	public partial class PParamData_One
	{
		public enum _ID_WorldSingleEventCaseTable
		{
			WSEC_1 = 106605,
			/// <summary>
			/// Implicitly 106606, one past the member above.
			/// </summary>
			WSEC_2
		}
	}
}
