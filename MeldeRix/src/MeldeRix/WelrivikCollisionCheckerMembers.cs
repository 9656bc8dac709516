/*
 * Frees and hashes the engine strings that a WrappedString holds, looking up each string's managed
 * text in NativeHeap by its native pointer.
 */
namespace MeldeRix
{
    public partial class WelrivikCollisionChecker
    {
        private partial class WrappedString
        {
            private static unsafe int ComputeHashCode(misc.mwstring* s)
            {
                // When NativeHeap has no text for the pointer, the hash is 0.
                string text = NativeHeap.GetPayload<string>(s);
                return text == null ? 0 : text.GetHashCode();
            }

            /// <summary>Frees the engine string when this wrapper owns it.</summary>
            private unsafe void axkf()
            {
                if (canDelete && pString != null)
                {
                    NativeHeap.ReleasePayload(pString);
                    Module1.delete(pString, 16ul);
                }
                // The pointer is cleared even when the wrapper does not own the string, so a later
                // call frees nothing.
                pString = null;
            }
        }
    }
}
