namespace MeldeRix
{
    public unsafe partial class NativeEngineHandle
    {
        public NativeEngineHandle()
        {
            p = (misc.NativeBlock2*)Module1.@new(16ul);
        }

        /// <summary>A second handle on the engine of <paramref name="other"/>.</summary>
        public NativeEngineHandle(NativeEngineHandle other)
            : this()
        {
            NativeMethods.CopyEnginePointer(p, other.p);
        }
    }
}
