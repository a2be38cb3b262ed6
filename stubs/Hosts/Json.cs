// Stand-in for Android's org.json (Org.Json.JSONObject), over Newtonsoft.Json. As in Java, reading a key
// that is missing throws JSONException.
using System;
using Android.Runtime;
using Newtonsoft.Json.Linq;

namespace Org.Json
{
	public partial class JSONException : Exception
	{
		public JSONException(string message) : base(message) { }
	}

	public partial class JSONObject : Java.Lang.Object
	{
		readonly JObject json;

		public JSONObject(string source)
		{
			try { json = JObject.Parse(source); }
			catch (Newtonsoft.Json.JsonException e) { throw new JSONException(e.Message); }
		}

		/// <summary>
		/// Ignores the handle: the wrapper starts as an empty object, while Mono.Android's wraps
		/// the Java object behind the handle.
		/// </summary>
		protected JSONObject(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { json = new JObject(); }

		JToken Get(string name)
		{
			JToken value = json[name];
			if (value == null || value.Type == JTokenType.Null) throw new JSONException("No value for " + name);
			return value;
		}

		public bool Has(string name) { return json[name] != null; }
		public string GetString(string name) { return (string)Get(name); }
		public int GetInt(string name) { return (int)Get(name); }
		public JSONObject GetJSONObject(string name) { return new JSONObject(Get(name).ToString()); }
		public override string ToString() { return json.ToString(Newtonsoft.Json.Formatting.None); }
	}
}

namespace Org.Json
{
	public partial class JSONArray : Java.Lang.Object
	{
		protected JSONArray(System.IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
	}
}
