// Stand-in for the hive SDK's billing (hive.IAPV4): the product record the store returns. The store itself is not
// here: nothing is ever sold or paid (the project's billing wrapper answers unpaid).
namespace hive
{
	public class IAPV4
	{
		public class IAPV4Product
		{
			public string marketPid;
			public string title;
			public string displayPrice;
		}
	}
}
