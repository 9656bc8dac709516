/*
 * Runs queued jobs one at a time in enqueue order on a background thread that Enqueue starts on
 * demand. The queue doubles as the lock and Monitor signal shared by all members. The handler runs
 * outside the lock, so Enqueue does not wait for a running job.
 */
using System;
using System.Collections.Generic;

namespace MeldeRix.Util
{
    /// <summary>
    /// A worker thread that handles queued jobs in order. While
    /// <see cref="KeepBackgroundThreadRunning"/> is false the thread ends once the queue is empty.
    /// </summary>
    public class JobQueueThread<T> : IDisposable
    {
        private readonly Queue<T> m_jobs = new Queue<T>();
        private readonly Action<T> m_handler;
        private System.Threading.Thread m_thread;
        private bool m_disposed;

        public JobQueueThread(Action<T> handler)
        {
            m_handler = handler;
        }

        public bool KeepBackgroundThreadRunning { get; set; }

        public void Enqueue(T job)
        {
            lock (m_jobs)
            {
                m_jobs.Enqueue(job);
                System.Threading.Monitor.PulseAll(m_jobs);
                // Run clears m_thread under this lock as it exits, so a later job starts a new
                // thread instead of being stranded.
                if (m_thread == null)
                {
                    m_thread = new System.Threading.Thread(Run) { IsBackground = true };
                    m_thread.Start();
                }
            }
        }

        /// <summary>Waits until every queued job is handled.</summary>
        public void Flush()
        {
            lock (m_jobs)
            {
                // m_busy keeps Flush waiting while the last dequeued job still runs with the queue
                // already empty.
                while (m_jobs.Count > 0 || m_busy)
                {
                    System.Threading.Monitor.Wait(m_jobs);
                }
            }
        }

        private bool m_busy;

        private void Run()
        {
            while (true)
            {
                T job;
                lock (m_jobs)
                {
                    while (m_jobs.Count == 0)
                    {
                        // Checked only on an empty queue, so jobs queued before Dispose still run.
                        if (m_disposed || !KeepBackgroundThreadRunning)
                        {
                            m_thread = null;
                            System.Threading.Monitor.PulseAll(m_jobs);
                            return;
                        }
                        System.Threading.Monitor.Wait(m_jobs);
                    }
                    job = m_jobs.Dequeue();
                    m_busy = true;
                }
                try
                {
                    m_handler(job);
                }
                finally
                {
                    // Runs even if the handler throws, so m_busy cannot stay true; the pulse wakes
                    // Flush.
                    lock (m_jobs)
                    {
                        m_busy = false;
                        System.Threading.Monitor.PulseAll(m_jobs);
                    }
                }
            }
        }

        public void Dispose()
        {
            lock (m_jobs)
            {
                m_disposed = true;
                // Wakes an idle Run so it sees m_disposed and exits.
                System.Threading.Monitor.PulseAll(m_jobs);
            }
        }
    }
}
