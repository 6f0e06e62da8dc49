// Stand-in for the PELLANIX (QY) publishing SDK's QYPluginManager: sign-in and role reporting. It takes the game's
// HivePlayerInfo, so this folder is compiled into PO.csproj. Nobody is signed in: Login answers only when a test has
// set UserId itself; Logout signs out; role reports go nowhere.
using System;
using PO;

namespace PELLANIX
{
	public static class QYPluginManager
	{
		// The signed-in user (empty when signed out); only a test's own call sets it.
		public static string UserId = string.Empty;
		public static string PlatformId = string.Empty;
		public static string TimeStamp = string.Empty;

		// Calls back only when a user is signed in; otherwise the sign-in never completes.
		public static void Login(Action onLogin)
		{
			if (string.IsNullOrEmpty(UserId)) return;
			if (onLogin != null) onLogin();
		}

		public static void Logout(Action onLogout)
		{
			UserId = string.Empty;
			PlatformId = string.Empty;
			TimeStamp = string.Empty;
			if (onLogout != null) onLogout();
		}

		public static void SdkExit() { }

		public static void SetRoleInfo(HivePlayerInfo info, HivePlayerInfo.QYInfoType type) { }
	}
}
