// Replacement of the MiniJSON file: hands on to Newtonsoft.Json and gives MiniJSON's shapes
// (Dictionary<string,object>, List<object>, long, double, string, bool, null).
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MiniJSON
{
	public static class Json
	{
		public static object Deserialize(string json)
		{
			if (json == null) return null;
			try {
				return Shape(JsonConvert.DeserializeObject<JToken>(json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }));
			} catch (JsonException) {
				return null;
			}
		}

		public static string Serialize(object obj)
		{
			// Other class instances come out as JSON objects of their public members here;
			// MiniJSON writes such a value's ToString() as a string.
			return JsonConvert.SerializeObject(obj);
		}

		static object Shape(JToken token)
		{
			if (token == null) return null;
			switch (token.Type) {
			case JTokenType.Object:
				Dictionary<string, object> table = new Dictionary<string, object>();
				foreach (JProperty property in ((JObject)token).Properties()) table[property.Name] = Shape(property.Value);
				return table;
			case JTokenType.Array:
				List<object> array = new List<object>();
				foreach (JToken item in (JArray)token) array.Add(Shape(item));
				return array;
			case JTokenType.Integer: return token.Value<long>();
			case JTokenType.Float: return token.Value<double>();
			case JTokenType.Boolean: return token.Value<bool>();
			case JTokenType.Null: return null;
			default: return token.ToString();
			}
		}
	}
}
