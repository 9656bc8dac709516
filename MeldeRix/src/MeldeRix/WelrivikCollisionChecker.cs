/*
 * Owns a native collision checker in an 8-byte allocation and frees it on Dispose. Failed checks
 * reach subscribers through CollisionCheckFailed, with the collision information and a depth
 * level. WrappedString lets a native string pointer act as a hash key: its hash is computed once,
 * and equality goes through Module1.ahyg.
 */
using mwZENNOMEXSimVisualization;
using System;

namespace MeldeRix
{
    public partial class WelrivikCollisionChecker : IDisposable
    {
        #region Monitor structures
        private partial class WrappedString : IDisposable
        {
            private unsafe misc.mwstring* pString;
            private int hashCode;
            bool canDelete;

            public unsafe WrappedString(misc.mwstring* pString, bool canDelete)
            {
                this.pString = pString;
                // The hash is cached here, so the native string must not change while the wrapper
                // sits in a hashed collection, or lookups miss.
                hashCode = ComputeHashCode(pString);
                this.canDelete = canDelete;
            }

            public unsafe override bool Equals(object obj)
            {
                WrappedString key = obj as WrappedString;
                if (key == null)
                    return false;
                var other = key.pString;
                // A zero result from Module1.ahyg counts as equal; a null or non-WrappedString
                // argument is unequal.
                return Module1.ahyg((NativeLayouts.NativeStringKey*)pString, (NativeLayouts.NativeStringKey*)other) == 0;
            }

            public override int GetHashCode()
            {
                return hashCode;
            }

            internal unsafe misc.mwstring* GetString()
            {
                return pString;
            }

            protected virtual void Dispose(bool disposing)
            {
                axkf();
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
        #endregion

        public delegate void CollisionCheckFailedHandler(ValueType collisionInformation, uint depthLevel);
        public event CollisionCheckFailedHandler CollisionCheckFailed;
        DualDictionary<WrappedString, string> dictionary = null;
        bool useVerifierForStockCollisionCheck = false;

        unsafe mwMSimCollisionChecker* m_checker;

        protected void raise_CollisionCheckFailed(ValueType collisionInformation, uint depthLevel)
        {
            // Copying to a local means a handler removed by another thread after the null check
            // cannot leave a null delegate to invoke.
            CollisionCheckFailedHandler handler = CollisionCheckFailed;
            if (handler != null)
            {
                handler(collisionInformation, depthLevel);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            this.Release();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nulling the pointer makes a repeated Dispose a no-op; Module1.atpl runs on the checker
        /// before its 8 bytes are freed.
        /// </summary>
        private unsafe void Release()
        {
            if (m_checker != null)
            {
                Module1.atpl(m_checker);
                Module1.delete((void*)m_checker, 8ul);
            }
            m_checker = null;
        }
    }
}
