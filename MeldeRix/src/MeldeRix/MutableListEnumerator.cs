using System;
using System.Collections.Generic;

namespace MeldeRix
{
    /// <summary>
    /// Enumerates a list that may grow while it is read: the count is read again at every step, so
    /// items appended during the enumeration are reached as well.
    /// </summary>
    public static class MutableListEnumerator
    {
        public static IEnumerator<T> Create<T>(IOperationList<T, IMove> list)
        {
            return Enumerate(() => list.Count, i => list[i]);
        }

        public static IEnumerator<T> Create<T>(IOperation<T> operation)
        {
            return Enumerate(() => operation.Count, i => operation[i]);
        }

        private static IEnumerator<T> Enumerate<T>(Func<int> count, Func<int, T> item)
        {
            for (int i = 0; i < count(); i++)
            {
                yield return item(i);
            }
        }
    }
}
