using System.Collections;
using System.Collections.Specialized;

namespace EagleManager.Data
{
    /// <summary>
    /// Keeps the last Capacity values with their time; adding past the capacity drops the oldest.
    /// Raises Remove for the dropped record and Add for the new one.
    /// </summary>
    public class HistoryList<T> : IReadOnlyCollection<HistoryRecord<T>>, INotifyCollectionChanged
    {
        private readonly Queue<HistoryRecord<T>> _records;
        private readonly object _lockObject = new();
        private HistoryRecord<T> _latest;

        public HistoryList(int capacity)
        {
            Capacity = capacity;
            _records = new Queue<HistoryRecord<T>>(capacity);
        }

        public event NotifyCollectionChangedEventHandler? CollectionChanged;

        public int Capacity { get; }

        public int Count
        {
            get { lock (_lockObject) return _records.Count; }
        }

        /// <summary>
        /// Stamps the value with the local time of the call.
        /// </summary>
        public void Add(T value) => Add(new HistoryRecord<T>(DateTime.Now, value));

        public void Add(HistoryRecord<T> record)
        {
            HistoryRecord<T>? removed = null;
            int index;
            lock (_lockObject)
            {
                if (_records.Count >= Capacity && _records.Count > 0)
                    removed = _records.Dequeue();
                _records.Enqueue(record);
                _latest = record;
                index = _records.Count - 1;
            }
            if (removed is not null)
                CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removed.Value, 0));
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, record, index));
        }

        /// <summary>
        /// Throws InvalidOperationException while the list is empty.
        /// </summary>
        public HistoryRecord<T> Latest()
        {
            lock (_lockObject)
            {
                return _records.Count > 0 ? _latest : throw new InvalidOperationException("The history is empty");
            }
        }

        public T? LatestValueOrDefault() => LatestValueOrDefault(default!);

        public T LatestValueOrDefault(T defaultValue)
        {
            lock (_lockObject)
            {
                return _records.Count > 0 ? _latest.Value : defaultValue;
            }
        }

        /// <summary>
        /// Enumerates a copy, oldest first, so a record added meanwhile does not break the loop.
        /// </summary>
        public IEnumerator<HistoryRecord<T>> GetEnumerator()
        {
            lock (_lockObject)
            {
                return ((IEnumerable<HistoryRecord<T>>)_records.ToArray()).GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
