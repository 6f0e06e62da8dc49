// Stands in for Unity's engine: Application (real: paths in the working folder, platform of this machine, Quit, log and low-memory events).
using System;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
		LinuxEditor = 16
	}

	public enum NetworkReachability
	{
		NotReachable = 0,
		ReachableViaCarrierDataNetwork = 1,
		ReachableViaLocalAreaNetwork = 2
	}

	public enum SystemLanguage
	{
		Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7,
		Danish = 8, Dutch = 9, English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15,
		Greek = 16, Hebrew = 17, Hungarian = 18, Icelandic = 19, Indonesian = 20, Italian = 21, Japanese = 22,
		Korean = 23, Latvian = 24, Lithuanian = 25, Norwegian = 26, Polish = 27, Portuguese = 28, Romanian = 29,
		Russian = 30, SerboCroatian = 31, Slovak = 32, Slovenian = 33, Spanish = 34, Swedish = 35, Thai = 36,
		Turkish = 37, Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42
	}

	public class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public delegate void LowMemoryCallback();

		public static event LogCallback logMessageReceived;
		public static event LowMemoryCallback lowMemory;

		// The working folder the program was started in holds what the engine keeps beside the program.
		static string Root { get { return Directory.GetCurrentDirectory().TrimEnd('/', '\\'); } }

		internal static void RaiseLog(string condition, string stackTrace, LogType type)
		{
			// As in the engine, logMessageReceived hears only the frame loop's thread.
			LogCallback a = logMessageReceived;
			if (a != null && EngineLoop.OnMainThread) a(condition, stackTrace, type);
		}
		// The host reports that memory runs low.
		internal static void RaiseLowMemory()
		{
			LowMemoryCallback a = lowMemory;
			if (a != null) a();
		}

		public static RuntimePlatform platform
		{
			get
			{
				switch (Environment.OSVersion.Platform)
				{
					case PlatformID.Win32NT: return RuntimePlatform.WindowsPlayer;
					case PlatformID.MacOSX: return RuntimePlatform.OSXPlayer;
					default: return Directory.Exists("/System/Library") ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
				}
			}
		}
		public static bool isPlaying { get { return true; } }
		public static bool isFocused { get; internal set; } = true;
		public static int targetFrameRate { get; set; } = -1;
		public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
		public static string version { get; internal set; } = "1.0";
		public static string identifier { get; internal set; } = "com.po.client";
		public static SystemLanguage systemLanguage
		{
			get
			{
				string lang = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
				switch (lang)
				{
					case "ko": return SystemLanguage.Korean;
					case "ja": return SystemLanguage.Japanese;
					case "zh": return SystemLanguage.Chinese;
					case "en": return SystemLanguage.English;
					// Languages other than the four above report English, unlike Unity, which
					// reports the actual language or Unknown.
					default: return SystemLanguage.English;
				}
			}
		}
		public static NetworkReachability internetReachability
		{
			get { return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
		}

		// Folders in the working folder.
		public static string dataPath { get { return Folder("Data"); } }
		public static string streamingAssetsPath { get { return Folder("StreamingAssets"); } }
		public static string persistentDataPath { get { return Folder("PersistentData"); } }
		static string Folder(string name)
		{
			string p = Path.Combine(Root, name);
			if (!Directory.Exists(p)) Directory.CreateDirectory(p);
			return p.Replace('\\', '/');
		}

		// Sends OnApplicationQuit to every live behaviour, keeps PlayerPrefs, and asks the host to end its loop.
		public static void Quit()
		{
			if (EngineLoop.QuitRequested) return;
			EngineLoop.QuitRequested = true;
			Lifecycle.SendToAll("OnApplicationQuit", null);
			PlayerPrefs.Save();
		}
		/// <summary>
		/// Only logs the address, unlike Unity, which opens it in the system browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
	}
}
