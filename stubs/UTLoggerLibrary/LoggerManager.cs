// Stand-in for UTLoggerLibrary.LoggerManager: Init opens the log file the PC build is given on its command line
// (its folder is made when missing) and marks where the run starts.
using System;
using System.IO;

namespace UTLoggerLibrary
{
	public static class LoggerManager
	{
		public static string LogPath { get; private set; }

		public static void Init(string path)
		{
			string dir = Path.GetDirectoryName(Path.GetFullPath(path));
			if (!string.IsNullOrEmpty(dir))
				Directory.CreateDirectory(dir);
			LogPath = path;
			File.AppendAllText(LogPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "log opened" + Environment.NewLine);
		}
	}
}
