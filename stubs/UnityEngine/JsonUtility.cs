// Stands in for Unity's engine: JsonUtility (real: the fields the engine serializes, to and from JSON).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class JsonUtility
	{
		public static string ToJson(object obj) { return ToJson(obj, false); }
		public static string ToJson(object obj, bool prettyPrint)
		{
			if (obj == null) return string.Empty;
			StringBuilder sb = new StringBuilder();
			WriteObject(sb, obj, prettyPrint, 0);
			return sb.ToString();
		}
		public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }
		public static object FromJson(string json, Type type)
		{
			if (string.IsNullOrEmpty(json)) return null;
			object parsed = new Parser(json).ParseValue();
			object target = type.IsValueType ? Activator.CreateInstance(type) : Create(type);
			// A top-level array or bare value is not rejected and yields a default instance; Unity
			// throws ArgumentException unless the JSON is an object.
			return Fill(target, parsed as Dictionary<string, object>);
		}

		static object Create(Type t)
		{
			try { return Activator.CreateInstance(t, true); }
			catch (MissingMethodException) { return System.Runtime.Serialization.FormatterServices.GetUninitializedObject(t); }
		}

		static IEnumerable<FieldInfo> Fields(Type t)
		{
			List<Type> chain = new List<Type>();
			for (Type x = t; x != null && x != typeof(object) && x != typeof(Object) && x != typeof(MonoBehaviour) && x != typeof(ScriptableObject); x = x.BaseType) chain.Insert(0, x);
			foreach (Type x in chain)
				foreach (FieldInfo f in x.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (f.IsNotSerialized || f.IsInitOnly) continue;
					if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
					if (!Serializable(f.FieldType)) continue;
					yield return f;
				}
		}
		static bool Serializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			// Lists and arrays nest to any depth here; Unity does not serialize a field that is a
			// list or array of lists or arrays.
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			if (typeof(Delegate).IsAssignableFrom(t) || t.IsGenericType || t.IsAbstract || t.IsInterface) return false;
			return t.IsSerializable;
		}

		// Writing --------------------------------------------------------------------------------
		static void WriteObject(StringBuilder sb, object obj, bool pretty, int depth)
		{
			sb.Append('{');
			bool first = true;
			foreach (FieldInfo f in Fields(obj.GetType()))
			{
				if (!first) sb.Append(',');
				first = false;
				NewLine(sb, pretty, depth + 1);
				WriteString(sb, f.Name);
				sb.Append(pretty ? ": " : ":");
				WriteValue(sb, f.GetValue(obj), f.FieldType, pretty, depth + 1);
			}
			if (!first) NewLine(sb, pretty, depth);
			sb.Append('}');
		}
		static void NewLine(StringBuilder sb, bool pretty, int depth)
		{
			if (!pretty) return;
			sb.Append('\n');
			sb.Append(' ', depth * 4);
		}
		static void WriteValue(StringBuilder sb, object v, Type t, bool pretty, int depth)
		{
			if (t == typeof(string)) { WriteString(sb, (string)v ?? string.Empty); return; }
			if (t == typeof(bool)) { sb.Append((bool)v ? "true" : "false"); return; }
			if (t.IsEnum) { sb.Append(System.Convert.ToInt64(v).ToString(CultureInfo.InvariantCulture)); return; }
			if (t == typeof(float)) { sb.Append(((float)v).ToString("R", CultureInfo.InvariantCulture)); return; }
			if (t == typeof(double)) { sb.Append(((double)v).ToString("R", CultureInfo.InvariantCulture)); return; }
			if (t == typeof(char)) { WriteString(sb, v.ToString()); return; }
			if (t.IsPrimitive) { sb.Append(System.Convert.ToString(v, CultureInfo.InvariantCulture)); return; }
			if (typeof(Object).IsAssignableFrom(t))
			{
				sb.Append("{\"instanceID\":").Append(v is Object && (Object)v ? ((Object)v).GetInstanceID() : 0).Append('}');
				return;
			}
			if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
			{
				Type et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
				sb.Append('[');
				bool first = true;
				if (v != null)
					foreach (object e in (IEnumerable)v)
					{
						if (!first) sb.Append(',');
						first = false;
						NewLine(sb, pretty, depth + 1);
						WriteValue(sb, e, et, pretty, depth + 1);
					}
				if (!first) NewLine(sb, pretty, depth);
				sb.Append(']');
				return;
			}
			// Nesting has no depth limit here; Unity stops serializing a chain of nested classes
			// at ten levels.
			WriteObject(sb, v ?? Create(t), pretty, depth);
		}
		static void WriteString(StringBuilder sb, string s)
		{
			sb.Append('"');
			foreach (char c in s)
			{
				switch (c)
				{
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					case '\b': sb.Append("\\b"); break;
					case '\f': sb.Append("\\f"); break;
					default:
						if (c < 0x20) sb.Append("\\u").Append(((int)c).ToString("x4"));
						else sb.Append(c);
						break;
				}
			}
			sb.Append('"');
		}

		// Reading --------------------------------------------------------------------------------
		static object Fill(object target, Dictionary<string, object> data)
		{
			if (data == null) return target;
			foreach (FieldInfo f in Fields(target.GetType()))
			{
				object raw;
				if (!data.TryGetValue(f.Name, out raw)) continue;
				object cur = f.GetValue(target);
				f.SetValue(target, Convert(raw, f.FieldType, cur));
			}
			return target;
		}
		static object Convert(object raw, Type t, object current)
		{
			if (typeof(Object).IsAssignableFrom(t)) return current;
			if (t == typeof(string)) return raw == null ? null : raw as string ?? System.Convert.ToString(raw, CultureInfo.InvariantCulture);
			if (t == typeof(bool)) return raw is bool ? raw : false;
			if (t.IsEnum) return raw is double ? Enum.ToObject(t, (long)(double)raw) : raw is string ? Enum.Parse(t, (string)raw) : Activator.CreateInstance(t);
			if (t.IsPrimitive) return raw is double ? System.Convert.ChangeType((double)raw, t, CultureInfo.InvariantCulture) : Activator.CreateInstance(t);
			if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
			{
				Type et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
				List<object> items = raw as List<object> ?? new List<object>();
				IList list = t.IsArray ? (IList)Array.CreateInstance(et, items.Count) : (IList)Activator.CreateInstance(t);
				for (int i = 0; i < items.Count; i++)
				{
					object e = Convert(items[i], et, null);
					if (t.IsArray) list[i] = e;
					else list.Add(e);
				}
				return list;
			}
			object target = current ?? (t.IsValueType ? Activator.CreateInstance(t) : Create(t));
			return Fill(target, raw as Dictionary<string, object>);
		}

		sealed class Parser
		{
			readonly string m_S;
			int m_I;
			public Parser(string s) { m_S = s; }

			void Skip()
			{
				while (m_I < m_S.Length && char.IsWhiteSpace(m_S[m_I])) m_I++;
			}
			Exception Error() { return new ArgumentException("JSON parse error: invalid value at " + m_I + "."); }

			public object ParseValue()
			{
				Skip();
				if (m_I >= m_S.Length) throw Error();
				char c = m_S[m_I];
				if (c == '{') return ParseObject();
				if (c == '[') return ParseArray();
				if (c == '"') return ParseString();
				if (m_S.Length - m_I >= 4 && string.CompareOrdinal(m_S, m_I, "true", 0, 4) == 0) { m_I += 4; return true; }
				if (m_S.Length - m_I >= 5 && string.CompareOrdinal(m_S, m_I, "false", 0, 5) == 0) { m_I += 5; return false; }
				if (m_S.Length - m_I >= 4 && string.CompareOrdinal(m_S, m_I, "null", 0, 4) == 0) { m_I += 4; return null; }
				int start = m_I;
				while (m_I < m_S.Length && "+-0123456789.eE".IndexOf(m_S[m_I]) >= 0) m_I++;
				double d;
				if (m_I == start || !double.TryParse(m_S.Substring(start, m_I - start), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) throw Error();
				return d;
			}
			Dictionary<string, object> ParseObject()
			{
				Dictionary<string, object> d = new Dictionary<string, object>();
				m_I++;
				Skip();
				if (m_I < m_S.Length && m_S[m_I] == '}') { m_I++; return d; }
				while (true)
				{
					Skip();
					if (m_I >= m_S.Length || m_S[m_I] != '"') throw Error();
					string key = ParseString();
					Skip();
					if (m_I >= m_S.Length || m_S[m_I] != ':') throw Error();
					m_I++;
					d[key] = ParseValue();
					Skip();
					if (m_I >= m_S.Length) throw Error();
					if (m_S[m_I] == ',') { m_I++; continue; }
					if (m_S[m_I] == '}') { m_I++; return d; }
					throw Error();
				}
			}
			List<object> ParseArray()
			{
				List<object> l = new List<object>();
				m_I++;
				Skip();
				if (m_I < m_S.Length && m_S[m_I] == ']') { m_I++; return l; }
				while (true)
				{
					l.Add(ParseValue());
					Skip();
					if (m_I >= m_S.Length) throw Error();
					if (m_S[m_I] == ',') { m_I++; continue; }
					if (m_S[m_I] == ']') { m_I++; return l; }
					throw Error();
				}
			}
			string ParseString()
			{
				StringBuilder sb = new StringBuilder();
				m_I++;
				while (m_I < m_S.Length)
				{
					char c = m_S[m_I++];
					if (c == '"') return sb.ToString();
					if (c != '\\') { sb.Append(c); continue; }
					if (m_I >= m_S.Length) break;
					char e = m_S[m_I++];
					switch (e)
					{
						case 'n': sb.Append('\n'); break;
						case 'r': sb.Append('\r'); break;
						case 't': sb.Append('\t'); break;
						case 'b': sb.Append('\b'); break;
						case 'f': sb.Append('\f'); break;
						case 'u':
							if (m_I + 4 > m_S.Length) throw Error();
							sb.Append((char)int.Parse(m_S.Substring(m_I, 4), NumberStyles.HexNumber));
							m_I += 4;
							break;
						default: sb.Append(e); break;
					}
				}
				throw Error();
			}
		}
	}
}
