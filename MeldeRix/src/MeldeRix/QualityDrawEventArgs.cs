using System;

namespace MeldeRix {
    /// <summary>
    ///     Describes the refine state of an operation started by <see cref="SimStream.UpdateQualityDraw" />
    /// </summary>
    public class QualityDrawEventArgs : EventArgs {
        private QualityDrawMode m_mode;
        private QualityDrawStatus m_status;
        private float m_progress = 0;
        
        /// <summary>
        ///  Gets or sets refine mode for which this state was set.
        /// </summary>
        public QualityDrawMode Mode {
            get { return m_mode; }
            set { m_mode = value; }
        }

        /// <summary>
        /// Gets or sets current state of refining.
        /// </summary>
        public QualityDrawStatus Status {
            get { return m_status; }
            set { m_status = value; }
        }

        /// <summary>
        /// Gets or sets progress of the refinement.
        /// </summary>
        public float Progress {
            get { return m_progress; }
            set { m_progress = value; }
        }

        /// <summary>
        /// Important for debugging and logging.
        /// </summary>
        /// <returns> returns the textual representation of the values of this instance.</returns>
        public override string ToString() {
            string s_progress;
            // Progress is only part of the text while refining runs; finished or other states omit
            // it, since the value would carry no meaning there.
            if (Status == QualityDrawStatus.RUNNING) {
                s_progress = " Progress=" + Progress;
            }
            else {
                s_progress = "";
            }

            string status = (Status).ToString();
            string s_status = " Status=";
            string mode = (Mode).ToString();

            return "Mode=" + mode + s_status + status + s_progress;
        }

        /// <summary>
        /// Internal so that only the notifier builds these; FireQualityDrawUpdate passes the state
        /// straight through without checking the range of progress.
        /// </summary>
        internal QualityDrawEventArgs(QualityDrawMode mode, QualityDrawStatus status, float progress) {
            Mode = mode;
            Status = status;
            Progress = progress;
        }
    }

}
