using System;
using System.Diagnostics.CodeAnalysis;

namespace MeldeRix {
    /// <summary> Describes a call which needs to be called through a delegate </summary>
    public class InvokeRequiredEventArgs : EventArgs {
        private Action m_action;

        /// <summary> Gets and sets the called action </summary> 
        public Action Action {
            get { return m_action; }
            set { this.m_action = value; }
        }

        /// <summary> Initializes a new instance of the InvokeRequiredEventArgs class </summary>
        public InvokeRequiredEventArgs(Action action) {
            // The action is stored as given; a null action is accepted here and only fails when
            // something invokes it.
            this.Action = action;
        }
    }
}
