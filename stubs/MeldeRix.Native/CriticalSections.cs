// Stand-in for the engine's critical sections: a 16-byte native block whose payload is a .NET
// monitor, entered and left by the owning thread (re-entrant like the native one).
using System.Threading;

namespace m1.misc
{
    internal static unsafe class critical_section_
    {
        internal static global::misc.mwCriticalSection* create()
        {
            var p = (global::misc.mwCriticalSection*)NativeHeap.Allocate(16);
            NativeHeap.SetPayload(p, new object());
            return p;
        }

        internal static void enter(global::misc.mwCriticalSection* section)
        {
            Monitor.Enter(NativeHeap.GetPayload<object>(section));
        }

        internal static void leave(global::misc.mwCriticalSection* section)
        {
            object monitor = NativeHeap.GetPayload<object>(section);
            if (monitor != null && Monitor.IsEntered(monitor))
            {
                Monitor.Exit(monitor);
            }
        }

        internal static void destroy(global::misc.mwCriticalSection* section)
        {
            NativeHeap.ReleasePayload(section);
        }
    }
}
