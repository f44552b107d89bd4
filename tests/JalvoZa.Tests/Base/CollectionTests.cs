/*
 * Exercises three collection helpers. The first is a read-only list that acts as the concatenation
 * of several lists. The second is a dictionary that also keeps its entries in an order that can be
 * moved. The third is SynchronizeWith, which reshapes a derived list to follow a source list, in
 * both a synchronous and an async form.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Utils;
using Xunit;

namespace JalvoZa.Tests.Base
{
    public class CollectionTests
    {
        [Fact]
        public void MergedList_ActsAsTheConcatenationOfItsLists()
        {
            IReadOnlyList<int> merged = new MergedList<int>(new[] { 1, 2, 3 }, new int[0], new[] { 4, 5 });

            Assert.Equal(5, merged.Count);
            // Index 3 passes the three items of the first list and the empty second list, and
            // lands on the first item of the third list.
            Assert.Equal(4, merged[3]);
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, merged.ToArray());
            Assert.Throws<IndexOutOfRangeException>(() => merged[5]);
        }

        [Fact]
        public void IndexedDictionary_KeepsKeysAndValuesInStepThroughTheRecentListsMoves()
        {
            var dict = new IndexedDictionary<string, int> { { "a", 1 }, { "b", 2 }, { "c", 3 } };
            // Traced: a,b,c becomes c,a,b. Setting "a" keeps its place. Inserting the existing key
            // "b" at 0 takes it out of its old place, which gives b=20, c=3, a=10.
            dict.Move(2, 0);
            dict["a"] = 10;
            dict.Insert(0, "b", 20);

            Assert.Equal(new[] { "b", "c", "a" }, dict.Keys);
            Assert.Equal(new[] { 20, 3, 10 }, Enumerable.Range(0, dict.Count).Select(i => dict[i]));
            // Remove by key returns the removed value (3), not the index it sat at (1).
            Assert.Equal(3, dict.Remove("c"));
            dict.RemoveAt(0);
            Assert.Equal(new[] { "a" }, dict.Keys);
            Assert.False(dict.ContainsKey("b"));
        }

        [Fact]
        public void SynchronizeWith_MakesTheDerivedListMatchTheSource()
        {
            var derived = new List<string> { "D", "a", "X", "c", "d", "e" };
            var created = new List<int>();

            derived.SynchronizeWith(new[] { 1, 2, 3, 4 }, (d, s) => d == "abcd"[s - 1].ToString(),
                s => { created.Add(s); return "abcd"[s - 1].ToString(); });

            Assert.Equal(new[] { "a", "b", "c", "d" }, derived);
            // Items a, c and d are matched and kept, while D, X and e are dropped. Only source 2
            // ("b") needs the factory. A null source item throws ArgumentNullException.
            Assert.Equal(new[] { 2 }, created);
            Assert.Throws<ArgumentNullException>(() => new List<string> { "a" }.SynchronizeWith(
                new string[] { null }, (d, s) => d == s, s => s));
        }

        [Fact]
        public async Task SynchronizeWith_Async_MovesExistingItemsInsteadOfRecreating()
        {
            var derived = new ObservableCollection<string> { "c", "a", "b", "z" };
            var actions = new List<NotifyCollectionChangedAction>();
            derived.CollectionChanged += (s, e) => actions.Add(e.Action);
            int creates = 0;

            await derived.SynchronizeWith(new[] { "a", "b", "c", "d" }, (d, s) => d == s,
                (s, ct) => { creates++; return Task.FromResult(s); }, CancellationToken.None);

            Assert.Equal(new[] { "a", "b", "c", "d" }, derived);
            Assert.Equal(1, creates);
            // Here c, a and b are moved into place instead of being removed and created again.
            // Only "d" is created, and "z" is dropped.
            Assert.Contains(NotifyCollectionChangedAction.Move, actions);
            await Assert.ThrowsAsync<ArgumentNullException>(() => new List<string> { "a" }.SynchronizeWith(
                new string[] { null }, (d, s) => d == s, (s, ct) => Task.FromResult(s), CancellationToken.None));
        }
    }
}
