/*
 * Keeps a derived list in step with a read-only source list, in place, so that afterwards the
 * derived list holds one matching item per source item, in source order. A caller-supplied compare
 * function decides whether a derived item stands for a source item, and a factory builds missing
 * derived items. SynchronizeWithAsync walks both lists together by index and hands each mismatch
 * to UpdateList, which moves, removes, inserts or replaces one derived item and returns the index
 * the loop should continue from. MoveItem and RemoveFrom are the list edits used along the way.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Adobe.Utils
{
    /// <summary>
    /// All methods edit the derived list in place and never change the source list; compare is
    /// always called with the derived item first.
    /// </summary>
    public static class IListSyncExtensions
    {
        /// <summary>
        /// Synchronizes the contents of this instance with the target list.
        /// Derived items are compared to the source item, and when no match
        /// is found, the item is either removed, or a new derived item is 
        /// created using the provided factory.
        /// </summary>
        /// <typeparam name="TDerived">Type of objects in the current list.</typeparam>
        /// <typeparam name="TSource">Type of objects in the source (read-only) list.</typeparam>
        /// <param name="derivedList">Synchronized derived list.</param>
        /// <param name="sourceList">Source list to synchronize with.</param>
        /// <param name="compare">Item comparing function.</param>
        /// <param name="create">Factory that creates derived items for the given source items.</param>
        public static void SynchronizeWith<TDerived, TSource>(this IList<TDerived> derivedList, IReadOnlyList<TSource> sourceList, Func<TDerived, TSource, bool> compare, Func<TSource, TDerived> create)
        {
            // The returned task is waited on, so any exception it holds is rethrown here; with the
            // Task.FromResult wrapper used here, all work finishes before returning.
            derivedList.SynchronizeWithAsync(
                sourceList, compare, (source, cancellationToken) => Task.FromResult(create(source)), System.Threading.CancellationToken.None).GetAwaiter().GetResult();
        }

        /// <summary>
        /// A single loop runs up to the longer list's length; positions past the end of either list
        /// read as default, so null means "past the end" rather than a missing item.
        /// </summary>
        public static async Task SynchronizeWith<TDerived, TSource>(
            this IList<TDerived> derivedList,
            IReadOnlyList<TSource> sourceList,
            Func<TDerived, TSource, bool> compare,
            Func<TSource, System.Threading.CancellationToken, Task<TDerived>> create,
            System.Threading.CancellationToken cancellationToken)
        {
            // The bound is re-read on every pass because removals and insertions change
            // derivedList.Count.
            for (int i = 0; i < Math.Max(sourceList.Count, derivedList.Count); ++i)
            {
                TSource sourceItem = i < sourceList.Count ? sourceList[i] : default(TSource);
                // A null inside either list's range is rejected, since null is reserved for
                // positions past the end.
                if (i < sourceList.Count && sourceItem == null) { throw new ArgumentNullException(); }

                TDerived derivedItem = i < derivedList.Count ? derivedList[i] : default(TDerived);
                if (i < derivedList.Count && derivedItem == null) { throw new ArgumentNullException(); }

                if (Match(derivedItem, sourceItem, compare))
                {
                    continue;
                }

                // Only items after i are searched, because positions before i are already in sync;
                // if the current derived item appears nowhere later in the source, it is dropped
                // and i is stepped back so the same position is checked again.
                if (derivedItem != null && IndexOf(sourceList, i + 1, item => compare(derivedItem, item)) == -1)
                {
                    derivedList.RemoveAt(i--);
                }
                else if (sourceItem != null)
                {
                    // The derived item is kept at this point, so the source item is looked up
                    // further down the derived list; it is moved here if found, and otherwise
                    // created and inserted.
                    int dst = IndexOf(derivedList, i + 1, item => compare(item, sourceItem));

                    if (dst == -1)
                    {
                        var newDerived = await create(sourceItem, cancellationToken);

                        derivedList.Insert(i, newDerived);
                    }
                    else
                    {
                        MoveItem(derivedList, dst, i);
                    }
                }
            }
        }

        public static async Task SynchronizeWithAsync<TDerived, TSource>(
            this IList<TDerived> derivedList,
            IReadOnlyList<TSource> sourceList,
            Func<TDerived, TSource, bool> compare,
            Func<TSource, System.Threading.CancellationToken, Task<TDerived>> create,
            System.Threading.CancellationToken cancellationToken)
        {
            int i;

            // This loop covers only the positions both lists share, and the bound is re-read
            // because UpdateList can change the derived list's length.
            for (i = 0; i < Math.Min(sourceList.Count, derivedList.Count); ++i)
            {
                var derivedItem = derivedList[i];
                var sourceItem = sourceList[i];
                
                if (derivedItem == null || sourceItem == null) { throw new ArgumentNullException(); }

                if (Match(derivedItem, sourceItem, compare))
                {
                    continue;
                }

                // UpdateList returns the index to resume from; a return of i - 1 makes the loop's
                // ++i look at the same position again.
                i = await UpdateList<TDerived, TSource>(
                    derivedItem, sourceItem, i,
                    derivedList, sourceList, compare, create,
                    cancellationToken);
            }

            // Source items left over after the shared range have no derived counterpart, so each
            // one is created and appended in order.
            for (; sourceList.Count > i; )
            {
                TSource sourceItem = sourceList[i++];
                var derivedItem = await create(sourceItem, cancellationToken);

                derivedList.Add(derivedItem);
            }

            // Any derived items beyond the source's length are dropped.
            derivedList.RemoveFrom(i);
        }

        /// <summary>
        /// Handles one mismatch at position i. srcIdx is where the wanted source item already sits
        /// later in the derived list, and dstIdx is where the current derived item is still needed
        /// later in the source. Example: derived [A, B] and source [B, A] give srcIdx 1 and dstIdx
        /// 1, so B is moved to 0; with derived [X, A] and source [A], dstIdx is -1, so X is
        /// removed.
        /// </summary>
        private static async Task<int> UpdateList<TDerived, TSource>(
            TDerived derivedItem, TSource sourceItem, int i,
            IList<TDerived> derivedList,
            IReadOnlyList<TSource> sourceList,
            Func<TDerived, TSource, bool> compare,
            Func<TSource, System.Threading.CancellationToken, Task<TDerived>> create,
            System.Threading.CancellationToken cancellationToken)
        {
            int srcIdx = IndexOf(derivedList, i + 1, item => compare(item, sourceItem));
            int dstIdx = IndexOf(sourceList, i + 1, item => compare(derivedItem, item));

            if (srcIdx >= 0)
            {
                if (dstIdx >= 0)
                {
                    MoveItem(derivedList, srcIdx, i);
                    return i;
                }

                derivedList.RemoveAt(i--);
                return i;
            }

            // The source item has no derived counterpart yet. If the current derived item is
            // needed later, the new item is inserted in front of it; otherwise the current item
            // replaces nothing useful and is overwritten in place.
            var newDerived = await create(sourceItem, cancellationToken);

            if (dstIdx >= 0)
            {
                derivedList.Insert(i, newDerived);
            }
            else
            {
                derivedList[i] = newDerived;
            }

            return i;
        }

        private static async Task<int> UpdateList2<TDerived, TSource>(
            TDerived derivedItem, TSource sourceItem, int i,
            IList<TDerived> derivedList,
            IReadOnlyList<TSource> sourceList,
            Func<TDerived, TSource, bool> compare,
            Func<TSource, System.Threading.CancellationToken, Task<TDerived>> create,
            System.Threading.CancellationToken cancellationToken)
        {
            int j = IndexOf(derivedList, i + 1, item => compare(item, sourceItem));

            if (j >= 0)
            {
                MoveItem(derivedList, j, i);
            }
            else
            {
                var newDerived = await create(sourceItem, cancellationToken);

                derivedList.Insert(i, newDerived);
            }
            return i;
        }

        private static async Task<int> UpdateList3<TDerived, TSource>(
            TDerived derivedItem, TSource sourceItem, int i,
            IList<TDerived> derivedList,
            IReadOnlyList<TSource> sourceList,
            Func<TDerived, TSource, bool> compare,
            Func<TSource, System.Threading.CancellationToken, Task<TDerived>> create,
            System.Threading.CancellationToken cancellationToken)
        {
            if (derivedItem != null && IndexOf(sourceList, i + 1, item => compare(derivedItem, item)) == -1)
            {
                derivedList.RemoveAt(i--);
            }
            else if (sourceItem != null)
            {
                int dst = IndexOf(derivedList, i + 1, item => compare(item, sourceItem));

                if (dst == -1)
                {
                    var newDerived = await create(sourceItem, cancellationToken);

                    derivedList.Insert(i, newDerived);
                }
                else
                {
                    MoveItem(derivedList, dst, i);
                }
            }
            return i;
        }

        /// <summary>
        /// Returns true only when both items are present and compare accepts them; exactly one null
        /// counts as a mismatch, and two nulls throw.
        /// </summary>
        private static bool Match<TSource, TDerived>(
            TDerived item1, TSource item2, Func<TDerived, TSource, bool> compare)
        {
            if (item1 != null)
            {
                return item2 != null && compare(item1, item2);
            }

            if (item2 != null)
            {
                return false;
            }

            throw new InvalidOperationException();
        }

        private static int IndexOf<T>(IReadOnlyList<T> list, int startIndex, Func<T, bool> comparer)
        {
            return IndexOf(i => list[i], list.Count, startIndex, comparer);
        }

        private static int IndexOf<T>(IList<T> list, int startIndex, Func<T, bool> comparer)
        {
            return IndexOf(i => list[i], list.Count, startIndex, comparer);
        }

        /// <summary>
        /// Linear search from startIndex that returns the first index whose item satisfies
        /// comparer, or -1; it also returns -1 when startIndex is at or past count.
        /// </summary>
        private static int IndexOf<T>(Func<int, T> get, int count, int startIndex, Func<T, bool> comparer)
        {
            for (int i = startIndex; i < count; ++i)
            {
                var item = get(i);

                if (comparer(item))
                {
                    return i;
                }
            }

            return -1;
        }

        public static void MoveItem<T>(this IList<T> list, int oldIndex, int newIndex)
        {
            // ObservableCollection.Move raises a single move notification instead of a separate
            // remove and add.
            if (list is ObservableCollection<T>)
            {
                ((ObservableCollection<T>)list).Move(oldIndex, newIndex);
            }
            else
            {
                T item = list[oldIndex];

                // After the removal, newIndex refers to positions in the shortened list.
                list.RemoveAt(oldIndex);
                list.Insert(newIndex, item);
            }
        }

        public static void RemoveFrom<T>(this IList<T> list, int index)
        {
            // Removing from the end backwards keeps the indices of items not yet removed
            // unchanged; an index at or past Count removes nothing.
            for (int i = list.Count - 1; i >= index; --i)
            {
                list.RemoveAt(i);
            }
        }
    }
}
