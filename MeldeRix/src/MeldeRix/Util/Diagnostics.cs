using System;
using System.Collections.Generic;

namespace MeldeRix.Util
{
    /// <summary>
    /// Text of an exception with all its inner exceptions and stack traces.
    /// </summary>
    public static class ExceptionUtils
    {
        public static string GetExtendedStackTrace(Exception exception)
        {
            var sb = new System.Text.StringBuilder();
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                if (sb.Length > 0)
                {
                    sb.AppendLine("--- inner exception ---");
                }
                sb.AppendLine(e.GetType().FullName + ": " + e.Message);
                sb.AppendLine(e.StackTrace);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Keeps the stack trace of an exception that is thrown again, so it is not lost to the
        /// new throw site.
        /// </summary>
        public static void PreserveStackTrace(Exception exception)
        {
            if (exception != null && !exception.Data.Contains("PreservedStackTrace"))
            {
                exception.Data["PreservedStackTrace"] = exception.StackTrace;
            }
        }
    }

    /// <summary>
    /// Receives the exceptions of background work. The global instance logs them and keeps the
    /// last one for the caller to read.
    /// </summary>
    public class ExceptionHandler
    {
        private static readonly ExceptionHandler s_global = new ExceptionHandler();
        private Exception m_lastException;

        public static ExceptionHandler GlobalInstance
        {
            get { return s_global; }
        }

        public Exception LastException
        {
            get { return m_lastException; }
        }

        public void HandleException(Exception exception)
        {
            m_lastException = exception;
            DebugWin.WriteLine("Background exception: " + ExceptionUtils.GetExtendedStackTrace(exception));
        }
    }

    /// <summary>
    /// Counts the live instances of each registered type, to find objects that are not disposed.
    /// </summary>
    public static class InstanceTracker
    {
        private static readonly Dictionary<Type, int> s_counts = new Dictionary<Type, int>();

        public static void Register(Type type)
        {
            lock (s_counts)
            {
                int n;
                s_counts.TryGetValue(type, out n);
                s_counts[type] = n + 1;
            }
        }

        public static void Unregister(Type type)
        {
            lock (s_counts)
            {
                int n;
                s_counts.TryGetValue(type, out n);
                s_counts[type] = n - 1;
            }
        }

        public static int GetCount(Type type)
        {
            lock (s_counts)
            {
                int n;
                s_counts.TryGetValue(type, out n);
                return n;
            }
        }
    }

    /// <summary>
    /// Read-only slices and projections of indexed sequences.
    /// </summary>
    public static class ReadOnlyList
    {
        /// <summary>
        /// <paramref name="count"/> items of <paramref name="source"/> from <paramref name="start"/>.
        /// </summary>
        public static IReadOnlyList<T> Slice<T>(IOperation<T> source, int start, int count)
        {
            var result = new List<T>(System.Math.Max(0, count));
            for (int i = 0; i < count; i++)
            {
                result.Add(source[start + i]);
            }
            return result;
        }

        /// <summary>
        /// <paramref name="count"/> items of <paramref name="source"/> from <paramref name="start"/>.
        /// </summary>
        public static IReadOnlyList<T> Slice<T>(this IReadOnlyList<T> source, int start, int count)
        {
            var result = new List<T>(System.Math.Max(0, count));
            for (int i = 0; i < count; i++)
            {
                result.Add(source[start + i]);
            }
            return result;
        }

        public static IReadOnlyList<TResult> Select<T, TResult>(this IReadOnlyList<T> source, Func<int, T, TResult> selector)
        {
            var result = new List<TResult>(source.Count);
            for (int i = 0; i < source.Count; i++)
            {
                result.Add(selector(i, source[i]));
            }
            return result;
        }
    }
}
