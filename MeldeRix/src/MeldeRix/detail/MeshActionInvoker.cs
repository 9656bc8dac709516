/*
 * Binds a mesh action to one mesh at construction so that Execute can later run the action on that
 * mesh.
 */
using System;

namespace MeldeRix.detail {
    internal class MeshActionInvoker {

        public MeshActionInvoker( Action<Meshf> f, Meshf a ) {
            m_f = f;
            m_param = Tuple.Create( a );
        }

        public void Execute() {
            m_f( m_param.Item1 );
        }

        private Action<Meshf> m_f;
        private Tuple<Meshf> m_param;
    }

}
