/*
 * Tests the SameItem extension on IFolderItem using a minimal in-test item. Two items count as the
 * same only when their file source, their path and their runtime type all match. Null receivers
 * are checked too, since an extension method can be called on a null reference.
 */
using System;
using System.Threading.Tasks;
using global::Files;
using Xunit;

namespace JalvoZa.Tests.Files
{
    /// <summary>
    /// The identity rule that decides whether two listings name the same place (a conversion
    /// reserves its result name only in the folder that is the same item as its destination).
    /// </summary>
    public class FolderItemRulesTests
    {
        /// <summary>
        /// Only Path and FileSourceID carry data. FileName is derived from Path, the dates are null
        /// and deletion does nothing.
        /// </summary>
        private class Item : IFolderItem
        {
            public Item(string source, string path) { FileSourceID = source; Path = path; }
            public string FileName => System.IO.Path.GetFileName(Path);
            public DateTime? Modified => null;
            public DateTime? CreationDate => null;
            public string Path { get; }
            public string FileSourceID { get; }
            public Task DeleteAsync() => Task.CompletedTask;
        }

        /// <summary>
        /// Differs from Item only in its runtime type, which is enough to make SameItem return
        /// false.
        /// </summary>
        private class OtherItem : Item
        {
            public OtherItem(string source, string path) : base(source, path) { }
        }

        [Theory]
        [InlineData("InternalStorage", "/d/a", false, true)]
        [InlineData("SDCardStorage", "/d/a", false, false)]
        [InlineData("InternalStorage", "/d/b", false, false)]
        [InlineData("InternalStorage", "/d/a", true, false)]
        public void SameItemNeedsSourcePathAndKind(string source, string path, bool otherKind, bool same)
        {
            // The first item is fixed. Each data row changes one thing about the second item: its
            // source, its path or its type. Only the first row, where nothing is changed, expects
            // true.
            var first = new Item("InternalStorage", "/d/a");
            var second = otherKind ? new OtherItem(source, path) : new Item(source, path);

            Assert.Equal(same, first.SameItem(second));
        }

        [Fact]
        public void NullIsOnlyTheSameAsNull()
        {
            // Two null items count as the same, while null compared with an item is false
            // whichever side the null is on.
            Assert.True(((IFolderItem)null).SameItem(null));
            Assert.False(new Item("s", "p").SameItem(null));
            Assert.False(((IFolderItem)null).SameItem(new Item("s", "p")));
        }
    }
}
