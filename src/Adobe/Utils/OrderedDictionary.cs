/*
 * Keeps key/value pairs in a chosen order while still allowing lookup by key, using three
 * structures in step: a list of keys, a list of values at matching positions, and a hash map from
 * key to value. Every change updates all three together and then calls the debug-only
 * ValidateState hook. Key operations go through the map and positional ones through the lists. A
 * key's position is found by a linear scan of the key list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace Adobe.Utils
{
    /// <summary>
    /// Gives both dictionary views keyed by TKey and list views over the values; the list-style add
    /// or insert of a bare value is rejected because it has no key.
    /// </summary>
    class IndexedDictionary<TKey, TValue> : IDictionary<TKey, TValue>, IList<TValue>, IReadOnlyDictionary<TKey, TValue>, IReadOnlyList<TValue>
    {
        /// <summary>
        /// Invariant: position i in mKeys and mValues is the same entry, and mMap holds each key
        /// once with that same value; Count is read from mKeys.
        /// </summary>
        private readonly IDictionary<TKey, TValue> mMap;
        private readonly IList<TKey>               mKeys;
        private readonly List<TValue>              mValues;

        //---------------------------------------------------------------------

        public IndexedDictionary()
        {
            mValues = new List<TValue>();
            mMap    = new Dictionary<TKey, TValue>();
            mKeys   = new List<TKey>();
        }

        /// <summary>
        /// Removing an existing key first means index refers to the list after that removal, e.g.
        /// keys [a,b,c] with Insert(2, a, v) become [b,c] and then [b,c,a].
        /// </summary>
        public void Insert(int index, TKey key, TValue value)
        {
            // Safety. If a key already existed, remove it
            Remove(key);

            // Add the key and value to their respective positions.
            mKeys.Insert(index, key);
            mValues.Insert(index, value);
            // Also add it to the index, it will keep track of the values as well.
            mMap[key] = value;

            ValidateState();
        }

        /// <summary>
        /// Keys and values are moved with the same indices so they stay paired; the map holds no
        /// positions and so needs no change.
        /// </summary>
        public void Move(int oldIndex, int newIndex)
        {
            // If the indicies are the same, then it's a noop
            if (oldIndex == newIndex) {
                return;
            }

            // Move the items around for keys and values
            mKeys.MoveItem(oldIndex, newIndex);
            mValues.MoveItem(oldIndex, newIndex);

            // The key indexing does not need updating...
            ValidateState();
        }

        /// <summary>
        /// Finds the key's current position by linear scan; an unknown key is ignored rather than
        /// throwing.
        /// </summary>
        public void Move(TKey key, int newIndex)
        {
            var oldIndex = FindIndexByKey(key);
            if (oldIndex == -1) {
                return;
            }
            Move(oldIndex, newIndex);
        }

        public TValue Remove(TKey key)
        {
            bool itemWasRemoved;
            return _Remove(key, out itemWasRemoved);
        }
      
        /// <summary>
        /// Shared by both Remove overloads: returns the removed value, or default(TValue) with
        /// exists false when the key is absent, so only exists tells a stored default from a
        /// missing key.
        /// </summary>
        private TValue  _Remove(TKey key, out bool exists)
        {
            if (mMap.ContainsKey(key))
            {
                var oldValue = mMap[key];
                RemoveByKey(key);

                exists = true;
                return oldValue;
            }

            exists = false;
            return default(TValue);
        }

        public ICollection<TKey> Keys {
            get { return mKeys; }
        }

        public ICollection<TValue> Values {
            get { return mValues; }
        }

        public TValue this[TKey key] {
            get { return mMap[key]; }
            // Assigning an existing key keeps its position and overwrites the value in both the
            // list and the map; a new key is appended at the end, unlike Add, which moves an
            // existing key to the end.
            set {
                // If the key already exists, replace its value in place
                if (mMap.ContainsKey(key)) {
                    var indexToReplace = FindIndexByKey(key);
                    mValues[indexToReplace] = value;
                    mMap[key] = value;
                } else {
                    Append(key, value);
                }
            }
        }

        /// <summary>
        /// A duplicate key does not throw: the old entry is removed and the new one appended, so
        /// keys [a,b,c] with Add(a, v) become [b,c,a].
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            // Safety. If a key already existed, remove it
            Remove(key);
            Append(key, value);
            ValidateState();
        }

        public bool ContainsKey(TKey key)
        {
            return mMap.ContainsKey(key);
        }

        bool IDictionary<TKey, TValue>.Remove(TKey key)
        {
            bool itemWasRemoved;
            _Remove(key, out itemWasRemoved);
            return itemWasRemoved;
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            // Use the internal dictionary implementation.
            return mMap.TryGetValue(key, out value);
        }

        IEnumerable<TKey> IReadOnlyDictionary<TKey, TValue>.Keys {
            get { return mKeys; }
        }

        IEnumerable<TValue> IReadOnlyDictionary<TKey, TValue>.Values {
            get { return mValues; }
        }

        //---------------------------------------------------------------------

        public TValue this[int index] {
            get { return mValues[index]; }
            // Writes by position, then refreshes the map entry for the key at that position so
            // both views agree; an out-of-range index throws from the list before the map is
            // touched.
            set {
                // Set the value at the right index
                mValues[index] = value;
                // Replace the references in the lookup map
                var key = mKeys[index];
                mMap[key] = value;
            }
        }

        public int IndexOf(TValue item)
        {
            return mValues.IndexOf(item);
        }

        /// <summary>
        /// A bare value has no key, so use Insert(index, key, value) instead.
        /// </summary>
        void IList<TValue>.Insert(int index, TValue item)
        {
            throw new NotSupportedException("IList<>.Insert()");
        }

        public void RemoveAt(int index)
        {
            RemoveByIndex(index);
        }

        //---------------------------------------------------------------------

        public int Count {
            get { return mKeys.Count; }
        }

        public bool IsReadOnly {
            get { return false; }
        }

        public void Clear()
        {
            mKeys.Clear();
            mValues.Clear();
            mMap.Clear();
        }

        public bool Contains(TValue item)
        {
            return mValues.Contains(item);
        }

        public void CopyTo(TValue[] array, int arrayIndex)
        {
            mValues.CopyTo(array, arrayIndex);
        }

        void ICollection<TValue>.Add(TValue item)
        {
            throw new NotSupportedException("IList<>.Add()");
        }

        /// <summary>
        /// Removes only the first entry whose value equals the given one, found by scanning the
        /// value list.
        /// </summary>
        bool ICollection<TValue>.Remove(TValue value)
        {
            var index = FindIndexByValue(value);
            if (index >= 0) {
                RemoveByIndex(index);
                return true;
            }
            return false;
        }

        //---------------------------------------------------------------------
        // Enumeration

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            // Simply add it to the dictionary
            this[item.Key] = item.Value;
        }

        /// <summary>
        /// Pair membership, copying and pair enumeration come from the map, so their order follows
        /// the Dictionary, not the position order of the lists.
        /// </summary>
        bool ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item)
        {
            return mMap.Contains(item);
        }

        void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            mMap.CopyTo(array, arrayIndex);
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            var key = item.Key;
            // If the specified key was found and its values match, only then we remove the item from the map
            if (mMap.ContainsKey(key))
            {
                // The pair is removed only when the stored value also equals the given one; a
                // matching key alone is not enough.
                if (item.Value.Equals(mMap[key]))
                {
                    RemoveByKey(key);
                    return true;
                }
            }
            return false;
        }

        IEnumerator<KeyValuePair<TKey, TValue>> IEnumerable<KeyValuePair<TKey, TValue>>.GetEnumerator()
        {
            return mMap.GetEnumerator();
        }

        public IEnumerator<TValue> GetEnumerator()
        {
            return mValues.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mValues.GetEnumerator();
        }

        //---------------------------------------------------------------------
        // Private Helpers

        private void Append(TKey key, TValue value)
        {
            mKeys.Add(key);
            mValues.Add(value);
            mMap[key] = value;

            ValidateState();
        }

        private int FindIndexByKey(TKey key)
        {
            return mKeys.IndexOf(key);
        }

        private int FindIndexByValue(TValue value)
        {
            return mValues.IndexOf(value);
        }

        private void RemoveByKey(TKey key)
        {
            var index = FindIndexByKey(key);
            RemoveByKeyAndIndex(key, index);
        }

        private void RemoveByIndex(int index)
        {
            var key = mKeys[index];
            RemoveByKeyAndIndex(key, index);
        }

        /// <summary>
        /// The one place where an entry leaves all three structures; both key-based and index-based
        /// removal end here.
        /// </summary>
        private void RemoveByKeyAndIndex(TKey key, int index)
        {
            mKeys.RemoveAt(index);
            mValues.RemoveAt(index);
            mMap.Remove(key);
            ValidateState();
        }

        /// <summary>
        /// The Conditional attribute drops calls to this method from non-DEBUG builds.
        /// </summary>
        [Conditional("DEBUG")]
        private void ValidateState()
        {
        }
    }
}
