using System;
using System.Threading.Tasks;
using global::Files;
using Xunit;

namespace JalvoZa.Tests.Files
{
    /// <summary>
    /// The identity rule that decides whether two listings name the same place (used when a
    /// conversion reserves a name in its destination folder).
    /// </summary>
    public class FolderItemRulesTests
    {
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

        private class OtherItem : Item
        {
            public OtherItem(string source, string path) : base(source, path) { }
        }

        [Fact]
        public void SameSourcePathAndKindIsOneItemInHashSets()
        {
            var set = new FolderItemHashSet { new Item("InternalStorage", "/d/a.pdf") };

            Assert.Contains(new Item("InternalStorage", "/d/a.pdf"), set);
            Assert.DoesNotContain(new Item("SDCardStorage", "/d/a.pdf"), set);
            Assert.DoesNotContain(new Item("InternalStorage", "/d/b.pdf"), set);
            Assert.DoesNotContain(new OtherItem("InternalStorage", "/d/a.pdf"), set);
        }

        [Fact]
        public void NullIsOnlyTheSameAsNull()
        {
            Assert.True(((IFolderItem)null).SameItem(null));
            Assert.False(new Item("s", "p").SameItem(null));
            Assert.False(((IFolderItem)null).SameItem(new Item("s", "p")));
        }
    }
}
