using System.Collections.Generic;

namespace PO.UI
{
	/// <summary>
	/// Named click locks: while a name is locked, the buttons that check it ignore touches. A name
	/// stays locked until it is unlocked or every lock is cleared.
	/// </summary>
	public static class ClickLock
	{
		private static HashSet<string> _lockedNames = new HashSet<string>();

		public static void Lock(string name)
		{
			_lockedNames.Add(name);
		}

		public static void Unlock(string name)
		{
			_lockedNames.Remove(name);
		}

		public static bool IsLock(string name)
		{
			return _lockedNames.Contains(name);
		}

		public static void Clear()
		{
			_lockedNames.Clear();
		}
	}
}
