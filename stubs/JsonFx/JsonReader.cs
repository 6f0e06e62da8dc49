// Stand-in for JsonFx.Json.JsonReader (the JsonFx library): parsing is done by Newtonsoft.Json.
// Untyped reads give what the callers cast to: an object is a Dictionary<string, object>, an array
// whose items share one type is an array of that type (string[], int[], Dictionary<string, object>[]...),
// any other array is an object[], a whole number is an int (a long when it does not fit).
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JsonFx.Json
{
	public class JsonReader
	{
		static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
		{
			Converters = { new UntypedConverter() },
			DateParseHandling = DateParseHandling.None,
		};

		public static object Deserialize(string value)
		{
			return Deserialize(value, typeof(object));
		}

		public static T Deserialize<T>(string value)
		{
			return (T)Deserialize(value, typeof(T));
		}

		public static object Deserialize(string value, Type type)
		{
			if (string.IsNullOrEmpty(value))
				return null;
			return JsonConvert.DeserializeObject(value, type ?? typeof(object), Settings);
		}

		internal static object ToPlain(JToken token)
		{
			switch (token.Type)
			{
				case JTokenType.Object:
					var dict = new Dictionary<string, object>();
					foreach (var pair in (JObject)token)
						dict[pair.Key] = ToPlain(pair.Value);
					return dict;
				case JTokenType.Array:
					return ToArray((JArray)token);
				case JTokenType.Integer:
					var n = ((JValue)token).Value;
					if (n is long l && l >= int.MinValue && l <= int.MaxValue)
						return (int)l;
					return n;
				case JTokenType.Float:
					return Convert.ToDouble(((JValue)token).Value);
				case JTokenType.Null:
				case JTokenType.Undefined:
					return null;
				default:
					return ((JValue)token).Value;
			}
		}

		static Array ToArray(JArray array)
		{
			var items = new object[array.Count];
			Type common = null;
			bool mixed = false, hasNull = false;
			for (int i = 0; i < items.Length; i++)
			{
				items[i] = ToPlain(array[i]);
				if (items[i] == null) { hasNull = true; continue; }
				var t = items[i].GetType();
				if (common == null) common = t;
				else if (common != t) mixed = true;
			}
			if (common == null || mixed || (hasNull && common.IsValueType))
				return items;
			var typed = Array.CreateInstance(common, items.Length);
			Array.Copy(items, typed, items.Length);
			return typed;
		}

		// Members typed object, Dictionary<string, object> or object[] get the untyped form above,
		// not Newtonsoft's JObject/JArray.
		sealed class UntypedConverter : JsonConverter
		{
			public override bool CanConvert(Type objectType)
			{
				return objectType == typeof(object) || objectType == typeof(Dictionary<string, object>) || objectType == typeof(object[]);
			}

			public override bool CanWrite { get { return false; } }

			public override object ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
			{
				var plain = ToPlain(JToken.Load(reader));
				if (objectType == typeof(object[]) && plain is Array a && !(plain is object[]))
				{
					var objects = new object[a.Length];
					Array.Copy(a, objects, a.Length);
					return objects;
				}
				return plain;
			}

			public override void WriteJson(Newtonsoft.Json.JsonWriter writer, object value, JsonSerializer serializer)
			{
				throw new NotSupportedException();
			}
		}
	}
}
