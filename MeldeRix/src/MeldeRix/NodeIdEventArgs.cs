using System;

namespace MeldeRix {
    /// <summary>
    /// This class provides an instance of an ID string to pass with an event.
    /// </summary>
    public class NodeIdEventArgs : EventArgs {
        private string m_nodeId;

        /// <summary> Gets or sets the node id </summary>
        public string NodeId {
            get { return m_nodeId; }
            set { m_nodeId = value; }
        }

        /// <summary> Initializes an instance of the NodeIdEventArgs class </summary>
        public NodeIdEventArgs(string nodeId) {
            // Stored as given; null or empty ids are not rejected here.
            NodeId = nodeId;
        }
    }

} // namespace MeldeRix
