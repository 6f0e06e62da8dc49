/*
 * Message box for an error report with a version line. Sector tags which area an error comes from,
 * and SetVersionLog puts the given text on the version label.
 */
using System;
using UnityEngine;

namespace PO.UI
{
	public class MessageBoxErrorLogOK : MessageBox
	{
		#region SerializedField
		[SerializeField] private UILabel _errorLogLabel;
		[SerializeField] private UILabel _versionLogLabel;
		#endregion SerializedField

		// visible error code
		public enum Sector
		{
			/// <summary>
			/// Every member has an explicit value, so these codes stay fixed if members are added
			/// or reordered.
			/// </summary>
			Disconnection_Dev = 0x0,
			Disconnection_Proud = 0x1,
			Hive = 0x2,
			Login = 0x3,
			Character = 0x4,
			BundleInfo = 0x5,
		}

		public void SetErrorLog(Sector errorSector, object error)
		{
			Type errorType = error.GetType();

			// GetType is called first, so error must not be null; Convert.ToInt32 then needs a
			// value convertible to int, such as a boxed enum or integer.
			int errorCode = Convert.ToInt32(error);
			string logStr = string.Format("Type:{0}, Value:{1}", errorType.Name, errorCode);
		}

		public void SetErrorLog(Sector errorSector, int errorNumber, int errorNumber2)
		{
		}

		public void SetErrorLog(Sector errorSector, int errorNumber, string comment)
		{
		}

		public void SetErrorLog(string typeName, int value)
		{
			string logStr = string.Format("Type:{0}, Value:{1}", typeName, value);
		}

		public void SetErrorLog(string typeName, string subTypeName, int value, int subValue)
		{
			string logStr = string.Format("Type:{0}, Value:{1}", typeName, value);
			string subLogStr = string.Format("Type:{0}, Value:{1}", subTypeName, subValue);
		}

		public void SetVersionLog(string version)
		{
			_versionLogLabel.text = version;
		}
	}
}
