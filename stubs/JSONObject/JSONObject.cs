// Stand-in for the JSONObject library: a parsed JSON node with the lookups the game makes.
// Parsing is handed on to LitJson.
using LitJson;

public class JSONObject
{
    readonly JsonData data;

    public JSONObject(string json) : this(JsonMapper.ToObject(json)) { }

    JSONObject(JsonData data) { this.data = data; }

    public bool HasField(string name)
    {
        return data != null && data.IsObject && data.ContainsKey(name);
    }

    /// <summary>The member of that name, or null when there is none.</summary>
    public JSONObject this[string name]
    {
        get { return HasField(name) ? new JSONObject(data[name]) : null; }
    }

    /// <summary>The text of a string node; empty for any other kind.</summary>
    public string str
    {
        get { return data != null && data.IsString ? (string)data : ""; }
    }
}
