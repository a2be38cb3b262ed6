// Stand-in for Android's org.json (JSONObject, JSONArray) over Newtonsoft.Json.
using Newtonsoft.Json.Linq;

namespace Org.Json
{
	public partial class JSONObject : Java.Lang.Object
	{
		public JSONObject() { json = new JObject(); }
		JSONObject(JObject o) { json = o; }

		public JSONArray GetJSONArray(string name) { return new JSONArray((JArray)json[name]); }
		public JSONObject Put(string name, object value)
		{
			json[name] = value is JSONObject o ? o.json : value is JSONArray a ? a.json : JToken.FromObject(value);
			return this;
		}
	}

	public partial class JSONArray : Java.Lang.Object
	{
		internal readonly JArray json;
		public JSONArray() { json = new JArray(); }
		internal JSONArray(JArray a) { json = a; }
		public override string ToString() { return json.ToString(Newtonsoft.Json.Formatting.None); }
	}
}
