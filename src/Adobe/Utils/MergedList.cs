using System;
using System.Collections;
using System.Collections.Generic;

namespace Adobe.Utils
{
    /// <summary>
    /// A list that acts like a concatenation of one or more lists in the order they are passed into the constructor
    /// For the moment, this class is the bare bones to get the job done.
    /// </summary>
    class MergedList<T> : IReadOnlyList<T>
    {
        /// <summary>
        /// The sublists are held by reference, so elements changed in them show through this view;
        /// sublists that change length leave the cached count stale.
        /// </summary>
        private readonly IReadOnlyList<T>[] mLists;
        /// <summary>
        /// Cached on first read and never reset, so the total is summed at most once per instance.
        /// </summary>
        private int?                        mCount;

        public MergedList(params IReadOnlyList<T>[] lists)
        {
            mLists = lists;
        }

        /// <summary>
        /// Walks the sublists in order. With lists of 3 and 4 items, index 5 skips the first (total
        /// 3) and returns item 2 of the second.
        /// </summary>
        T IReadOnlyList<T>.this[int index] {
            get {
                var currentTotalCount = 0;
                // Loop through the list getting the sub list that contains the specified index
                foreach (var subList in mLists) {
                    var subIndex = index - currentTotalCount;
                    // An empty sublist never matches here and only adds zero to the running total.
                    if (subIndex < subList.Count) {
                        // Found it. Time to get out
                        return subList[subIndex];
                    } else {
                        // Not this list, prepare for the next
                        currentTotalCount += subList.Count;
                    }
                }
                // Not Found. This shouldn't happen because if index < Count then we should have returned something.
                throw new IndexOutOfRangeException();
            }
        }

        int IReadOnlyCollection<T>.Count {
            get {
                // Null until the first read of Count, so an instance that is never counted never
                // sums its sublists.
                if (!mCount.HasValue) {
                    // Sum the count of the sublists
                    mCount = 0;
                    foreach (var list in mLists) {
                        mCount += list.Count;
                    }
                }
                return mCount.Value;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new Enumerator(this);
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return new GenericEnumerator(this);
        }
        //---------------------------------------------------------------------

        private class Enumerator : IEnumerator
        {
            /// <summary>
            /// Typed as the read-only list interface so Current and MoveNext reach the explicit
            /// indexer and Count of the parent.
            /// </summary>
            protected readonly IReadOnlyList<T> mParent;
            protected int mPosition;

            public Enumerator(MergedList<T> parent)
            {
                mParent = parent;
                mPosition = -1;
            }

            object IEnumerator.Current {
                get { return mParent[mPosition]; }
            }

            bool IEnumerator.MoveNext()
            {
                // Each step reads the parent's Count, which is cached after the first call.
                return ++mPosition < mParent.Count;
            }

            void IEnumerator.Reset()
            {
                mPosition = -1;
            }
        }

        /// <summary>
        /// Reuses the position logic of the non-generic enumerator and adds only the typed Current;
        /// Dispose has nothing to release.
        /// </summary>
        private class GenericEnumerator : Enumerator, IEnumerator<T>
        {
            public GenericEnumerator(MergedList<T> parent) : base(parent)
            {
            }

            T IEnumerator<T>.Current {
                get { return mParent[mPosition]; }
            }

            void IDisposable.Dispose()
            {
            }
        }
    }
}
