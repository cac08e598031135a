/*
 * Grants semaphore slots to waiters in list order, where urgent requests go to the front.
 * WaitAsync puts a completion source in a locked linked list, then waits on the semaphore; each
 * acquired slot completes whichever entry is first at that moment, not necessarily the caller's
 * own. Each granted wait is paired with one Release.
 */
using System.Collections.Concurrent;

namespace EagleManager.Data
{
    public class SemaphoreQueue : IDisposable
    {
        private readonly SemaphoreSlim _semaphore;
        private readonly LinkedList<TaskCompletionSource> _queue = [];
        private readonly object _lockObject = new();

        private bool _disposedValue;

        public SemaphoreQueue(int initialCount)
        {
            _semaphore = new SemaphoreSlim(initialCount);
        }

        public SemaphoreQueue(int initialCount, int maxCount)
        {
            _semaphore = new SemaphoreSlim(initialCount, maxCount);
        }

        /// <summary>
        /// Blocks the calling thread until a slot is granted.
        /// </summary>
        public void Wait (bool isUrgent = false) => WaitAsync(isUrgent).Wait();

        public Task WaitAsync(bool isUrgent = false)
        {
            TaskCompletionSource completion = new();
            lock (_lockObject)
            {
                // An urgent waiter is served by the next acquired slot, ahead of earlier normal
                // waiters.
                if (isUrgent) _queue.AddFirst(completion);
                else _queue.AddLast(completion);
            }
            _semaphore.WaitAsync().ContinueWith(_ =>
            {
                lock (_lockObject)
                {
                    // If Clear emptied the list, the acquired slot is handed back instead of being
                    // kept with no waiter.
                    if (_queue.Count > 0)
                    {
                        _queue.First!.Value.SetResult();
                        _queue.RemoveFirst();
                    }
                    else _semaphore.Release();
                }
            });
            return completion.Task;
        }

        public void Release() => _semaphore.Release();

        /// <summary>
        /// Removed waiters' tasks are not completed by this class.
        /// </summary>
        public void Clear()
        {
            lock (_lockObject)
            {
                _queue.Clear();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                    _semaphore.Dispose();
                }
                _queue.Clear();
                _disposedValue = true;
            }
        }

        ~SemaphoreQueue()
        {
            // Não altere este código. Coloque o código de limpeza em 'Dispose(bool disposing)'
            Dispose(disposing: false);
        }

        public void Dispose()
        {
            // Não altere este código. Coloque o código de limpeza em 'Dispose(bool disposing)'
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
