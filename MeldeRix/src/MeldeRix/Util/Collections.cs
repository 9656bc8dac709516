using System;
using System.Collections.Generic;

namespace MeldeRix.Util
{
    /// <summary>
    /// A read-only view of a dictionary.
    /// </summary>
    public class ReadOnlyDictionary<TKey, TValue> : System.Collections.ObjectModel.ReadOnlyDictionary<TKey, TValue>
    {
        public ReadOnlyDictionary(IDictionary<TKey, TValue> dictionary)
            : base(dictionary)
        {
        }
    }

    /// <summary>
    /// Writes diagnostic lines to the debug output.
    /// </summary>
    public static class DebugWin
    {
        public static void WriteLine(string message)
        {
            System.Diagnostics.Debug.WriteLine(message);
        }
    }
}
