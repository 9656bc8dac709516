/*
 * Declares managed delegate types for progress jobs, yes/no conditions and uint callbacks; the
 * condition's bool return is marshalled as one byte for unmanaged callers.
 */
using MeldeRix.Util;
using System;
using System.Runtime.InteropServices;

namespace MeldeRix {
    internal class JobProgressDelegates {
        public delegate void Managed(VerifierUtil.mwMachSimVerifierProgressHandlerJobType jobType);
    }

    internal class ConditionDelegates {
        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool Managed();
    }

    internal class UintActionDelegates {
        public delegate void Managed(uint value);
    }

    internal class UintFunctionDelegates {
        public delegate UInt32 Managed(UInt32 value);
    }

}
