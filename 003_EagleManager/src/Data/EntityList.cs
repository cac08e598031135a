using System.Collections;
using System.Collections.Specialized;

namespace EagleManager.Data
{
    /// <summary>
    /// List indexed by entity id, starting at 1, so an Id (PortId, UsbId, EyeId) indexes it
    /// directly. Enumerates the values in id order; only ids that were set are enumerated.
    /// </summary>
    public class EntityList<T> : IEnumerable<T>, INotifyCollectionChanged
    {
        private readonly SortedDictionary<int, T> _items = [];

        public EntityList() { }

        public EntityList(IEnumerable<KeyValuePair<int, T>> items)
        {
            foreach (var item in items)
                _items[item.Key] = item.Value;
        }

        public event NotifyCollectionChangedEventHandler? CollectionChanged;

        public int Count => _items.Count;

        /// <summary>
        /// Setting an id that is not there yet adds it; the event's NewStartingIndex is the id.
        /// </summary>
        public T this[int id]
        {
            get => _items.TryGetValue(id, out var value) ? value : throw new ArgumentOutOfRangeException(nameof(id), id, "No entity with this id");
            set
            {
                var isReplace = _items.TryGetValue(id, out var oldValue);
                _items[id] = value;
                CollectionChanged?.Invoke(this, isReplace
                    ? new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, value, oldValue, id)
                    : new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, value, id));
            }
        }

        /// <summary>
        /// Appends after the highest id, so the first item added gets id 1.
        /// </summary>
        public void Add(T item) => this[_items.Count == 0 ? 1 : _items.Keys.Max() + 1] = item;

        public void Insert(int id, T item) => this[id] = item;

        public bool TryGetValue(int id, out T value) => _items.TryGetValue(id, out value!);

        public IEnumerator<T> GetEnumerator() => _items.Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
