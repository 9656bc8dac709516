/*
 * Declares two callback delegate types, one taking a bool marshaled as a single byte and one
 * taking a float.
 */
namespace MeldeRix
{
    using System.Runtime.InteropServices;

    internal class ManagedBoolDelegateHost
    {
        public delegate void Managed([MarshalAs(UnmanagedType.U1)] bool value);
    }

    internal class ManagedFloatDelegateHost
    {
        public delegate void Managed(float value);
    }
}
