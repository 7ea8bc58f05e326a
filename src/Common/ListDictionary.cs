/*
 * Keeps values in insertion order while letting them be found by key, by holding two parallel
 * lists in which position i pairs _keys[i] with _values[i]. Every change goes through Change,
 * which raises CollectionChanging first, lets any handler cancel it, applies it to both lists
 * together, and then raises CollectionChanged. Lookups by key or value are linear scans using
 * equality.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace cyteTra.Common
{
    public class ListDictionary<TKey, TValue> : IListDictionary<TKey, TValue>
        where TKey : IComparable
    {
        private List<TKey> _keys = new List<TKey>();
        private List<TValue> _values = new List<TValue>();

        public event CollectionChangingEventHandler<TKey, TValue> CollectionChanging;
        public event CollectionChangedEventHandler<TKey, TValue> CollectionChanged;

        public ListDictionary()
        {
        }

        public TValue this[int index]
        {
            get { return _values[index]; }
        }

        public TValue this[TKey key]
        {
            get
            {
                // An absent key throws here, while a bad position on the int indexer throws
                // ArgumentOutOfRangeException from the inner list.
                int index = _keys.IndexOf(key);
                if (index < 0)
                {
                    throw new KeyNotFoundException("The key '" + key + "' is not in the list.");
                }
                return _values[index];
            }
        }

        public int Count
        {
            get { return _values.Count; }
        }

        public IEnumerable<TKey> Keys
        {
            // Returns the inner key list itself, so it reflects later adds and removes.
            get { return _keys; }
        }

        public bool ContainsKey(TKey key)
        {
            return _keys.Contains(key);
        }

        public bool ContainsValue(TValue val)
        {
            return _values.Contains(val);
        }

        public int IndexOf(TValue val)
        {
            return _values.IndexOf(val);
        }

        public IEnumerator<TValue> GetEnumerator()
        {
            return _values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Add(TKey key, TValue value)
        {
            // A new key is appended at index Count. An existing key keeps its position and only
            // its value changes, e.g. adding ("a","X") to keys [c,a,b] updates index 1.
            int index = _keys.IndexOf(key);
            if (index < 0)
            {
                Change(key, value, CollectionChangeType.ItemAdd, _values.Count);
            }
            else
            {
                Change(key, value, CollectionChangeType.ItemUpdate, index);
            }
        }

        public void Remove(TValue val)
        {
            // Only the first occurrence of the value is removed, and an absent value raises no
            // events.
            int index = _values.IndexOf(val);
            if (index >= 0)
            {
                Change(_keys[index], val, CollectionChangeType.ItemDelete, index);
            }
        }

        public void Clear()
        {
            // Walks from the end so each index is still valid when its item is removed. Each
            // deletion is raised and can be cancelled on its own, and cancelled items stay.
            for (int i = _values.Count - 1; i >= 0; i--)
            {
                Change(_keys[i], _values[i], CollectionChangeType.ItemDelete, i);
            }
        }

        private void Change(TKey key, TValue value, CollectionChangeType changeType, int index)
        {
            if (CollectionChanging != null)
            {
                CollectionChangingEventArgs<TKey, TValue, object> e =
                    new CollectionChangingEventArgs<TKey, TValue, object>(this, value, changeType, index);
                CollectionChanging(this, e);
                // Returning here leaves both lists untouched and skips CollectionChanged, so a
                // vetoed change is never reported as done.
                if (e.Cancel)
                {
                    return;
                }
            }

            switch (changeType)
            {
                case CollectionChangeType.ItemAdd:
                    _keys.Add(key);
                    _values.Add(value);
                    break;
                case CollectionChangeType.ItemUpdate:
                    _values[index] = value;
                    break;
                case CollectionChangeType.ItemDelete:
                    _keys.RemoveAt(index);
                    _values.RemoveAt(index);
                    break;
            }

            if (CollectionChanged != null)
            {
                CollectionChanged(this, new CollectionChangedEventArgs<TKey, TValue, object>(this, value, changeType, index));
            }
        }
    }
}
