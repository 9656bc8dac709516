/*
 * When disposed, asks the verifier to remove each collision mesh whose integer key is in
 * CollisionMeshes; both public fields must be set first, since neither is null-checked.
 */
using System;
using System.Collections.Generic;

namespace MeldeRix
{
    internal class AutoChuckCollisionMeshes : IDisposable
    {
        public Dictionary<int, LatheComponents> CollisionMeshes;
        public WelrivikVerification verifier;
        void InternalDispose()
        {
            foreach (var k in this.CollisionMeshes.Keys) verifier.RemoveCollisionMesh(k);
        }
        protected virtual void Dispose(bool disposing) {
            if (disposing) { InternalDispose(); }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
