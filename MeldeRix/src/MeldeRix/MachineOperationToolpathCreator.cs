/*
 * Computes per-move toolpath data for a list of machine operations on a background task started in
 * the constructor, and answers polyline, point and orientation range queries from its result. Each
 * public Get*Async call wraps its indices in a Request and chains a continuation on the shared
 * m_processMovesTask. That continuation checks for cancellation, then slices the finished result,
 * which holds one list per operation indexed by move. Dispose cancels the shared token, waits for
 * the task, ignores only cancellation exceptions and then disposes the token source and the task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using MeldeRix.Util;
using Request = MeldeRix.ToolpathCreation.Request;

namespace MeldeRix
{
    // Implementation of the toolpath creator interfaces.
    // It creates the toolpath for the given operations.
    // Internally it uses the .NET Task framework to execute the work in a background thread.
    public partial class MachineOperationToolpathCreator : IToolpathLineCreator, IToolpathPointCreator, IToolpathVectorCreator, IToolpathWireVectorCreator, IQuickVerifyCreator, IDisposable
    {
        /// <summary>
        /// Holds the computed data for one move, namely a point, a polyline and an orientation;
        /// each range query reads only one of these fields.
        /// </summary>
        internal class Result
        {
            public Vectorf Point;
            public List<Vectorf> Polyline;
            public Vectorf Orientation;
        }

        #region Members
        // Read from this task to get the results of the current calculation.
        private Task<List<List<Result>>> m_processMovesTask;

        // The list of operations to create the toolpath for.
        private OperationList<MachineOperation, MachineMove> m_operations;
        // Corresponding machine tree
        private MeldeRix.MachineTree m_machineTree;
        private string m_stockId;
        private Optional<string> m_streamName;

        /// <summary>
        /// Token passed to the background task and to every continuation, so cancelling
        /// m_cancelTokenSource affects all pending work at once and makes the request methods
        /// throw.
        /// </summary>
        private CancellationToken m_cancelToken;
        private CancellationTokenSource m_cancelTokenSource;
        #endregion

        #region Init and Shutdown
        public MachineOperationToolpathCreator(OperationList<MachineOperation, MachineMove> operations,
                                                MachineTree machineTree,
                                                string stockId,
                                                Optional<string> streamName)
        {
            // Fields are assigned before the background task is started at the end of the
            // constructor. Passing m_cancelToken to Task.Run means a cancel that arrives before
            // the task begins leaves it Canceled, without ProcessMoves ever being called.
            m_operations = operations;
            m_machineTree = machineTree;
            m_stockId = stockId;
            m_streamName = streamName;

            // Use cancelation tokens to cancel pending tasks.
            m_cancelTokenSource = new CancellationTokenSource();
            m_cancelToken = m_cancelTokenSource.Token;

            // Start calculating toolpath.
            m_processMovesTask = Task.Run(() => ProcessMoves(), m_cancelToken);
        }

        /// <summary>
        /// Cancel only keeps a queued task from starting; a ProcessMoves call that is already
        /// running is waited for until it returns. Waiting on a canceled task raises an
        /// AggregateException that holds a TaskCanceledException, which is ignored here, while any
        /// other inner exception is rethrown.
        /// </summary>
        private void ReleaseResources()
        {
            // Cancel all pending tasks.
            m_cancelTokenSource.Cancel();

            try
            {
                m_processMovesTask.Wait();
            }
            catch (AggregateException ae)
            {
                foreach (var e in ae.InnerExceptions)
                {
                    // If there is any other exception that the TaskCanceledException, throw it.
                    if (e.GetType() != typeof(TaskCanceledException))
                        throw e;
                }
            }

            // Disposal comes only after Wait has returned, because a Task must not be disposed
            // while it is still running.
            m_cancelTokenSource?.Dispose();
            m_processMovesTask?.Dispose();
        }

        protected virtual void Dispose(bool disposing)
        {
            // Resources are released only when disposing is true, which is the case when called
            // from Dispose.
            if (disposing)
                ReleaseResources();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Runs as a continuation of the calculation task, with the Request from GetPolylinesAsync
        /// as its state. The polyline slice starts at FromMoveIndex + 1 with a count of ToMoveIndex
        /// − FromMoveIndex. For example, From=2 and To=5 give start 3 and count 3, one entry fewer
        /// than the point query returns for the same range.
        /// </summary>
        private IReadOnlyList<Optional<IEnumerable<Vectorf>>> GetPolylines(Task<List<List<Result>>> processMovesTask, object request)
        {
            // The continuation also runs if the calculation was canceled or the token was
            // cancelled in the meantime, and this check turns both cases into an
            // OperationCanceledException. A faulted calculation passes this check, and reading
            // Result then rethrows its error wrapped in an AggregateException.
            if (!processMovesTask.IsCanceled && !m_cancelToken.IsCancellationRequested)
            {
                var r = (Request)request;

                var processedMoves = processMovesTask.Result[r.OperationIndex];
                return processedMoves.Slice(r.FromMoveIndex + 1, r.ToMoveIndex - r.FromMoveIndex).Select((i, p) => Optional.Some<IEnumerable<Vectorf>>(p.Polyline));
            }

            throw new OperationCanceledException("Task canceled before starting.");
        }

        private IReadOnlyList<Optional<Vectorf>> GetPoints(Task<List<List<Result>>> processMovesTask, object request)
        {
            if (!processMovesTask.IsCanceled && !m_cancelToken.IsCancellationRequested)
            {
                var r = (Request)request;
                var processedMoves = processMovesTask.Result[r.OperationIndex];
                // Points cover FromMoveIndex to ToMoveIndex inclusive, so From=2 and To=5 give
                // start 2 and count 4.
                return processedMoves.Slice(r.FromMoveIndex, r.ToMoveIndex + 1 - r.FromMoveIndex).Select((i, p) => Optional.Some(p.Point));
            }

            throw new OperationCanceledException("Task canceled before starting.");
        }

        private IReadOnlyList<Optional<Vectorf>> GetOrientations(Task<List<List<Result>>> processMovesTask, object request)
        {
            if (!processMovesTask.IsCanceled && !m_cancelToken.IsCancellationRequested)
            {
                var r = (Request)request;
                var processedMoves = processMovesTask.Result[r.OperationIndex];
                // Orientations use the same inclusive range as points, one entry per move.
                return processedMoves.Slice(r.FromMoveIndex, r.ToMoveIndex + 1 - r.FromMoveIndex).Select((i, p) => Optional.Some(p.Orientation));
            }

            throw new OperationCanceledException("Task canceled before starting.");
        }

        #region IToolpathLineCreator
        public virtual Task<IReadOnlyList<Optional<IEnumerable<Vectorf>>>> GetPolylinesAsync(int opIdx, int fromMoveIdx, int toMoveIdx)
        {
            var request = new Request(opIdx, fromMoveIdx, toMoveIdx);
            // Because the continuation is created with m_cancelToken, a request still pending at
            // Dispose completes as canceled. When the calculation has already finished,
            // ExecuteSynchronously lets the slice run inline on the calling thread instead of
            // being queued to the thread pool.
            return m_processMovesTask.ContinueWith(GetPolylines, request,
                                                    m_cancelToken,
                                                    m_processMovesTask.IsCompleted ? TaskContinuationOptions.ExecuteSynchronously : TaskContinuationOptions.None,
                                                    TaskScheduler.Default);
        }
        #endregion

        #region IToolpathPointCreator
        public virtual Task<IReadOnlyList<Optional<Vectorf>>> GetPointsAsync(int opIdx, int fromMoveIdx, int toMoveIdx)
        {
            var request = new Request(opIdx, fromMoveIdx, toMoveIdx);
            // Scheduled the same way as GetPolylinesAsync; the returned list has one point for
            // every move from fromMoveIdx to toMoveIdx inclusive.
            return m_processMovesTask.ContinueWith(GetPoints, request,
                                                    m_cancelToken,
                                                    m_processMovesTask.IsCompleted ? TaskContinuationOptions.ExecuteSynchronously : TaskContinuationOptions.None,
                                                    TaskScheduler.Default);
        }
        #endregion

        #region IToolpathVectorCreator
        public virtual Task<IReadOnlyList<Optional<Vectorf>>> GetOrientationsAsync(int opIdx, int fromMoveIdx, int toMoveIdx)
        {
            var request = new Request(opIdx, fromMoveIdx, toMoveIdx);
            // Scheduled the same way as GetPointsAsync, returning one orientation per move in the
            // same inclusive range.
            return m_processMovesTask.ContinueWith(GetOrientations, request,
                                                    m_cancelToken,
                                                    m_processMovesTask.IsCompleted ? TaskContinuationOptions.ExecuteSynchronously : TaskContinuationOptions.None,
                                                    TaskScheduler.Default);
        }
        #endregion
    }
}
