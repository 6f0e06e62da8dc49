/*
 * Plain holder for one ride stat's type, value and grade.
 */
namespace PO
{
	public class RideStatOpenInfo
	{
		public PParam3.PParamData_One._ID_StatInfo statType;
		public int statValue;
		public int grade;
	}
}
