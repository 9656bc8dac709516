using System;

namespace MeldeRix
{
    /// <summary>
    /// A user class in the Widget operating in non-UI thread.
    /// Its sole purpose is to announce all expensive user functions
    /// so that a correct cursor can be shown.
    /// </summary>
    public interface IExpensiveComputationHandler
    {
        /// <summary>
        /// Id carries job-specific data such as the operation and may be null.
        /// </summary>
        public class ProgressEventArgs: EventArgs
        {
            /// <summary>
            /// What job we are doing
            /// </summary>
            public JobType Job { get; set; }
            /// <summary>
            /// Is the action performed in the UI thread?
            /// </summary>
            public bool IsUIThread { get; set; }
            /// <summary>
            /// Progress in percent
            /// </summary>
            public float Progress { get; set; }
            /// <summary>
            /// Some additional ID, if needed
            /// </summary>
            public object Id { get; set; }
        }

        /// <summary>
        /// Values are given explicitly and should stay stable for anyone who stores or compares
        /// them as numbers.
        /// </summary>
        public enum JobType
        {
            /// <summary>
            /// Deviation computation
            /// </summary>
            Deviation = 0,
            /// <summary>
            /// Saving the stock mesh as an STL file
            /// </summary>
            SaveStockAsStl = 1,
            /// <summary>
            /// Zoom to a particular marked area
            /// </summary>
            ZoomStock = 2,
            /// <summary>
            /// Create the bookmark
            /// </summary>
            CreateBookmark = 3,
            /// <summary>
            /// Load the bookmark
            /// </summary>
            LoadBookmark = 4
        }

        /// <summary>
        /// Is called when an expensive operation starts.
        /// </summary>
        /// <param name="isUiThread">Whether this instance is executed on the UI thread</param>
        /// <param name="job">The kind of job, e.g. JobType.Deviation</param>
        /// <param name="id">An object containing some job-specific information, like the Operation</param>
        /// <returns>A notification class object</returns>
        /// <remarks>The notifier is destroyed right after the operation</remarks>
        ExpensiveAreaLeaveNotifier EnterExpensiveArea(bool isUiThread, JobType job, Object id);
        /// <summary>
        /// Is called when an expensive UI operation starts. In this case,
        /// and additional onscreen window appears to show the progress.
        /// </summary>
        /// <param name="isUiThread">Whether this instance is executed on the UI thread</param>
        /// <returns>A notification class object</returns>
        /// <remarks>The notifier is destroyed right after the operation</remarks>
        ExpensiveAreaLeaveNotifier EnterExpensiveArea(bool isUiThread);
        /// <summary>
        /// This event is invoked during the long computation and indicates the progress.
        /// It can be used to show a progress bar.
        /// </summary>
        event EventHandler<ProgressEventArgs> ProgressChanged;
    }
}
