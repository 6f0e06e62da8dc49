// Stand-in for JsonFx.Json.JsonWriter (the JsonFx library): writing is done by Newtonsoft.Json
// (public fields and properties, nulls written).
using Newtonsoft.Json;

namespace JsonFx.Json
{
	public class JsonWriter
	{
		public static string Serialize(object value)
		{
			return JsonConvert.SerializeObject(value);
		}
	}
}
