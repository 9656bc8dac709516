// Stand-in for the collection helpers of the third-party editor library's WPF side
// (ActiproSoftware.Windows.Extensions), compiled into the editor module: AddRange only.
using System.Collections.Generic;

namespace ActiproSoftware.Windows.Extensions
{
    internal static class CollectionExtensions
    {
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }
    }
}
