// Stands in for the editor library's text model: the property dictionary and ordering.
using System.Collections.Generic;

namespace ActiproSoftware.Text.Utility
{
    /// <summary>Properties keyed by any object; reading a missing key gives null.</summary>
    public class PropertyDictionary
    {
        private readonly Dictionary<object, object> values = new Dictionary<object, object>();

        public delegate T Creator<T>();

        public object this[object key]
        {
            get => values.TryGetValue(key, out object value) ? value : null;
            set => values[key] = value;
        }

        public int Count => values.Count;

        public bool ContainsKey(object key) => values.ContainsKey(key);

        public bool Remove(object key) => values.Remove(key);

        /// <summary>Gets the value of the key when it is of type T.</summary>
        public bool TryGetValue<T>(object key, out T value)
        {
            if (values.TryGetValue(key, out object found) && found is T typed)
            {
                value = typed;
                return true;
            }
            value = default(T);
            return false;
        }

        /// <summary>Returns the value of the key, first creating and storing it when missing.</summary>
        public T GetOrCreateSingleton<T>(object key, Creator<T> creator)
        {
            if (values.TryGetValue(key, out object found) && found is T existing)
                return existing;
            T created = creator();
            values[key] = created;
            return created;
        }
    }

    public enum OrderPlacement
    {
        Before,
        After,
    }

    /// <summary>Places an item before or after the item of a key.</summary>
    public class Ordering
    {
        public Ordering(string key, OrderPlacement placement)
        {
            Key = key;
            Placement = placement;
        }

        public string Key { get; }
        public OrderPlacement Placement { get; }
    }
}
