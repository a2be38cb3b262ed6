// Stand-in for the parts of Android's org.json that 007's Facebook code (and the Facebook stand-in) use on top of
// stubs/Hosts/Json.cs: an empty object filled with Put, and arrays.
using Newtonsoft.Json.Linq;

namespace Org.Json
{
	public partial class JSONObject
	{
		public JSONObject() : this("{}") { }
		public JSONArray GetJSONArray(string name) { return new JSONArray((JArray)Get(name)); }
		public JSONObject Put(string name, string value) { json[name] = value; return this; }
		public JSONObject Put(string name, Java.Lang.Object value) { json[name] = value is JSONArray a ? a.array : JToken.Parse(value.ToString()); return this; }
	}

	public partial class JSONArray
	{
		internal readonly JArray array = new JArray();
		public JSONArray() { }
		internal JSONArray(JArray source) { array = source; }
		public override string ToString() { return array.ToString(Newtonsoft.Json.Formatting.None); }
	}
}
