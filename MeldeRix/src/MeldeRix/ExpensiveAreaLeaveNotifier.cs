using System;

namespace MeldeRix
{
    /// <summary>
    /// A base class for ExpensiveComputationHandler users
    /// </summary>
    public abstract class ExpensiveAreaLeaveNotifier : IDisposable
    {
        /// <summary>
        /// Makes sure the leave notice goes out at most once, whether it is triggered by Dispose,
        /// the finalizer or a direct call.
        /// </summary>
        bool m_areaLeft = false;

        /// <summary>
        /// DoLeaveExpensiveArea() is the function which must notify the user that
        /// the expensive area was left.
        /// 
        /// The calling member (Dispose() or destructor) will now have the guarantee
        /// that the ExpensiveComputationHandler isn't working with the user function
        /// anymore in case this function was called.
        /// </summary>
        protected abstract void DoLeaveExpensiveArea();

        /// <summary>
        /// Initialize this notifier
        /// </summary>
        public ExpensiveAreaLeaveNotifier()
        {
            m_areaLeft = false;
        }

        /// <summary>
        /// destructor
        /// </summary>
        ~ExpensiveAreaLeaveNotifier()
        {
            Dispose(false);
        }

        /// <summary>
        /// Both paths only leave the area, so the finalizer still sends the notice when Dispose was
        /// never called.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            LeaveExpensiveArea();
        }

        /// <summary>
        /// Release this object (call LeaveExpensiveArea())
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Leave the expensive area, notifying only the first time
        /// </summary>
        public void LeaveExpensiveArea()
        {
            // The flag is set only after the callback returns. If the callback throws, a later
            // call tries to notify again.
            if (!m_areaLeft)
            {
                DoLeaveExpensiveArea();
                m_areaLeft = true;
            }
        }
    }
}
