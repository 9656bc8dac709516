using System;
using System.Diagnostics.CodeAnalysis;

namespace MeldeRix {
    /// <summary> Class containing what colided with what </summary>
    public class CollisionEventArgs : EventArgs {
        /// <summary>
        /// The two machine parts found in contact; the order inside the pair is whatever the
        /// reporter passed in.
        /// </summary>
        private Pair<MachinePart, MachinePart> m_collisionPair;
        private int m_moveId;

        /// <summary> Gets or sets the collision pair </summary>
        public Pair<MachinePart, MachinePart> CollisionPair {
            get { return m_collisionPair; }
            set { m_collisionPair = value; }
        }

        /// <summary> Gets or sets the move id where collision occured </summary>
        public int MoveId {
            get { return m_moveId; }
            set { m_moveId = value; }
        }

        /// <summary> Initializes an instance of the CollisionEventArgs class </summary>
        public CollisionEventArgs(int moveId, Pair<MachinePart, MachinePart> collisionPair) {
            // The move id ties the collision to the move being simulated, so a listener can find
            // where it happened.
            MoveId = moveId;
            this.CollisionPair = collisionPair;
        } // ctor
    } // class

} // namespace
