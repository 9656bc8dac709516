// Stands in for the editor library's WPF side: the ribbon's checkable command parameter and collection helpers.
using System;
using System.Collections.Generic;

namespace ActiproSoftware.Windows.Controls.Ribbon.Input
{
    /// <summary>Passed to a command's can-execute handler, which reports back whether the control shows as checked.</summary>
    public interface ICheckableCommandParameter
    {
        object Tag { get; }
        bool Handled { get; set; }
        bool? IsChecked { get; set; }
    }
}

namespace ActiproSoftware.Windows.Extensions
{
    public static class CollectionExtensions
    {
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            if (collection == null)
                throw new ArgumentNullException(nameof(collection));
            foreach (T item in items ?? throw new ArgumentNullException(nameof(items)))
                collection.Add(item);
        }
    }
}

namespace ActiproSoftware.Windows.Media
{
    /// <summary>Media helpers; the generated classification providers import this namespace and call none.</summary>
    public static class MediaHelper
    {
    }
}
