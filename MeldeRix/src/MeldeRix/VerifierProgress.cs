using System;

namespace MeldeRix
{
    /// <summary>
    /// Class providing information about freeze/defreeze/readonly... operations.
    /// </summary>
    public class VerifierProgress
    {
        #region members
        internal VerifierJobType job;
        internal string info;
        internal string caption;
        internal bool isShown;

        internal ProgressStyle style;
        internal bool isAborted;
        /// <summary>
        /// Abort is the request set by the caller; isAborted is set internally and is read-only to
        /// callers.
        /// </summary>
        internal bool abort;
        internal int totalStepCount;
        internal int currentPosition;
        internal int currentStep;
        #endregion

        #region public attributes
        /// <summary>
        /// Get the job type. This attribute is read-only.
        /// </summary>
        public VerifierJobType JobType
        {
            get { return job; }
        }
        /// <summary>
        /// Get the progress information. This attribute is read-only.
        /// </summary>
        public string Info
        {
            get { return info; }
        }
        /// <summary>
        /// Get the progress caption. This attribute is read-only.
        /// </summary>
        public string Caption
        {
            get { return caption; }
        }
        /// <summary>
        /// Get the visibility of the progress window. This attribute is read-only.
        /// </summary>
        public bool IsShown
        {
            get { return isShown; }
        }
        /// <summary>
        /// Get the opposite of <see cref="IsShown"/>. This attribute is read-only.
        /// </summary>
        public bool IsClosed
        {
            get { return !isShown; }
        }
        /// <summary>
        /// Get the progress style. This attribute is read-only.
        /// </summary>
        public ProgressStyle Style
        {
            get { return style; }
        }
        /// <summary>
        /// Get the status of the query for abort. This attribute is read-only.
        /// </summary>
        public bool IsAborted
        {
            get { return isAborted; }
        }
        /// <summary>
        /// Get or set whether the user cancels the simulation.
        /// </summary>
        public bool Abort
        {
            get { return abort; }
            set { abort = value; }
        }
        /// <summary>
        /// Get the total step count. This attribute is read-only.
        /// </summary>
        public System.Int32 TotalStepCount
        {
            get { return totalStepCount; }
        }
        /// <summary>
        /// Get the current step. This attribute is read-only.
        /// </summary>
        public System.Int32 CurrentStep
        {
            get { return currentStep; }
        }
        #endregion

        internal VerifierProgress()
        {
            Reset();
        }

        internal void Reset()
        {
            // Reset puts back the hidden, zero-step state that a new progress starts in, so it can
            // be reused between jobs.
            caption = string.Empty;
            info = string.Empty;
            abort = false;
            isAborted = false;
            // currentPosition is not reset here.
            isShown = false;
            style = ProgressStyle.kRemainingHidden;
            currentStep = 0;
            totalStepCount = 0;
        }
    }
}
