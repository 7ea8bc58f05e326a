/*
 * Defines the change kinds and a layered set of collection interfaces. The first layer gives key
 * lookup and enumeration of values, the next adds access by position and search by value, and the
 * last adds adding, removing, clearing and change notifications.
 */
using System.Collections;
using System.Collections.Generic;


//класс представляет упорядоченную коллекцию объектов -
// по индексу или по ключу

namespace cyteTra.Common
{
    public enum CollectionChangeType { ItemAdd, ItemDelete, ItemUpdate };

    public interface IReadOnlyDictionary<TKey, TValue> : IEnumerable<TValue>
    {
        TValue this[TKey key] { get; }
        int Count { get; }
        bool ContainsKey(TKey key);
        IEnumerable<TKey> Keys { get; }
    }

    public interface IReadOnlyListDictionary<TKey, TValue> :
        IReadOnlyDictionary<TKey, TValue>
    {
        TValue this[int index] { get; }
        bool ContainsValue(TValue val);
        int IndexOf(TValue val);
    }

    /// <summary>
    /// Removal is by value rather than by key; the Changing and Changed events use the handler
    /// types declared with the event data.
    /// </summary>
    public interface IListDictionary<TKey, TValue> : IReadOnlyListDictionary<TKey, TValue>
    {
        void Add(TKey key, TValue value);
        void Remove(TValue val);
        void Clear();
        event CollectionChangingEventHandler<TKey, TValue> CollectionChanging;
        event CollectionChangedEventHandler<TKey, TValue> CollectionChanged;
    }
}
