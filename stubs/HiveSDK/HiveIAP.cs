// Stand-in for the hive SDK's billing front (HiveIAP, over hive.IAPV4): there is no store here, so billing answers
// unpaid: the store does not start (init reports false), no product is listed, nothing is restored, and a purchase
// fails. Only a test's own call may set Paid, to have purchases succeed.
using System;

public static class HiveIAP
{
	// Set by a test alone: purchases then succeed (and the store starts).
	public static bool Paid;

	static int sTransaction;

	public static void init(Action<bool> callback, bool isMarketConnect)
	{
		if (callback != null) callback(Paid);
	}

	public static void requestProducts(Action<hive.IAPV4.IAPV4Product> onProduct, Action<bool> onFinished)
	{
		if (onFinished != null) onFinished(Paid);
	}

	// (success, whether anything was restored)
	public static void checkAndRestore(Action<bool, bool> callback)
	{
		if (callback != null) callback(Paid, false);
	}

	// (success, requested product id, hive product id, transaction id, status code, error text)
	public static void purchase(string pid, string name, double price, Action<bool, string, string, string, int, string> callback)
	{
		if (callback == null) return;
		if (Paid)
			callback(true, pid, pid, "TEST-" + (++sTransaction), 0, string.Empty);
		else
			callback(false, pid, string.Empty, string.Empty, 1, "Billing is not available.");
	}
}
