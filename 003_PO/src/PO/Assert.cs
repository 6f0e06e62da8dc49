/*
 * Writes a red ASSERT entry to the Unity console, with a timestamp and the current stack trace,
 * whenever a checked condition is false. The three overloads differ only in the message text: a
 * fixed phrase, a composite format string, or a format string wrapped in a colour tag.
 */
using System;
using System.Diagnostics;
using System.Text;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace PO
{
	/// <summary>
	/// 斷言類
	/// </summary>
	public class Assert
	{
		//判斷條件為假時輸出錯誤日誌。
		//採用ConditionalAttribute，如果DEV_DEBUG未定義，那麼在編譯時不會編譯Assert方法的調用
		//因而Assert的方法內定義的邏輯相當於是Debug等級的代碼，它不會出現在RTM的代碼中
		[Conditional("DEV_DEBUG")]
		public static void check(bool condition)
		{
			if (!condition)
			{
				StringBuilder sb = new StringBuilder();

				// Local time to the second, e.g. [14:03:27]; the color tags are Unity rich text,
				// which the Console shows in colour.
				sb.AppendFormat("[{0}] ", DateTime.Now.ToString("HH:mm:ss"));
				sb.AppendFormat("<color=red>[{0}]</color> <color=blue>></color> ", "ASSERT");

				sb.AppendFormat("assert !!");

				sb.Append(Environment.NewLine);
				sb.Append("Callstack:");
				sb.Append(Environment.NewLine);
				// The trace is taken at this point, so it runs from check back through the caller
				// whose condition failed.
				sb.Append(Environment.StackTrace);

				Debug.LogError(sb);
			}
		}


		[Conditional("DEV_DEBUG")]
		public static void check(bool condition, string format, params object[] args)
		{
			if (!condition)
			{
				StringBuilder sb = new StringBuilder();

				sb.AppendFormat("[{0}] ", DateTime.Now.ToString("HH:mm:ss"));
				sb.AppendFormat("<color=red>[{0}]</color> <color=blue>></color> ", "ASSERT");
				// format follows string.Format rules: literal braces must be doubled, and an index
				// past the end of args throws FormatException.
				sb.AppendFormat(format, args);

				sb.Append(Environment.NewLine);
				sb.Append("Callstack:");
				sb.Append(Environment.NewLine);
				sb.Append(Environment.StackTrace);

				Debug.LogError(sb);
			}
		}

		[Conditional("DEV_DEBUG")]
		public static void check(bool condition, Color color, string format, params object[] args)
		{
			if (!condition)
			{
				StringBuilder sb = new StringBuilder();

				sb.AppendFormat("[{0}] ", DateTime.Now.ToString("HH:mm:ss"));
				sb.AppendFormat("<color=red>[{0}]</color> <color=blue>></color> ", "ASSERT");
				// The caller's text sits inside a second color tag built from the hex string
				// Utility.colorToHex returns.
				sb.AppendFormat("<color=#{0}>", Utility.colorToHex(color));
				sb.AppendFormat(format, args);
				sb.AppendFormat("</color>");
				sb.Append(Environment.NewLine);
				sb.Append("Callstack:");
				sb.Append(Environment.NewLine);
				sb.Append(Environment.StackTrace);
				Debug.LogError(sb);
			}
		}
	}
}
