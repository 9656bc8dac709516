using System;
using System.Threading;
using System.Threading.Tasks;

namespace MeldeRix
{
    /// <summary>
    /// Walks every move of every operation of a list in order, waiting for moves that are still
    /// being added, until the list is complete. Derived classes handle each move, the end of each
    /// operation and the end of the walk.
    /// </summary>
    public abstract class OperationWalker<OperationT, MoveT> : IDisposable
        where OperationT : Operation<MoveT>
        where MoveT : Move
    {
        private readonly OperationList<OperationT, MoveT> m_operations;
        private bool m_disposed;

        protected OperationWalker(OperationList<OperationT, MoveT> operations)
        {
            if (operations == null)
            {
                throw new ArgumentNullException("operations");
            }
            m_operations = operations;
        }

        protected OperationList<OperationT, MoveT> Operations
        {
            get { return m_operations; }
        }

        private readonly CancellationTokenSource m_cancellation = new CancellationTokenSource();

        /// <summary>
        /// The walk started by <see cref="Start"/>; it ends when the list is complete and walked.
        /// </summary>
        public Task Walking { get; private set; }

        /// <summary>
        /// Walks the list on a worker thread until it is complete or this walker is disposed.
        /// Exceptions of the walk go to <paramref name="exceptionHandler"/>.
        /// </summary>
        protected void Start(Util.ExceptionHandler exceptionHandler)
        {
            CancellationToken token = m_cancellation.Token;
            Walking = Task.Run(async () =>
            {
                try
                {
                    await Walk(token);
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception e)
                {
                    if (exceptionHandler != null)
                    {
                        exceptionHandler.HandleException(e);
                    }
                }
            });
        }

        /// <summary>
        /// Walks the list on the calling thread; returns when the list is complete and walked.
        /// </summary>
        public async Task Walk(CancellationToken token)
        {
            if (m_disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            int opIdx = 0;
            while (true)
            {
                token.ThrowIfCancellationRequested();
                if (opIdx >= m_operations.Count)
                {
                    if (m_operations.IsComplete && opIdx >= m_operations.Count)
                    {
                        break;
                    }
                    Thread.Sleep(10);
                    continue;
                }
                OperationT operation = m_operations[opIdx];
                await OperationStarted(token, operation, opIdx);
                int moveIdx = 0;
                while (true)
                {
                    token.ThrowIfCancellationRequested();
                    if (moveIdx < operation.Count)
                    {
                        await MoveVisited(token, operation, opIdx, operation[moveIdx], moveIdx);
                        moveIdx++;
                    }
                    else if (operation.IsComplete)
                    {
                        break;
                    }
                    else
                    {
                        Thread.Sleep(10);
                    }
                }
                await OperationCompleted(token, operation, opIdx);
                opIdx++;
            }
            await Completed(token);
        }

        protected virtual Task OperationStarted(CancellationToken token, OperationT operation, int opIdx)
        {
            return Task.CompletedTask;
        }

        protected abstract Task MoveVisited(CancellationToken token, OperationT operation, int opIdx, MoveT move, int moveIdx);

        protected virtual Task OperationCompleted(CancellationToken token, OperationT operation, int opIdx)
        {
            return Task.CompletedTask;
        }

        protected virtual Task Completed(CancellationToken token)
        {
            return Task.CompletedTask;
        }

        protected virtual void Dispose(bool disposing)
        {
            m_disposed = true;
            m_cancellation.Cancel();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
