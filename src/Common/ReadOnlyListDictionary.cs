/*
 * Read-only views over collections addressed both by key and by position. ReadOnlyListDictionary
 * forwards reads to a wrapped IListDictionary, turning bad positions and missing keys into
 * default(TValue). TwoCollectionAdapter joins two sources live without copying, mapping positions
 * 0 to Count1-1 onto the first and the rest onto the second. TwoCollectionAdapter2 instead copies
 * both into one ListDictionary in its constructor, letting the second source win on shared keys,
 * so later additions or removals in the sources are not seen.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace cyteTra.Common
{
    public class ReadOnlyListDictionary<TKey, TValue> : IReadOnlyListDictionary<TKey, TValue>
        where TKey : IComparable
    {
        protected IListDictionary<TKey, TValue> _list;

        public ReadOnlyListDictionary()
        {
            _list = new ListDictionary<TKey, TValue>();
        }

        /// <summary>
        /// Wraps the given list without copying, so later changes made through that list show up in
        /// this view.
        /// </summary>
        public ReadOnlyListDictionary(IListDictionary<TKey, TValue> list)
        {
            _list = list;
        }

        public ReadOnlyListDictionary(TValue value)
            : this()
        {
            // Activator.CreateInstance<TKey>() gives the default for value types (0 for int) and
            // needs a public parameterless constructor for reference types, otherwise it throws at
            // runtime.
            TKey key = Activator.CreateInstance<TKey>();
            _list.Add(key, value);
        }

        public ReadOnlyListDictionary(TKey key, TValue value)
            : this()
        {
            _list.Add(key, value);
        }

        public TValue this[int index]
        {
            get
            {
                // Out-of-range positions, including any index on an empty list, return
                // default(TValue) instead of throwing.
                if (index < 0 || index >= this._list.Count)
                {
                    return default(TValue);
                }
                return _list[index];
            }
        }

        public virtual int IndexOf(TValue val)
        {
            return _list.IndexOf(val);
        }

        public virtual int Count
        {
            get { return _list.Count; }
        }

        public virtual IEnumerator<TValue> GetEnumerator()
        {
            return this._list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this._list.GetEnumerator();
        }

        public virtual TValue this[TKey key]
        {
            get
            {
                // A missing key returns default(TValue), so a stored default value and an absent
                // key look alike; ContainsKey tells them apart.
                if (_list.ContainsKey(key))
                {
                    return _list[key];
                }
                return default(TValue);
            }
        }

        public virtual bool ContainsKey(TKey key)
        {
            return _list.ContainsKey(key);
        }

        public virtual bool ContainsValue(TValue val)
        {
            return _list.ContainsValue(val);
        }

        public override string ToString()
        {
            // Builds the count, a slash, then each value followed by a comma, and drops the last
            // character: values a and b give "2/a,b", and an empty list gives "0".
            string res = _list.Count + "/";
            foreach (TValue s in this._list) res += s.ToString() + ",";
            return res.Substring(0, res.Length - 1);
        }

        public IEnumerable<TKey> Keys
        {
            get { return _list.Keys; }
        }
    }

    /// <summary>
    /// Every call queries both sources, so there is no snapshot; the first source takes priority
    /// for keys and its items come first by position.
    /// </summary>
    public class TwoCollectionAdapter<TKey, TValue> : IReadOnlyListDictionary<TKey, TValue>
    {
        //консолидирует два списка

        protected IReadOnlyListDictionary<TKey, TValue>
         _coll1;
        protected IReadOnlyListDictionary<TKey, TValue>
         _coll2;

        public TwoCollectionAdapter(IReadOnlyListDictionary<TKey, TValue>
            Coll1, IReadOnlyListDictionary<TKey, TValue> Coll2)
        {
            _coll1 = Coll1; _coll2 = Coll2;
        }

        public bool ContainsKey(TKey key)
        {
            return _coll1.ContainsKey(key) || _coll2.ContainsKey(key);
        }

        public int Count
        {
            get { return _coll1.Count + _coll2.Count; }
        }

        public TValue this[TKey key]
        {
            get
            {
                // A key in neither source is looked up in the second source, so the result is
                // whatever that source returns for a missing key.
                if (_coll1.ContainsKey(key)) return _coll1[key];
                else return _coll2[key];
            }
        }
        public IEnumerator<TValue> GetEnumerator()
        {
            //список _coll1 потом _coll2
            foreach (var v in _coll1) yield return v;
            foreach (var v in _coll2) yield return v;
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool ContainsValue(TValue val)
        {
            return _coll1.ContainsValue(val) || _coll2.ContainsValue(val);
        }

        /// <summary>
        /// Positions in the second source are offset by the first source's count: with Count1 = 3,
        /// a value at index 1 of the second source reports 4. A value found in the first source is
        /// reported from there.
        /// </summary>
        public int IndexOf(TValue val)
        {
            //в коллекции два элемента не могут совпадать
            if (_coll1.ContainsValue(val)) return _coll1.IndexOf(val);
            else if (_coll2.ContainsValue(val)) return _coll1.Count + _coll2.IndexOf(val);
            else return -1;
        }
        public TValue this[int index]
        {
            get
            {
                // With counts 3 and 2, index 4 maps to position 1 of the second source, and index
                // 5 or above returns default.
                if (index < 0 || index >= this._coll1.Count + this._coll2.Count)
                {
                    return default(TValue);
                }

                if (index < _coll1.Count) return _coll1[index];
                else return _coll2[index - _coll1.Count];
            }
        }

        /// <summary>
        /// Keys follow source order, so a key held by both sources is listed twice.
        /// </summary>
        public IEnumerable<TKey> Keys
        {
            get
            {
                foreach (var v in _coll1.Keys)
                    yield return v;
                foreach (var v in _coll2.Keys)
                    yield return v;
            }
        }
    }

    public class TwoCollectionAdapter2<TKey, TValue> : IReadOnlyListDictionary<TKey, TValue>
        where TKey : IComparable
    {
        //консолидирует два списка, если они пересекаются,
        //то из первого коллекции удаляем

        protected IReadOnlyListDictionary<TKey, TValue>
         _coll1;
        protected IReadOnlyListDictionary<TKey, TValue>
         _coll2;
        private IListDictionary<TKey, TValue> res = new ListDictionary<TKey, TValue>();

        public TwoCollectionAdapter2(IReadOnlyListDictionary<TKey, TValue>
            Coll1, IReadOnlyListDictionary<TKey, TValue> Coll2)
        {
            _coll1 = Coll1; _coll2 = Coll2;

            // First-source entries whose key the second source also holds are skipped, so the
            // second source's value wins: first {a:1, b:2} and second {b:9, c:3} give a:1, b:9,
            // c:3 in that order.
            foreach (TKey k in _coll1.Keys)
                if (!_coll2.ContainsKey(k)) res.Add(k, _coll1[k]);

            foreach (TKey k in _coll2.Keys)
                res.Add(k, _coll2[k]);
        }

        public bool ContainsKey(TKey key)
        {
            return res.ContainsKey(key);
        }

        public int Count
        {
            get { return res.Count; }
        }

        public TValue this[TKey key]
        {
            get
            {
                return res[key];
            }
        }
        public IEnumerator<TValue> GetEnumerator()
        {
            foreach (var v in res) yield return v;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool ContainsValue(TValue val)
        {
            return res.ContainsValue(val);
        }

        public int IndexOf(TValue val)
        {
            return res.IndexOf(val);
        }
        public TValue this[int index]
        {
            get
            {
                if (index < 0 || index >= res.Count) return default(TValue);
                else return res[index];
            }
        }

        public IEnumerable<TKey> Keys
        {
            get
            {
                return res.Keys;
            }
        }
    }
}
