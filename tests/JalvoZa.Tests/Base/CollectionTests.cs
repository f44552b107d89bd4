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
            Assert.Equal(4, merged[3]);
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, merged.ToArray());
            Assert.Throws<IndexOutOfRangeException>(() => merged[5]);
        }

        [Fact]
        public void IndexedDictionary_KeepsKeysAndValuesInStep()
        {
            var dict = new IndexedDictionary<string, int>();
            dict.Add("a", 1);
            dict.Add("b", 2);
            dict.Insert(0, "c", 3);
            dict.Move("a", 2);

            Assert.Equal(new[] { "c", "b", "a" }, dict.Keys);
            Assert.Equal(new[] { 3, 2, 1 }, Enumerable.Range(0, dict.Count).Select(i => dict[i]));
            Assert.Equal(1, dict["a"]);

            dict.RemoveAt(0);
            Assert.False(dict.ContainsKey("c"));
            Assert.Equal(1, dict.IndexOf(1));
        }

        [Fact]
        public void IndexedDictionary_SetKeepsPlace_AddAndInsertMoveAnExistingKey()
        {
            var dict = new IndexedDictionary<string, int> { { "a", 1 }, { "b", 2 }, { "c", 3 } };

            dict["a"] = 10;
            Assert.Equal(new[] { "a", "b", "c" }, dict.Keys);
            Assert.Equal(10, dict[0]);

            dict.Add("a", 11);
            Assert.Equal(new[] { "b", "c", "a" }, dict.Keys);

            dict[0] = 20;
            Assert.Equal(20, dict["b"]);

            dict.Insert(0, "a", 12);
            Assert.Equal(new[] { "a", "b", "c" }, dict.Keys);
            Assert.Equal(3, dict.Count);
            Assert.Equal(0, dict.Remove("x"));
            Assert.Throws<NotSupportedException>(() => ((IList<int>)dict).Insert(0, 1));
        }

        [Fact]
        public void SynchronizeWith_MakesTheDerivedListMatchTheSource()
        {
            var derived = new List<string> { "D", "a", "X", "c" };
            var created = new List<int>();

            derived.SynchronizeWith(new[] { 1, 2, 3, 4 }, (d, s) => d == "abcd"[s - 1].ToString(),
                s => { created.Add(s); return "abcd"[s - 1].ToString(); });

            Assert.Equal(new[] { "a", "b", "c", "d" }, derived);
            Assert.Equal(new[] { 2, 4 }, created);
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
            Assert.Contains(NotifyCollectionChangedAction.Move, actions);
            await Assert.ThrowsAsync<ArgumentNullException>(() => new List<string> { "a" }.SynchronizeWith(
                new string[] { null }, (d, s) => d == s, (s, ct) => Task.FromResult(s), CancellationToken.None));
        }

        [Fact]
        public void MoveItemAndRemoveFrom()
        {
            var list = new List<int> { 0, 1, 2, 3, 4 };
            list.MoveItem(0, 3);
            Assert.Equal(new[] { 1, 2, 3, 0, 4 }, list);

            list.RemoveFrom(2);
            Assert.Equal(new[] { 1, 2 }, list);
            list.RemoveFrom(5);
            Assert.Equal(2, list.Count);
        }
    }
}
