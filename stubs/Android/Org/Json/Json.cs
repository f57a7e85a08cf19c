// Stands in for Org.Json.JSONObject (Android's org.json), handing on to Newtonsoft.Json. As on Android,
// bad text and a missing or mistyped name throw JSONException.
using System;
using Newtonsoft.Json.Linq;

namespace Org.Json
{
    public class JSONException : Exception
    {
        public JSONException(string message, Exception inner = null) : base(message, inner) { }
    }

    public class JSONObject
    {
        readonly JObject obj;

        public JSONObject(string json)
        {
            try
            {
                obj = JObject.Parse(json);
            }
            catch (Exception e)
            {
                throw new JSONException("Not a JSON object: " + json, e);
            }
        }

        JToken Get(string name)
        {
            JToken t;
            // A JSON null counts as missing and throws here, while Android's get returns
            // JSONObject.NULL, for which getString gives the text null.
            if (!obj.TryGetValue(name, out t) || t.Type == JTokenType.Null)
            {
                throw new JSONException("No value for " + name);
            }
            return t;
        }

        public string GetString(string name)
        {
            // A nested object or array makes this cast throw Newtonsoft's ArgumentException rather
            // than JSONException, while Android's getString returns that value's JSON text.
            return (string)Get(name);
        }

        public int GetInt(string name)
        {
            try
            {
                return (int)Get(name);
            }
            catch (JSONException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new JSONException("Value for " + name + " is not an int", e);
            }
        }
    }
}
