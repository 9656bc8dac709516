/*
 * Declares a fixed-size native value type whose copy and destroy operations are forwarded to
 * Module1 helpers.
 */
namespace misc
{
    /// <summary>
    /// Size = 16 forces the struct to occupy 16 bytes, even though its only field is an 8-byte
    /// long.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    public struct NativeBlock2
    {
        long storage;

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe static void CopyFrom(NativeBlock2* left, NativeBlock2* right)
        {
            Module1.CopyNativeBlock2(left, right);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe static void Destroy(NativeBlock2* block)
        {
            Module1.DestroyNativeBlock2(block);
        }
    }
}
