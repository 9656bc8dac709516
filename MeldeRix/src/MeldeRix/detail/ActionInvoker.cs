/*
 * Binds an Action<bool> to an argument fixed at construction, so it can run later with no
 * parameters. Every Execute call passes the same stored value.
 */
using System;

namespace MeldeRix.detail
{
    using System.Runtime.InteropServices;

    internal class ActionInvoker
    {
        private Action<bool> m_f;
        private Tuple<bool> m_param;
        public ActionInvoker(Action<bool> f, [MarshalAs(UnmanagedType.U1)] bool argument)
        {
            this.m_f = f;
            this.m_param = Tuple.Create<bool>(argument);
        }

        public void Execute()
        {
            this.m_f(this.m_param.Item1);
        }
    }
}
