using System.Collections.Generic;

namespace PO
{
	/// <summary>
	/// Named locks that keep a screen from handling a second click while the first one's work
	/// (a request, an animation) is still running.
	/// </summary>
	public static class ClickLock
	{
		static readonly HashSet<string> _locks = new HashSet<string>();

		public static void Lock(string name)
		{
			_locks.Add(name);
		}

		public static void Unlock(string name)
		{
			_locks.Remove(name);
		}

		public static bool IsLock(string name)
		{
			return _locks.Contains(name);
		}

		public static void Clear()
		{
			_locks.Clear();
		}
	}
}
