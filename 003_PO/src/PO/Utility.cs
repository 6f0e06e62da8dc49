using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Networking;
using Newtonsoft.Json;

namespace PO
{
	/// <summary>
	/// The client's shared helpers, as its callers use them: parsing and formatting of numbers,
	/// colours, enums and times; the object hierarchy; navigation-mesh queries; plane geometry; files
	/// under the persistent data path; web requests.
	/// </summary>
	public static partial class Utility
	{
		public static class Clock
		{
			public const int SecondsPerMinute = 60;
			public const int SecondsPerHour = 60 * SecondsPerMinute;
		}

		/// <summary>
		/// Shared empty list; callers pass it and must not add to it.
		/// </summary>
		public static readonly List<int> EmptyIntList = new List<int>();

		#region numbers, text and enums
		public static float ConvertToSingle(object value)
		{
			return Convert.ToSingle(value, CultureInfo.InvariantCulture);
		}

		public static int IntParse(string value)
		{
			int result;
			int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
			return result;
		}

		public static float FloatParse(string value)
		{
			float result;
			float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result);
			return result;
		}

		public static T stringToEnum<T>(this string value, bool ignoreCase = true)
		{
			return (T)Enum.Parse(typeof(T), value, ignoreCase);
		}

		/// <summary>
		/// Leaves result unchanged and returns false when the text names no member of T.
		/// </summary>
		public static bool tryStringToEnum<T>(string value, ref T result, bool ignoreCase = true)
		{
			if (string.IsNullOrEmpty(value))
				return false;
			try
			{
				object parsed = Enum.Parse(typeof(T), value.Trim(), ignoreCase);
				if (Enum.IsDefined(typeof(T), parsed) == false && char.IsDigit(value.Trim()[0]) == false)
					return false;
				result = (T)parsed;
				return true;
			}
			catch (ArgumentException)
			{
				return false;
			}
		}

		public static long bytesToMegaBytes(long bytes)
		{
			return bytes / (1024 * 1024);
		}

		public static string ToRoman(int number)
		{
			if (number <= 0)
				return string.Empty;
			int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
			string[] numerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
			StringBuilder builder = new StringBuilder();
			for (int i = 0; i < values.Length; ++i)
			{
				while (number >= values[i])
				{
					builder.Append(numerals[i]);
					number -= values[i];
				}
			}
			return builder.ToString();
		}

		/// <summary>
		/// Length for name limits: a full-width (non-ASCII) character counts twice.
		/// </summary>
		public static int GetStringCount(string value)
		{
			if (string.IsNullOrEmpty(value))
				return 0;
			int count = 0;
			foreach (char c in value)
				count += c < 0x80 ? 1 : 2;
			return count;
		}

		/// <summary>
		/// Runs the checks named in the flags and returns the first that fails, or CLEAR.
		/// </summary>
		public static CheckValidString CheckString(string value, CheckValidString checks, bool checkBadWords = true)
		{
			if (string.IsNullOrEmpty(value))
				return (checks & CheckValidString.CHECK_EMPTY) != 0 ? CheckValidString.CHECK_EMPTY : CheckValidString.CLEAR;

			if ((checks & CheckValidString.CHECK_SPACE) != 0 && value.IndexOf(' ') >= 0)
				return CheckValidString.CHECK_SPACE;
			if ((checks & CheckValidString.CHECK_HAS_WHITE_SPACE_CHARACTER) != 0)
			{
				foreach (char c in value)
					if (char.IsWhiteSpace(c))
						return CheckValidString.CHECK_HAS_WHITE_SPACE_CHARACTER;
			}
			if ((checks & CheckValidString.CHECK_NUMBER_ON_FIRST) != 0 && char.IsDigit(value[0]))
				return CheckValidString.CHECK_NUMBER_ON_FIRST;
			if ((checks & CheckValidString.CHECK_SPECIAL_CHARACTER) != 0)
			{
				foreach (char c in value)
					if (char.IsLetterOrDigit(c) == false)
						return CheckValidString.CHECK_SPECIAL_CHARACTER;
			}
			if ((checks & CheckValidString.CHECK_EM_SIZE_CHARACTER) != 0)
			{
				foreach (char c in value)
					if (c >= 0xFF01 && c <= 0xFF5E)
						return CheckValidString.CHECK_EM_SIZE_CHARACTER;
			}
			if ((checks & CheckValidString.CHECK_MAXIMUM_NICKNAME_LENGTH) != 0 && GetStringCount(value) > Config.NickNameLimit)
				return CheckValidString.CHECK_MAXIMUM_NICKNAME_LENGTH;
			if ((checks & CheckValidString.CHECK_VALID_RANGE) != 0)
			{
				foreach (char c in value)
					if (char.IsControl(c) || char.IsSurrogate(c))
						return CheckValidString.CHECK_VALID_RANGE;
			}
			if (checkBadWords && (checks & (CheckValidString.CHECK_BAD_WORD | CheckValidString.CHECK_NAME_BAD_WORD)) != 0)
			{
				string badWord;
				if (CheckBadWords(value, (checks & CheckValidString.CHECK_NAME_BAD_WORD) != 0, out badWord))
					return (checks & CheckValidString.CHECK_NAME_BAD_WORD) != 0 ? CheckValidString.CHECK_NAME_BAD_WORD : CheckValidString.CHECK_BAD_WORD;
			}
			return CheckValidString.CLEAR;
		}
		#endregion

		#region colour
		/// <summary>
		/// "RRGGBB" or "RRGGBBAA", with or without a leading '#'.
		/// </summary>
		public static Color hexToColor(string hex)
		{
			if (string.IsNullOrEmpty(hex))
				return Color.white;
			hex = hex.Trim().TrimStart('#');
			byte r = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
			byte g = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
			byte b = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
			byte a = hex.Length >= 8 ? byte.Parse(hex.Substring(6, 2), NumberStyles.HexNumber) : (byte)255;
			return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
		}

		/// <summary>
		/// "RRGGBB", as NGUI's [RRGGBB] and rich text's &lt;color=#RRGGBB&gt; take it.
		/// </summary>
		public static string colorToHex(Color color)
		{
			int r = Mathf.Clamp(Mathf.RoundToInt(color.r * 255f), 0, 255);
			int g = Mathf.Clamp(Mathf.RoundToInt(color.g * 255f), 0, 255);
			int b = Mathf.Clamp(Mathf.RoundToInt(color.b * 255f), 0, 255);
			return string.Format("{0:X2}{1:X2}{2:X2}", r, g, b);
		}
		#endregion

		#region culture and language
		static CultureInfo _cultureInfo;

		public static CultureInfo GetCultureInfo()
		{
			if (_cultureInfo == null)
				_cultureInfo = CultureInfo.CreateSpecificCulture(GetCultureInfoCode());
			return _cultureInfo;
		}

		public static void ClearCultureInfo()
		{
			_cultureInfo = null;
		}

		/// <summary>
		/// The culture of the language chosen in the options (Config.LanguageType).
		/// </summary>
		public static string GetCultureInfoCode()
		{
			switch ((PParam3.PParamData_One.LanguageType)Config.LanguageType)
			{
				case PParam3.PParamData_One.LanguageType.LT_Korean: return "ko-KR";
				case PParam3.PParamData_One.LanguageType.LT_TraditionalChinese: return "zh-TW";
				case PParam3.PParamData_One.LanguageType.LT_SimpleChinese: return "zh-CN";
				case PParam3.PParamData_One.LanguageType.LT_Japanese: return "ja-JP";
				case PParam3.PParamData_One.LanguageType.LT_German: return "de-DE";
				case PParam3.PParamData_One.LanguageType.LT_Thai: return "th-TH";
				case PParam3.PParamData_One.LanguageType.LT_Russian: return "ru-RU";
				case PParam3.PParamData_One.LanguageType.LT_French: return "fr-FR";
				case PParam3.PParamData_One.LanguageType.LT_Spanish: return "es-ES";
				case PParam3.PParamData_One.LanguageType.LT_Portuguese: return "pt-BR";
				case PParam3.PParamData_One.LanguageType.LT_BahasaIndonesia: return "id-ID";
				case PParam3.PParamData_One.LanguageType.LT_Vietnamese: return "vi-VN";
				case PParam3.PParamData_One.LanguageType.LT_Italian: return "it-IT";
				case PParam3.PParamData_One.LanguageType.LT_Turkish: return "tr-TR";
				case PParam3.PParamData_One.LanguageType.LT_Arabic: return "ar-SA";
				default: return "en-US";
			}
		}

		/// <summary>
		/// Maps a system language name (Application.systemLanguage) to the language code the options
		/// know; English for any other.
		/// </summary>
		public static string CheckLanguageCode(string systemLanguage)
		{
			switch (systemLanguage)
			{
				case "Korean": return "ko";
				case "ChineseTraditional": return "zh-TW";
				case "Chinese":
				case "ChineseSimplified": return "zh-CN";
				case "Japanese": return "ja";
				case "German": return "de";
				case "Thai": return "th";
				case "Russian": return "ru";
				case "French": return "fr";
				default: return "en";
			}
		}
		#endregion

		#region time
		static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		public static DateTime UnixTimeStampToDateTime(long unixTimeStamp)
		{
			return UnixEpoch.AddSeconds(unixTimeStamp).ToLocalTime();
		}

		/// <summary>The UTC time of a timestamp moved by hourOffset hours (the server's time zone).</summary>
		public static DateTime UnixTimeStampToDateTime(long unixTimeStamp, int hourOffset)
		{
			return UnixEpoch.AddSeconds(unixTimeStamp).AddHours(hourOffset);
		}

		/// <summary>
		/// Seconds since 1970 of a local time; hourOffset moves the result by that many hours.
		/// </summary>
		public static long DateTimeToUnixTimeStamp(DateTime dateTime, int hourOffset = 0)
		{
			return (long)(dateTime.ToUniversalTime() - UnixEpoch).TotalSeconds + hourOffset * Clock.SecondsPerHour;
		}

		/// <summary>
		/// "d:hh:mm:ss" from a day on, else "hh:mm:ss".
		/// </summary>
		public static string GetRemainTime(double seconds)
		{
			if (seconds < 0)
				seconds = 0;
			TimeSpan span = TimeSpan.FromSeconds(Math.Floor(seconds));
			if (span.Days > 0)
				return string.Format("{0}:{1:D2}:{2:D2}:{3:D2}", span.Days, span.Hours, span.Minutes, span.Seconds);
			return string.Format("{0:D2}:{1:D2}:{2:D2}", span.Hours, span.Minutes, span.Seconds);
		}

		/// <summary>
		/// Like GetRemainTime, with the fraction of a second rounded up so a timer never shows zero
		/// while time remains.
		/// </summary>
		public static string GetRemainTime_Correction(double seconds)
		{
			return GetRemainTime(Math.Ceiling(seconds));
		}

		/// <summary>
		/// "mm:ss" under an hour, else "hh:mm".
		/// </summary>
		public static string GetRemainTime_Short(double seconds)
		{
			if (seconds < 0)
				seconds = 0;
			TimeSpan span = TimeSpan.FromSeconds(Math.Floor(seconds));
			if (span.TotalHours >= 1)
				return string.Format("{0:D2}:{1:D2}", (int)span.TotalHours, span.Minutes);
			return string.Format("{0:D2}:{1:D2}", span.Minutes, span.Seconds);
		}

		public static string GetRemainTimeToString(TimeSpan span)
		{
			return GetRemainTime(span.TotalSeconds);
		}

		public static string GetTimeToString(TimeSpan span)
		{
			return GetRemainTime(span.TotalSeconds);
		}

		public static string GetTimeToString_Short(TimeSpan span)
		{
			return GetRemainTime_Short(span.TotalSeconds);
		}

		/// <summary>
		/// "mm:ss" of a record given in seconds, hours added in front when there are any.
		/// </summary>
		public static string GetRecordTimeStringFromSec(int seconds)
		{
			if (seconds < 0)
				seconds = 0;
			int hours = seconds / Clock.SecondsPerHour;
			int minutes = seconds % Clock.SecondsPerHour / Clock.SecondsPerMinute;
			int secs = seconds % Clock.SecondsPerMinute;
			if (hours > 0)
				return string.Format("{0:D2}:{1:D2}:{2:D2}", hours, minutes, secs);
			return string.Format("{0:D2}:{1:D2}", minutes, secs);
		}

		/// <summary>
		/// "mm:ss.ff" of a record given in milliseconds.
		/// </summary>
		public static string GetRecordTimeStringFromMs(long milliseconds)
		{
			if (milliseconds < 0)
				milliseconds = 0;
			long totalSeconds = milliseconds / 1000;
			return string.Format("{0:D2}:{1:D2}.{2:D2}", totalSeconds / 60, totalSeconds % 60, milliseconds % 1000 / 10);
		}

		public static string GetRecordTimeStringFromOnlySec(int seconds)
		{
			return Math.Max(0, seconds).ToString();
		}

		/// <summary>
		/// "hh:mm" of a count of seconds.
		/// </summary>
		public static string GetHourMinTimeForSec(int seconds)
		{
			if (seconds < 0)
				seconds = 0;
			return string.Format("{0:D2}:{1:D2}", seconds / Clock.SecondsPerHour, seconds % Clock.SecondsPerHour / Clock.SecondsPerMinute);
		}

		/// <summary>
		/// "hh:mm" of a count of minutes.
		/// </summary>
		public static string GetStringHourMinuteTime(int minutes)
		{
			if (minutes < 0)
				minutes = 0;
			return string.Format("{0:D2}:{1:D2}", minutes / 60, minutes % 60);
		}

		public static string GetDateTimeStep2(DateTime time)
		{
			return time.ToString("yyyy.MM.dd HH:mm", GetCultureInfo());
		}

		/// <summary>
		/// Time from now until the next hour:minute of a day (today if still ahead, else tomorrow).
		/// </summary>
		public static TimeSpan GetClosestRemainTime_TimeOfDay(DateTime now, int hour, int minute)
		{
			DateTime next = new DateTime(now.Year, now.Month, now.Day, hour, minute, 0, now.Kind);
			if (next <= now)
				next = next.AddDays(1);
			return next - now;
		}

		/// <summary>
		/// Time from now until the next given day of the week at hour:minute.
		/// </summary>
		public static TimeSpan GetClosestRemainTime_DayOfWeek(DateTime now, DayOfWeek day, int hour, int minute)
		{
			DateTime next = new DateTime(now.Year, now.Month, now.Day, hour, minute, 0, now.Kind);
			int days = ((int)day - (int)now.DayOfWeek + 7) % 7;
			next = next.AddDays(days);
			if (next <= now)
				next = next.AddDays(7);
			return next - now;
		}

		/// <summary>
		/// Time from now until the first day of a month at hour:minute (this month's if still ahead).
		/// </summary>
		public static TimeSpan GetClosestRemainTime_FristDayOfMonth(DateTime now, int hour, int minute)
		{
			DateTime next = new DateTime(now.Year, now.Month, 1, hour, minute, 0, now.Kind);
			if (next <= now)
				next = next.AddMonths(1);
			return next - now;
		}
		#endregion

		#region hierarchy
		/// <summary>
		/// The object named name under parent, nearest levels first (only the direct children unless
		/// recursive), or null; a miss is logged unless logError is false.
		/// </summary>
		/// <summary>Height of the hero's legs: the base leg length scaled by the customized leg ratio.</summary>
		public static float GetLagHeightWithCustomize(HeroRef hero)
		{
			if (!Ref.check(hero))
				return 0f;
			return hero.get().getHeroData().LegLength * Constants.DIVIDE_VALUE * hero.get().GetHeroLegHeightRatio();
		}

		public static GameObject findChild(GameObject parent, string name, bool recursive = true, bool logError = true)
		{
			if (parent == null)
				return null;
			Queue<Transform> queue = new Queue<Transform>();
			queue.Enqueue(parent.transform);
			while (queue.Count > 0)
			{
				Transform current = queue.Dequeue();
				for (int i = 0; i < current.childCount; ++i)
				{
					Transform child = current.GetChild(i);
					if (child.name == name)
						return child.gameObject;
					if (recursive)
						queue.Enqueue(child);
				}
			}
			if (logError)
				Logger.error("findChild: no '{0}' under '{1}'", name, parent.name);
			return null;
		}

		public static T findChildComponent<T>(GameObject parent, string name, bool includeInactive = false) where T : Component
		{
			GameObject child = findChild(parent, name, true, false);
			if (child == null || (includeInactive == false && child.activeInHierarchy == false))
				return null;
			return child.GetComponent<T>();
		}

		/// <summary>
		/// Every object named name under parent.
		/// </summary>
		public static List<GameObject> findChildren(GameObject parent, string name, bool includeInactive)
		{
			List<GameObject> result = new List<GameObject>();
			if (parent != null)
				_findChildren(parent.transform, name, includeInactive, result);
			return result;
		}

		static void _findChildren(Transform parent, string name, bool includeInactive, List<GameObject> result)
		{
			for (int i = 0; i < parent.childCount; ++i)
			{
				Transform child = parent.GetChild(i);
				if (includeInactive == false && child.gameObject.activeSelf == false)
					continue;
				if (child.name == name)
					result.Add(child.gameObject);
				_findChildren(child, name, includeInactive, result);
			}
		}

		public static List<T> findChildrenToList<T>(GameObject parent, bool includeInactive) where T : Component
		{
			return new List<T>(parent.GetComponentsInChildren<T>(includeInactive));
		}

		/// <summary>
		/// The nearest T on transform or one of its parents, or null.
		/// </summary>
		public static Component GetParentComponent<T>(Transform transform) where T : Component
		{
			for (Transform current = transform; current != null; current = current.parent)
			{
				T component = current.GetComponent<T>();
				if (component != null)
					return component;
			}
			return null;
		}
		#endregion

		#region geometry
		public static Vector3 GetPosition2D(Vector3 position)
		{
			return new Vector3(position.x, 0f, position.z);
		}

		public static Vector3 ConvertPos_XZToVector(float x, float z)
		{
			return new Vector3(x, getHeightOnNavi(x, z), z);
		}

		/// <summary>
		/// A direction sent as one byte: 256 steps of a turn about the up axis, 0 facing +z.
		/// </summary>
		public static Vector3 ConvertDir_ByteToVector(byte angle)
		{
			float radian = angle * (360f / 256f) * Mathf.Deg2Rad;
			return new Vector3(Mathf.Sin(radian), 0f, Mathf.Cos(radian));
		}

		public static byte ConvertDir_VectorToByte(Vector3 direction)
		{
			float degree = Mathf.Atan2(direction.x, direction.z) * Mathf.Rad2Deg;
			if (degree < 0)
				degree += 360f;
			return (byte)(Mathf.RoundToInt(degree * (256f / 360f)) & 0xFF);
		}

		/// <summary>
		/// Signed angle in degrees from one direction to another about the up axis (clockwise seen
		/// from above is positive).
		/// </summary>
		public static float rotationAngle(Vector3 from, Vector3 to)
		{
			float angle = Vector3.Angle(from, to);
			return Vector3.Cross(from, to).y < 0 ? -angle : angle;
		}

		/// <summary>
		/// Unsigned angle in degrees between two directions.
		/// </summary>
		public static float degree(Vector3 from, Vector3 to)
		{
			return Vector3.Angle(from, to);
		}

		/// <summary>
		/// Cubic Bezier point at t of the four control points.
		/// </summary>
		public static Vector3 Bezier(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
		{
			float u = 1f - t;
			return u * u * u * p0 + 3f * u * u * t * p1 + 3f * u * t * t * p2 + t * t * t * p3;
		}

		/// <summary>
		/// Quadratic Bezier point at t of the three control points.
		/// </summary>
		public static Vector3 Bezier(Vector3 p0, Vector3 p1, Vector3 p2, float t)
		{
			float u = 1f - t;
			return u * u * p0 + 2f * u * t * p1 + t * t * p2;
		}

		/// <summary>
		/// 0 at or within threshold of from, 1 at maxDistance, linear between.
		/// </summary>
		public static float CalcDistanceRatio(Vector3 from, Vector3 to, float maxDistance, float threshold)
		{
			float distance = Vector3.Distance(from, to);
			if (distance <= threshold)
				return 0f;
			if (distance >= maxDistance || maxDistance <= threshold)
				return 1f;
			return (distance - threshold) / (maxDistance - threshold);
		}

		/// <summary>
		/// Whether point lies inside the polygon on the XZ plane (even-odd rule).
		/// </summary>
		public static bool PointInPolygon(List<Vector3> polygon, Vector3 point)
		{
			bool inside = false;
			for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
			{
				Vector3 a = polygon[i];
				Vector3 b = polygon[j];
				if ((a.z > point.z) != (b.z > point.z)
					&& point.x < (b.x - a.x) * (point.z - a.z) / (b.z - a.z) + a.x)
				{
					inside = !inside;
				}
			}
			return inside;
		}

		/// <summary>
		/// The nearest point where the ray from start along direction, at most maxLength long, crosses
		/// an edge of the polygon on the XZ plane; the ray's end when it crosses none.
		/// </summary>
		public static Vector3 GetPolyCrossPoint(List<Vector3> polygon, Vector3 start, Vector3 direction, float maxLength)
		{
			Vector3 dir = GetPosition2D(direction).normalized;
			Vector3 end = start + dir * maxLength;
			float best = float.MaxValue;
			Vector3 result = end;
			for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
			{
				Vector3 a = polygon[j];
				Vector3 b = polygon[i];
				float ex = b.x - a.x, ez = b.z - a.z;
				float denominator = dir.x * ez - dir.z * ex;
				if (Mathf.Abs(denominator) < 1e-6f)
					continue;
				float sx = a.x - start.x, sz = a.z - start.z;
				float t = (sx * ez - sz * ex) / denominator;
				float u = (sx * dir.z - sz * dir.x) / denominator;
				if (t < 0f || t > maxLength || u < 0f || u > 1f || t >= best)
					continue;
				best = t;
				result = new Vector3(start.x + dir.x * t, start.y, start.z + dir.z * t);
			}
			return result;
		}
		#endregion

		#region navigation mesh
		const float NAVI_RAY_HEIGHT = 100f;

		/// <summary>
		/// Height of the navigation mesh under x, z; 0 where there is none.
		/// </summary>
		public static float getHeightOnNavi(float x, float z)
		{
			NavMeshHit hit;
			if (NavMesh.SamplePosition(new Vector3(x, 0f, z), out hit, NAVI_RAY_HEIGHT, NavMesh.AllAreas))
				return hit.position.y;
			return 0f;
		}

		/// <summary>
		/// The point of the navigation mesh nearest position within range; result is set only when
		/// there is one.
		/// </summary>
		public static bool closestPointOnNavi(Vector3 position, float range, ref Vector3 result)
		{
			NavMeshHit hit;
			if (NavMesh.SamplePosition(position, out hit, range, NavMesh.AllAreas) == false)
				return false;
			result = hit.position;
			return true;
		}

		public static bool isValidPointOnNavi(Vector3 position, float range)
		{
			NavMeshHit hit;
			return NavMesh.SamplePosition(position, out hit, range, NavMesh.AllAreas);
		}

		/// <summary>
		/// A random point of the navigation mesh within radius of center.
		/// </summary>
		public static bool randomPosOnNavi(Vector3 center, float radius, ref Vector3 result)
		{
			Vector2 offset = UnityEngine.Random.insideUnitCircle * radius;
			return closestPointOnNavi(center + new Vector3(offset.x, 0f, offset.y), radius, ref result);
		}

		/// <summary>
		/// A random point of the navigation mesh on the circle of radius about center.
		/// </summary>
		public static bool randomCirclePosOnNavi(Vector3 center, float radius, ref Vector3 result)
		{
			float radian = UnityEngine.Random.Range(0f, Mathf.PI * 2f);
			Vector3 point = center + new Vector3(Mathf.Cos(radian), 0f, Mathf.Sin(radian)) * radius;
			return closestPointOnNavi(point, radius, ref result);
		}

		public static NavMeshHitResult raycastToNavMesh(Vector3 origin, Vector3 direction, float distance)
		{
			NavMeshHitResult result = new NavMeshHitResult();
			NavMeshHit hit;
			Vector3 target = origin + direction.normalized * Mathf.Min(distance, 100000f);
			if (NavMesh.Raycast(origin, target, out hit, NavMesh.AllAreas))
			{
				result.hit = true;
				result.position = hit.position;
				result.normal = hit.normal;
				result.distance = hit.distance;
				result.mask = hit.mask;
			}
			else if (NavMesh.SamplePosition(target, out hit, Mathf.Min(distance, 100000f), NavMesh.AllAreas))
			{
				result.hit = true;
				result.position = hit.position;
				result.normal = hit.normal;
				result.distance = Vector3.Distance(origin, hit.position);
				result.mask = hit.mask;
			}
			return result;
		}

		public static float calculatePathLength(NavMeshPath path)
		{
			float length = 0f;
			Vector3[] corners = path.corners;
			for (int i = 1; i < corners.Length; ++i)
				length += Vector3.Distance(corners[i - 1], corners[i]);
			return length;
		}

		/// <summary>
		/// The point of the given layers under a screen position seen from camera.
		/// </summary>
		public static bool raycastToLayer(Camera camera, Vector3 screenPosition, int layerMask, ref Vector3 result)
		{
			if (camera == null)
				return false;
			Ray ray = camera.ScreenPointToRay(screenPosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit, float.MaxValue, layerMask) == false)
				return false;
			result = hit.point;
			return true;
		}
		#endregion

		#region files and web
		/// <summary>
		/// Folder for the client's own files (logs, profiles), under the persistent data path.
		/// </summary>
		public static string GetMiscPath()
		{
			string path = Path.Combine(Application.persistentDataPath, "Misc");
			if (Directory.Exists(path) == false)
				Directory.CreateDirectory(path);
			return path;
		}

		public static string GetDirectoryName(string path)
		{
			return Path.GetDirectoryName(path);
		}

		/// <summary>
		/// Writes data (binary serialized) to persistentDataPath/folder/fileName.
		/// </summary>
		public static void SaveFileToPersistentDataPath(object data, string fileName, string folder)
		{
			string directory = Path.Combine(Application.persistentDataPath, folder);
			if (Directory.Exists(directory) == false)
				Directory.CreateDirectory(directory);
			using (FileStream stream = File.Create(Path.Combine(directory, fileName)))
			{
				new BinaryFormatter().Serialize(stream, data);
			}
		}

		/// <summary>
		/// Reads what SaveFileToPersistentDataPath wrote; null when there is no such file or it
		/// cannot be read.
		/// </summary>
		public static object LoadFileToPersistentDataPath(string fileName, string folder)
		{
			string path = Path.Combine(Path.Combine(Application.persistentDataPath, folder), fileName);
			if (File.Exists(path) == false)
				return null;
			try
			{
				using (FileStream stream = File.OpenRead(path))
				{
					return new BinaryFormatter().Deserialize(stream);
				}
			}
			catch (Exception ex)
			{
				Logger.error("LoadFileToPersistentDataPath {0}: {1}", path, ex.Message);
				return null;
			}
		}

		/// <summary>
		/// A POST of a JSON body to url, timeout in seconds.
		/// </summary>
		public static UnityWebRequest MakeWebRequest(string url, string bodyJson, int timeout)
		{
			UnityWebRequest request = new UnityWebRequest(url, "POST");
			request.uploadHandler = new UploadHandlerRaw(Encoding.UTF8.GetBytes(bodyJson ?? string.Empty));
			request.downloadHandler = new DownloadHandlerBuffer();
			request.SetRequestHeader("Content-Type", "application/json");
			request.timeout = timeout;
			return request;
		}

		/// <summary>
		/// Whether a finished request succeeded (no error, HTTP 2xx); the failure is logged.
		/// </summary>
		public static bool CheckResponseCode(UnityWebRequest request)
		{
			if (request.isNetworkError || request.isHttpError || string.IsNullOrEmpty(request.error) == false)
			{
				Logger.error("web request {0} failed: {1} ({2})", request.url, request.error, request.responseCode);
				return false;
			}
			return request.responseCode >= 200 && request.responseCode < 300;
		}

		public static T GetObjectFromJson<T>(string json)
		{
			return JsonConvert.DeserializeObject<T>(json);
		}
		#endregion

		#region device
		/// <summary>
		/// An iPhone X-class screen: a tall notch display (about 2.16:1) on iOS.
		/// </summary>
		public static bool IsIPhoneX()
		{
			if (Application.platform != RuntimePlatform.IPhonePlayer)
				return false;
			float ratio = (float)Mathf.Max(Screen.width, Screen.height) / Mathf.Min(Screen.width, Screen.height);
			return ratio > 2.1f;
		}
		#endregion
	}
}
