/*
 * Provides a static logging layer over Unity's console, a frame-rate counter and a nested timing
 * profiler. Logger.init creates one persistent Logger object whose Update averages frames per
 * second. The static info, debug and warn methods format the message, add a local timestamp and
 * the call stack, and send it to Debug.Log or Debug.LogWarning. Calls to methods marked
 * Conditional compile away unless ENABLE_LOG (or ENABLE_PROFILE) is defined, and at runtime
 * Main.EnableLog and Main.EnableDeviceLog gate them further. Error output instead depends only on
 * SetErrorLogEnable. SimpleProfiler keeps a stack of named checks that must close in reverse
 * order, records the slow ones and appends them to a text file in batches.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

namespace PO
{
    /// <summary>
    /// The instance only counts frames per second; the logging API is static and needs no instance.
    /// </summary>
    public class Logger : MonoBehaviour
    {
        /// <summary>
        /// Average frames per second over the last completed window, rounded up; it is serialized
        /// but hidden from the Inspector.
        /// </summary>
        [HideInInspector]
        [SerializeField]
		private int							_fps			= 0;
		/// <summary>
		/// Length of each averaging window, in seconds.
		/// </summary>
		private float						_update_interval= 1;
		/// <summary>
		/// Sum of the per-frame rates (timeScale / smoothDeltaTime) in the current window; it is
		/// divided by _frames when the window ends.
		/// </summary>
		private float						_accum			= 0.0f;
		private int							_frames			= 0;
		/// <summary>
		/// Seconds left in the current window; Start seeds it and Update counts it down.
		/// </summary>
		private float						_timeleft		= 0.0f;

        public int fontsize = 38;
        public int height_divide_client = 30;
        public int height_divide_server = 15;
        /// <summary>Debug output under a tag: Logger.custom.tag("PParam").debug(...).</summary>
        public static readonly TaggedLog custom = new TaggedLog(null);
        /// <summary>
        /// Immutable holder of an optional tag; tag() returns a new wrapper instead of changing
        /// this one, so the shared custom instance keeps its null tag.
        /// </summary>
        public sealed class TaggedLog
        {
            readonly string _tag;
            public TaggedLog(string tag) { _tag = tag; }
            public TaggedLog tag(string tag) { return new TaggedLog(tag); }
            /// <summary>
            /// The tag is joined to the format string itself, so braces in a tag are read as format
            /// items: tag "PParam" with format "hp {0}" becomes "[PParam] hp {0}".
            /// </summary>
            public void debug(string format, params object[] args) { Logger.debug(_tag == null ? format : "[" + _tag + "] " + format, args); }
        }

        void Start()
		{
			// Seeds the countdown so the first average covers a full interval.
			_timeleft = _update_interval;
		}

		void Update()
		{
			_timeleft -= Time.smoothDeltaTime;
			// Adds this frame's rate scaled by timeScale; at timeScale 0 every sample is zero, so
			// the reported fps drops to 0.
			_accum += Time.timeScale / Time.smoothDeltaTime;
			++_frames;

			// The window is finished. For example, 50 frames at 0.02 s with timeScale 1 each add
			// 50, and _accum 2500 / 50 gives 50 fps; the sums then reset for the next window.
			if (_timeleft <= 0.0 )
			{
				_fps		= Mathf.CeilToInt( _accum / _frames );
				_timeleft	= _update_interval;
				_accum		= 0f;
				_frames		= 0;
			}
		}

        /// <summary>
        /// Set only by init, after the Logger object exists and file logging has been handled.
        /// </summary>
        static bool _init = false;
        /// <summary>
        /// Writer for the log file; destroyLogFile closes it and sets it back to null.
        /// </summary>
        static StreamWriter _log_writer = null;
        static string _server_ip = string.Empty;
        static int _revision_on_unity_editor = 0;
        static bool _rev_falshing_red = false;
        /// <summary>
        /// Buffer shared by both error overloads; each call clears it instead of allocating a new
        /// builder.
        /// </summary>
        static StringBuilder builder_error = new StringBuilder();

        /// <summary>
        /// Gates only the two error overloads; Main.EnableLog does not apply to them.
        /// </summary>
        static bool _error_log_enable = true;
        public static void SetErrorLogEnable(bool is_enable)
        {
            _error_log_enable = is_enable;
        }

        /// <summary>
        /// Because of Conditional, calls to init compile away unless ENABLE_LOG is defined where
        /// they are made. A repeated call returns early, so this path creates only one Logger
        /// object.
        /// </summary>
        [Conditional("ENABLE_LOG")]
		public static void init()
		{
			if (_init)
				return;

            // DontDestroyOnLoad keeps this object, and so the fps counter, alive across scene
            // loads.
            GameObject obj = new GameObject();
			obj.name = "Logger";
			obj.AddComponent<Logger>();
			DontDestroyOnLoad( obj );

            SRDebug.Init();

            // setupLogFile runs only when Main.EnableFileLog is set; _init is marked afterward
            // either way.
            if (Main.EnableFileLog)
            {
                setupLogFile();
            }
            _init = true;
		}

		/// <summary>
		/// Runs svn info in the working directory and takes the number after "Last Changed Rev:",
		/// so "Last Changed Rev: 1234" gives "1234". If no such line appears, both regex matches
		/// fail and the result is an empty string. "0" comes back only when something in the try
		/// throws, after the exception message has been logged as an error.
		/// </summary>
		static string GetLatestSVNRevision()
		{
			string svnInfo = "";
			string revision = "0";

			try
			{
				System.Diagnostics.Process p = new System.Diagnostics.Process();
				p.StartInfo.FileName = "C:\\Program Files\\TortoiseSVN\\bin\\svn.exe";
				p.StartInfo.Arguments = "info";
				p.StartInfo.WorkingDirectory = ".";
				p.StartInfo.RedirectStandardOutput = true;
				p.StartInfo.UseShellExecute = false;
				p.Start();
				svnInfo = p.StandardOutput.ReadToEnd();
				// Reading the output to the end before WaitForExit keeps the child process from
				// blocking on a full stdout pipe.
				p.WaitForExit();
                p.Close();
                p.Dispose();

				Regex reRevision = new Regex("Last Changed Rev:\\s*\\d+");
				Match mRevision = reRevision.Match(svnInfo);
				
				Regex reNumber = new Regex("\\d+");
				// The second regex strips the label and keeps only the digits from the first
				// match.
				Match mNumber = reNumber.Match(mRevision.Value);

				revision = mNumber.Value;
			}
			catch (Exception e)
			{
				{
					UnityEngine.Debug.LogError(e.Message);
				}
			}

			return revision;
		}
        [Conditional("ENABLE_LOG")]
		public static void setupLogFile()
		{
        }

        /// <summary>
        /// Creates only the fps object, named ProfilerFPS, in ENABLE_PROFILE builds. It returns
        /// early once init has run, but it does not set _init itself, so a later init still creates
        /// its own Logger object.
        /// </summary>
        [Conditional("ENABLE_PROFILE")]
		public static void profilerInit()
		{
			if (_init)
				return;

            SRDebug.Init();

            GameObject obj = new GameObject();
			obj.name = "ProfilerFPS";
			obj.AddComponent<Logger>();
			DontDestroyOnLoad( obj );
		}
        [Conditional("ENABLE_LOG")]
		public static void setServerIP( string ip )
		{
			_server_ip = ip;
		}
        /// <summary>
        /// With no open writer, the call only sets the field to null.
        /// </summary>
        [Conditional("ENABLE_LOG")]
		public static void destroyLogFile()
		{
			if ( _log_writer != null )
			{
				_log_writer.Close();
				_log_writer.Dispose();
			}
			_log_writer = null;
		}
        /// <summary>
        /// Compiled in when either ENABLE_LOG or ENABLE_PROFILE is defined. It ignores
        /// Main.EnableLog and adds no timestamp or stack.
        /// </summary>
        [Conditional("ENABLE_LOG"), Conditional("ENABLE_PROFILE")]
		public static void profilerLog( string format, params object[] args )
		{
			UnityEngine.Debug.Log( _getLogMessage( format, args ) );
		}
        [Conditional("ENABLE_LOG")]
		public static void info( string format, params object[] args )
		{
            if (!Main.EnableLog)
            {
                return;
            }
            string log_m = _getLogMessage(format, args);
            string time = _getTime();
            _writeLogToFile(time, "INFO", log_m);

            if (Main.EnableDeviceLog == true)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("{0} ", time);
                sb.Append(log_m);
                sb.Append(System.Environment.NewLine);
                sb.Append("Callstack:");
                sb.Append(System.Environment.NewLine);
                sb.Append(System.Environment.StackTrace);
                UnityEngine.Debug.Log(sb.ToString());
	        }
		}
        [Conditional("ENABLE_LOG")]
		public static void info( Color color, string format, params object[] args )
		{
            if (!Main.EnableLog)
            {
                return;
            }
            string log_m = _getLogMessage(format, args);
            string time = _getTime();
            _writeLogToFile(time, "INFO", log_m);
	        if (Main.EnableDeviceLog == true)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("{0} ", time);
                sb.AppendFormat("<color=#{0}>", Utility.colorToHex(color));
                sb.Append(log_m);
                sb.AppendFormat("</color>");
                sb.Append(System.Environment.NewLine);
                sb.Append("Callstack:");
                sb.Append(System.Environment.NewLine);
                sb.Append(System.Environment.StackTrace);
                UnityEngine.Debug.Log(sb.ToString());
	        }
		}
        public static void SkillDebug(string format, params object[] args)
        {
            if (Main.EnableLog)
            {
            }
        }

        /// <summary>
        /// Same as info except for the DEBUG category passed to _writeLogToFile.
        /// </summary>
        [Conditional("ENABLE_LOG")]
		public static void debug( string format, params object[] args )
		{
            if (!Main.EnableLog)
            {
                return;
            }
            string log_m = _getLogMessage(format, args);
            string time = _getTime();
            _writeLogToFile(time, "DEBUG", log_m);

	        if (Main.EnableDeviceLog == true)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("{0} ", time);
                sb.Append(log_m);
                sb.Append(System.Environment.NewLine);
                sb.Append("Callstack:");
                sb.Append(System.Environment.NewLine);
                sb.Append(System.Environment.StackTrace);
                UnityEngine.Debug.Log(sb.ToString());
	        }
		}

        [Conditional("ENABLE_LOG")]
		public static void debug( Color color, string format, params object[] args )
		{
            if (!Main.EnableLog)
            {
                return;
            }
            string log_m = _getLogMessage(format, args);
            string time = _getTime();
            _writeLogToFile(time, "DEBUG", log_m);
	        if (Main.EnableDeviceLog == true)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("{0} ", time);
                sb.AppendFormat("<color=#{0}>", Utility.colorToHex(color));
                sb.Append(log_m);
                sb.AppendFormat("</color>");
                sb.Append(System.Environment.NewLine);
                sb.Append("Callstack:");
                sb.Append(System.Environment.NewLine);
                sb.Append(System.Environment.StackTrace);
                UnityEngine.Debug.Log(sb.ToString());
	        }
		}
        [Conditional("ENABLE_LOG")]
		public static void warn( string format, params object[] args )
		{
            if (!Main.EnableLog)
            {
                return;
            }
            string log_m = _getLogMessage(format, args);
            string time = _getTime();
            _writeLogToFile(time, "WARN", log_m);
	        if (Main.EnableDeviceLog == true)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("{0} ", time);
                sb.Append(log_m);
                sb.Append(System.Environment.NewLine);
                sb.Append("Callstack:");
                sb.Append(System.Environment.NewLine);
                sb.Append(System.Environment.StackTrace);
                UnityEngine.Debug.LogWarning(sb.ToString());
	        }
		}
        [Conditional("ENABLE_LOG")]
		public static void warn( Color color, string format, params object[] args )
		{
            if (!Main.EnableLog)
            {
                return;
            }
            string log_m = _getLogMessage(format, args);
            string time = _getTime();
            _writeLogToFile(time, "WARN", log_m);
	        if (Main.EnableDeviceLog == true)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("{0} ", time);
                sb.AppendFormat("<color=#{0}>", Utility.colorToHex(color));
                sb.Append(log_m);
                sb.AppendFormat("</color>");
                sb.Append(System.Environment.NewLine);
                sb.Append("Callstack:");
                sb.Append(System.Environment.NewLine);
                sb.Append(System.Environment.StackTrace);
                UnityEngine.Debug.LogWarning(sb.ToString());
	        }
		}
		/// <summary>
		/// Not Conditional, so it stays in every build and ignores Main.EnableLog; only
		/// SetErrorLogEnable(false) silences it. It skips the file path and sends the timestamp,
		/// message and stack to Debug.LogError.
		/// </summary>
		public static void error( string format, params object[] args )
		{
            if (!_error_log_enable)
            {
                return;
            }
			string log_m = _getLogMessage( format, args );
			string time = _getTime();
			// Setting Length to 0 empties the shared builder so the previous error's text is not
			// repeated.
			builder_error.Length = 0;
            builder_error.AppendFormat("{0} ", time);
            builder_error.Append(log_m);
            builder_error.Append(System.Environment.NewLine);
            builder_error.Append("Callstack:");
            builder_error.Append(System.Environment.NewLine);
            builder_error.Append(System.Environment.StackTrace);
            UnityEngine.Debug.LogError(builder_error.ToString());
		}
		/// <summary>
		/// Uses the same shared builder, with the message wrapped in a color tag.
		/// </summary>
		public static void error( Color color, string format, params object[] args )
		{
            if (!_error_log_enable)
            {
                return;
            }
			string log_m = _getLogMessage( format, args );
			string time = _getTime();
            builder_error.Length = 0;
            builder_error.AppendFormat("{0} ", time);
            builder_error.AppendFormat("<color=#{0}>", Utility.colorToHex(color));
            builder_error.Append(log_m);
            builder_error.AppendFormat("</color>");
            builder_error.Append(System.Environment.NewLine);
            builder_error.Append("Callstack:");
            builder_error.Append(System.Environment.NewLine);
            builder_error.Append(System.Environment.StackTrace);
            UnityEngine.Debug.LogError(builder_error.ToString());
		}
        /// <summary>
        /// The _to_file methods skip the console and pass only the timestamp, category and message
        /// to _writeLogToFile.
        /// </summary>
        [Conditional("ENABLE_LOG")]
		public static void info_to_file( string format, params object[] args )
		{
            if (!Main.EnableLog)
            {
                return;
            }
			string log_m = _getLogMessage( format, args );
            _writeLogToFile(_getTime(), "INFO", log_m);
		}
        [Conditional("ENABLE_LOG")]
		public static void info_to_file( Color color, string format, params object[] args )
		{
            if (!Main.EnableLog)
            {
                return;
            }
			string log_m = _getLogMessage( format, args );
            _writeLogToFile(_getTime(), "INFO", log_m);
		}
        [Conditional("ENABLE_LOG")]
		public static void debug_to_file( string format, params object[] args )
		{
			string log_m = _getLogMessage( format, args );
            _writeLogToFile(_getTime(), "DEBUG", log_m);
		}
        [Conditional("ENABLE_LOG")]
		public static void debug_to_file( Color color, string format, params object[] args )
		{
            if (!Main.EnableLog)
            {
                return;
            }
			string log_m = _getLogMessage( format, args );
            _writeLogToFile(_getTime(), "DEBUG", log_m);
		}
        [Conditional("ENABLE_LOG")]
		public static void warn_to_file( string format, params object[] args )
		{
            if (!Main.EnableLog)
            {
                return;
            }
			string log_m = _getLogMessage( format, args );
            _writeLogToFile(_getTime(), "WARN", log_m);
		}
        [Conditional("ENABLE_LOG")]
		public static void warn_to_file( Color color, string format, params object[] args )
		{
            if (!Main.EnableLog)
            {
                return;
            }
			string log_m = _getLogMessage( format, args );
            _writeLogToFile(_getTime(), "WARN", log_m);
		}
        /// <summary>
        /// Unlike error, this path is Conditional and checks Main.EnableLog, so it is removed or
        /// skipped in cases where error would still run.
        /// </summary>
        [Conditional("ENABLE_LOG")]
		public static void error_to_file( string format, params object[] args )
		{
            if (!Main.EnableLog)
            {
                return;
            }
			string log_m = _getLogMessage( format, args );
            _writeLogToFile(_getTime(), "ERROR", log_m);
		}
        [Conditional("ENABLE_LOG")]
		public static void error_to_file( Color color, string format, params object[] args )
		{
            if (!Main.EnableLog)
            {
                return;
            }
			string log_m = _getLogMessage( format, args );
            _writeLogToFile(_getTime(), "ERROR", log_m);
		}
		/// <summary>
		/// Expands the format like string.Format: "hp {0}/{1}" with 3 and 10 gives "hp 3/10". A
		/// format item with no matching argument throws FormatException, and a null format throws
		/// ArgumentNullException, in every logging method that calls this.
		/// </summary>
		static string _getLogMessage( string format, params object[] args )
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat( format, args );
			return sb.ToString();
		}
		/// <summary>
		/// Local wall-clock time in brackets, to hundredths of a second and without a date, for
		/// example "[09:05:03.47]".
		/// </summary>
		static string _getTime()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat( "[{0}]", System.DateTime.Now.ToString( "HH:mm:ss.ff" ) );
			return sb.ToString();
		}
        static void _writeLogToFile(string time, string category, string log)
        {
            if (Main.EnableDeviceLog == true)
            {
            }
        }

        #region ScreenLog
        private int screen_log_offset = 5;
        /// <summary>
        /// Screen lines kept sorted by their Line key.
        /// </summary>
        static SortedDictionary<Line, ScreenLog> _dic_screen_log = new SortedDictionary<Line, ScreenLog>();
        static StringBuilder _builder_screen_log = new StringBuilder();

        public static void ToScreen(Line line, string log, UnityEngine.Object obj = null)
        {
        }
        #endregion

        #region Memory
        /// <summary>
        /// Reads Unity's profiler totals in bytes and converts each with Utility.bytesToMegaBytes.
        /// It then formats allocated over reserved plus the Mono heap, where N0 gives no decimals
        /// and adds group separators, for example "512 MB / 1,024 MB : mono 64 MB".
        /// </summary>
        private string GetMemoryInfo()
        {
            long nReserved = UnityEngine.Profiling.Profiler.GetTotalReservedMemoryLong();
            long nAllocated = UnityEngine.Profiling.Profiler.GetTotalAllocatedMemoryLong();
            long nMonoUsed = UnityEngine.Profiling.Profiler.GetMonoUsedSizeLong();

            var reservedMB  = Utility.bytesToMegaBytes(nReserved);
            var allocatedMB = Utility.bytesToMegaBytes(nAllocated);
            var monoUsedMB  = Utility.bytesToMegaBytes(nMonoUsed);

            StringBuilder strBuilder = new StringBuilder();
            strBuilder.AppendFormat("{0:N0} MB / {1:N0} MB : mono {2:N0} MB", allocatedMB, reservedMB, monoUsedMB);
            return strBuilder.ToString();
        } 
        #endregion
    }

    /// <summary>
    /// Times named, nested sections on the singleton instance and records only slow ones.
    /// StartCheck and EndCheck must pair in last-in, first-out order, for example Start A, Start B,
    /// End B, End A.
    /// </summary>
    public class SimpleProfiler : Singleton<SimpleProfiler>
    {
        /// <summary>
        /// One open section: its name, the UTC start time used for the duration, and Time.time at
        /// start for the log line.
        /// </summary>
        private class ProfileInfo
        {
            public string name;
            public DateTime time;
            public float frameBeginTime;
        }

        private DateTime startTime;
        private Stack<ProfileInfo> infos = new Stack<ProfileInfo>();
        /// <summary>
        /// Lines waiting to be written; _saveFile flushes them at 100 entries, on a mismatched end,
        /// or through SaveFile.
        /// </summary>
        private List<string> logs = new List<string>();

        private void _startCheck(string name)
        {
            ProfileInfo info = new ProfileInfo();
            info.frameBeginTime = Time.time;
            info.name = name;
            info.time = System.DateTime.UtcNow;

            infos.Push(info);
        }

        /// <summary>
        /// Pops the most recent open section. An empty stack or a different name counts as a
        /// mismatch: it adds a failure line, flushes the buffer and returns false. The popped entry
        /// is dropped even on a mismatch.
        /// </summary>
        private bool _endCheck(string name)
        {
            ProfileInfo info = infos.Count > 0 ? infos.Pop() : null;
            if (info == null || info.name != name)
            {
                logs.Add(string.Format("EndCheck Fail!!!!!!({0})", name));
                _saveFile();
                return false;
            }

            double totalSec = (System.DateTime.UtcNow - info.time).TotalSeconds;
            // Only sections lasting at least 0.05 s are logged, so 0.08 s is recorded and 0.03 s
            // is dropped.
            if (totalSec >= (50.0f / 1000.0f))
            {
                logs.Add(string.Format("Name({0}) FrameBeginTime({1}) ProcessingTime({2})", info.name, info.frameBeginTime, totalSec));
            }

            // Flushes once 100 lines are waiting, so the buffer does not keep growing between
            // manual saves.
            if (logs.Count >= 100)
            {
                _saveFile();
            }

            return true;
        }

        private void _saveFile()
        {
            // The path is <misc path>/SimpleProfile/<year>-<hour>-<minute>-<second>.txt, built
            // from startTime; the folder is created on the first save.
            string savePath = string.Format("{0}/SimpleProfile", Utility.GetMiscPath());
            string filePath = string.Format("{0}/{1}-{2:00}-{3:00}-{4:00}.txt", savePath, startTime.Year, startTime.Hour, startTime.Minute, startTime.Second);
            if (!System.IO.Directory.Exists(savePath))
            {
                System.IO.Directory.CreateDirectory(savePath);
            }
            // Opens the file in append mode with UTF-16 (Encoding.Unicode), so repeated saves with
            // the same startTime add to one file; each line ends in CRLF.
            System.IO.StreamWriter writer = new System.IO.StreamWriter(filePath, true, System.Text.Encoding.Unicode);
            foreach (string log in logs)
            {
                writer.Write(log);
                writer.Write("\r\n");
            }
            writer.Close();

            // Cleared only after writing, so flushed lines are not written again.
            logs.Clear();
        }

        public static void CreateSingleton()
        {

        }

        public static void DestroySingleton()
        {

        }

        public static void StartCheck(string name)
        {
            // Checks are ignored when no Instance exists.
            if (Instance == null)
                return;
            Instance._startCheck(name);
        }

        public static void EndCheck(string name)
        {
            if (Instance == null)
                return;
            // A mismatched end calls DestroySingleton.
            bool result = Instance._endCheck(name);
            if (!result)
                DestroySingleton();
        }

        public static void SaveFile()
        {
            if (Instance == null)
                return;
            Instance._saveFile();
        }
    }
}
