using System.Collections;
using System.Collections.Specialized;

namespace EagleManager.Data
{
    /// <summary>
    /// List indexed by entity id, starting at 1, so an Id (PortId, UsbId, EyeId) indexes it
    /// directly and the position of an item is its id. Enumerates the values in id order; only ids
    /// that were set are enumerated. Change events carry the id as NewStartingIndex.
    /// </summary>
    public class EntityList<T> : IList<T>, INotifyCollectionChanged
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

        public bool IsReadOnly => false;

        /// <summary>
        /// Setting an id that is not there yet adds it; reading one throws.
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

        /// <summary>
        /// The id of the first item equal to item, or -1.
        /// </summary>
        public int IndexOf(T item)
        {
            foreach (var pair in _items)
                if (EqualityComparer<T>.Default.Equals(pair.Value, item)) return pair.Key;
            return -1;
        }

        public bool Contains(T item) => IndexOf(item) >= 0;

        public void RemoveAt(int id)
        {
            if (_items.Remove(id, out var oldValue))
                CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, oldValue, id));
        }

        public bool Remove(T item)
        {
            var id = IndexOf(item);
            if (id < 0) return false;
            RemoveAt(id);
            return true;
        }

        public void Clear()
        {
            _items.Clear();
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public void CopyTo(T[] array, int arrayIndex) => _items.Values.CopyTo(array, arrayIndex);

        public IEnumerator<T> GetEnumerator() => _items.Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
