// Stands in for the editor library's text model: the collection helper its types offer.
using System.Collections.Generic;

namespace ActiproSoftware.Text
{
    public static class CollectionExtensions
    {
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
                collection.Add(item);
        }
    }
}
