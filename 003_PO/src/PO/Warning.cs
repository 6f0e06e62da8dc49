/*
 * Logs a yellow WARN entry to the Unity console, with a timestamp and the current stack trace,
 * when a checked condition is false. It is built the same way as Assert but reports through
 * Debug.LogWarning. It compiles away unless ENABLE_LOG is defined, and at run time it stays silent
 * while Main.EnableDeviceLog is false.
 */
using System;
using System.Diagnostics;
using System.Text;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace PO
{
    /// <summary>
    /// 警告類
    /// </summary>
    public class Warning
    {
        //判斷條件為假時輸出警告日誌。
        //採用ConditionalAttribute，如果ENABLE_LOG未定義，那麼在編譯時不會編譯Warning方法的調用
        [Conditional("ENABLE_LOG")]
        public static void check(bool condition)
        {
            // ENABLE_LOG is fixed at build time, so Main.EnableDeviceLog acts as a second,
            // run-time switch: while it is false, nothing is built or logged, even for a false
            // condition.
            if (Main.EnableDeviceLog && !condition)
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendFormat("[{0}] ", DateTime.Now.ToString("HH:mm:ss"));
                sb.AppendFormat("<color=yellow>[{0}]</color> <color=blue>></color> ", "WARN");

                // This is the same fixed text Assert uses; only the WARN tag, its colour and the
                // log level tell the two apart.
                sb.AppendFormat("assert !!");

                sb.Append(Environment.NewLine);
                sb.Append("Callstack:");
                sb.Append(Environment.NewLine);
                sb.Append(Environment.StackTrace);
                Debug.LogWarning(sb);
            }
        }


        [Conditional("ENABLE_LOG")]
        public static void check(bool condition, string format, params object[] args)
        {
            if (Main.EnableDeviceLog && !condition)
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendFormat("[{0}] ", DateTime.Now.ToString("HH:mm:ss"));
                sb.AppendFormat("<color=yellow>[{0}]</color> <color=blue>></color> ", "WARN");
                // format follows string.Format rules: literal braces must be doubled, and an index
                // past the end of args throws FormatException.
                sb.AppendFormat(format, args);

                sb.Append(Environment.NewLine);
                sb.Append("Callstack:");
                sb.Append(Environment.NewLine);
                sb.Append(Environment.StackTrace);
                Debug.LogWarning(sb);
            }
        }

        [Conditional("ENABLE_LOG")]
        public static void check(bool condition, Color color, string format, params object[] args)
        {
            if (Main.EnableDeviceLog && !condition)
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendFormat("[{0}] ", DateTime.Now.ToString("HH:mm:ss"));
                sb.AppendFormat("<color=yellow>[{0}]</color> <color=blue>></color> ", "WARN");
                // The caller's text sits inside a second color tag built from the hex string
                // Utility.colorToHex returns, and is closed right after it.
                sb.AppendFormat("<color=#{0}>", Utility.colorToHex(color));
                sb.AppendFormat(format, args);
                sb.AppendFormat("</color>");
                sb.Append(Environment.NewLine);
                sb.Append("Callstack:");
                sb.Append(Environment.NewLine);
                sb.Append(Environment.StackTrace);
                // LogWarning shows a warning entry in the Console, not an error, so these messages
                // stay apart from Assert's.
                Debug.LogWarning(sb);
            }
        }
    }
}
