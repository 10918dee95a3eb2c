// Stand-in for the JSON reader the YouMe voice SDK ships in its own namespace: it reads through the LitJson package.
namespace YouMe
{
    public class JsonData
    {
        readonly LitJson.JsonData data;

        JsonData(LitJson.JsonData data) { this.data = data; }
        internal static JsonData Of(LitJson.JsonData data) { return data == null ? null : new JsonData(data); }

        public JsonData this[string prop] { get { return Of(data[prop]); } }
        public JsonData this[int index] { get { return Of(data[index]); } }
        public int Count { get { return data.Count; } }

        public static explicit operator string(JsonData d) { return (string)d.data; }
        public static explicit operator bool(JsonData d) { return (bool)d.data; }
        public static explicit operator int(JsonData d) { return (int)d.data; }
    }

    public class JsonMapper
    {
        public static JsonData ToObject(string json) { return JsonData.Of(LitJson.JsonMapper.ToObject(json)); }
    }
}
