// Stands in for Unity's engine: SystemInfo (values of this machine where .NET gives them, else fixed ones).
using System;
using UnityEngine.Rendering;

namespace UnityEngine
{
	public enum BatteryStatus
	{
		Unknown = 0,
		Charging = 1,
		Discharging = 2,
		NotCharging = 3,
		Full = 4
	}

	public sealed class SystemInfo
	{

		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		public static string deviceModel { get { return "PC"; } }
		public static string deviceUniqueIdentifier
		{
			get
			{
				using (System.Security.Cryptography.SHA1 sha = System.Security.Cryptography.SHA1.Create())
				{
					byte[] h = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
					return BitConverter.ToString(h).Replace("-", "").ToLowerInvariant();
				}
			}
		}
		public static string graphicsDeviceName { get { return "Null Device"; } }
		public static string graphicsDeviceVendor { get { return "None"; } }
		public static string graphicsDeviceVersion { get { return "NULL 1.0"; } }
		public static GraphicsDeviceType graphicsDeviceType { get { return GraphicsDeviceType.Null; } }
		public static bool supportsMotionVectors { get { return true; } }
		public static BatteryStatus batteryStatus { get { return BatteryStatus.Unknown; } }
		public static float batteryLevel { get { return -1f; } }
		/// <summary>
		/// Always true here; Unity reports whether the graphics device supports the format.
		/// </summary>
		public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return true; }
	}
}
