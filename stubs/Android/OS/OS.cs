// Stands in for Android.OS.Bundle (Xamarin.Android): a key/value bag passed between the app and Android.
using System.Collections.Generic;

namespace Android.OS
{
    /// <summary>
    /// Only int, string and string-list values can be stored or read here; Android's Bundle also
    /// holds booleans, longs, parcelables and many other types.
    /// </summary>
    public class Bundle
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void PutInt(string key, int value) { values[key] = value; }
        public void PutString(string key, string value) { values[key] = value; }
        public void PutStringArrayList(string key, IList<string> value) { values[key] = value == null ? null : new List<string>(value); }

        public int GetInt(string key)
        {
            object v;
            return values.TryGetValue(key, out v) && v is int ? (int)v : 0;
        }

        public string GetString(string key)
        {
            object v;
            return values.TryGetValue(key, out v) ? v as string : null;
        }

        public IList<string> GetStringArrayList(string key)
        {
            object v;
            return values.TryGetValue(key, out v) ? v as IList<string> : null;
        }
    }
}
