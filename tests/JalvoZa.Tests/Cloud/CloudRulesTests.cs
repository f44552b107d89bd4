/*
 * Tests for the cloud layer's rules. Each test builds real objects, mostly with null dependencies,
 * and checks one behaviour: how free names are picked against names already taken, the recency
 * order of the cache manifest, how saved file and folder paths map back to their parent, how
 * ModifyCloudFile queues, drops and retries uploads across runs, and how Dex error codes become
 * messages. No state is shared between tests. The outbox tests call ExecuteAsync themselves
 * through the IBackgroundFileOp cast, so each run is one pass over whatever is queued at that
 * moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Files.Background;
using Adobe.Utils.Serialization;
using Files;
using Services.Utils;
using Services.Utils.Http;
using WelroFen.API;
using WelroFen.Cache;
using WelroFen.Files;
using WelroFen.Serialize;
using Xunit;

namespace JalvoZa.Tests.Cloud
{
    /// <summary>
    /// Rules the cloud jobs rest on: unique result names, the cache's eviction order, saved paths,
    /// the outbox's queued uploads and the error maps.
    /// </summary>
    public class CloudRulesTests
    {
        /// <summary>
        /// The taken names are "report.pdf", "report (1).pdf" and "Notes". "Report.PDF" clashes
        /// with the first one even though the case differs, and its "(1)" form is also taken, so it
        /// becomes "(2)" and keeps the caller's casing. "notes" clashes with "Notes" and becomes
        /// "notes (1)". "new.pdf" is free, so it comes back unchanged.
        /// </summary>
        [Theory]
        [InlineData("new.pdf", "new.pdf")]
        [InlineData("Report.PDF", "Report (2).PDF")]
        [InlineData("notes", "notes (1)")]
        public void UniqueNameSkipsTakenNamesWhateverTheCase(string wanted, string expected)
        {
            // The taken names must be registered before GetUniqueName is called, because it can
            // only avoid names it has already been told about.
            var unique = new WelroFenUniqueName();
            foreach (var name in new[] { "report.pdf", "report (1).pdf", "Notes" })
                unique.AddExistingFileName(name);

            Assert.Equal(expected, unique.GetUniqueName(wanted));
        }

        private static CacheManifest ManifestWith(params string[] ids)
        {
            // Entries are added in argument order, each with a file name, a path and a tag built
            // from its id.
            var manifest = new CacheManifest(null, new List<CacheEntry>());
            foreach (var id in ids)
                manifest.SetCacheEntry(new CacheID(id), id + ".pdf", "C:\\cache\\" + id + ".pdf", 10, "e-" + id);
            return manifest;
        }

        [Fact]
        public void CacheEvictsLeastRecentlyUsedFirst()
        {
            var manifest = ManifestWith("a", "b", "c");

            // The expected order only works if manifest enumeration runs from most to least recent
            // use. After the inserts the order is c, b, a. The lookup with true moves a to the
            // front, giving a, c, b. The lookup with false leaves that order as it is. Reversing
            // a, c, b gives the asserted b, c, a.
            Assert.NotNull(manifest.GetCacheEntry(new CacheID("a"), true));
            manifest.GetCacheEntry(new CacheID("b"), false);

            Assert.Equal(new[] { "b", "c", "a" }, manifest.Reverse().Select(e => e.cacheID.ToString()));
        }

        [Fact]
        public void SavedFilePathLeadsBackToItsFolder()
        {
            var meta = new FileMetaData(new MetaDataSerialized { ID = "f1", Name = "a.pdf", ObjectType = "file" });
            IFolderItem inRoot = new WelroFenFile(null, meta, new string[0], null);
            IFolderItem inSub = new WelroFenFile(null, meta, new[] { "Docs" }, null);
            IFolderItem root = WelroFenFolder.CreateRoot(null, "root-id");

            // The root's Path and the parent path of a file with an empty folder array must be the
            // same RootFolderPath value.
            Assert.Equal(root.Path, WelroFenFileSystem.RootFolderPath);
            Assert.Equal(WelroFenFileSystem.RootFolderPath, WelroFenFileSystem.GetFileParentPath(inRoot.Path));
            // For a file below the root, the parent path is a serialized WelroFenFolder.Serialized
            // string whose FolderPath holds the file's folder array.
            Assert.Equal(new[] { "Docs" },
                SerializationUtils.DeserializeFromString<WelroFenFolder.Serialized>(WelroFenFileSystem.GetFileParentPath(inSub.Path)).FolderPath);
            // Equality compares values. The same metadata with a different folder array gives
            // unequal files, while a newly built file with the same folder array equals the
            // existing one.
            Assert.NotEqual(inRoot, inSub);
            Assert.Equal(inSub, new WelroFenFile(null, meta, new[] { "Docs" }, null));
        }

        [Fact]
        public async Task OutboxUploadSupersededBeforeItRunsIsCancelledAndTheNewerOneGetsTheETag()
        {
            // "e0" is the starting tag. Each upload receives the current tag and returns the next
            // one, which the following upload will receive.
            var op = new ModifyCloudFile(null, null, "e0");
            var sent = new List<string>();
            // Each upload records "name:tag it was given" and returns its result string as the new
            // tag.
            Func<string, string, Func<string, CancellationToken, Task<string>>> upload =
                (name, result) => (eTag, t) => { sent.Add(name + ":" + eTag); return Task.FromResult(result); };

            // first and second are both queued before any run, so second supersedes first. The
            // first run sends only second, with e0, and cancels the task of first. third is queued
            // afterwards, so the second run sends it with e1, the tag that second returned.
            var first = op.AddUpload(upload("first", "e1"));
            var second = op.AddUpload(upload("second", "e1"));
            await ((IBackgroundFileOp)op).ExecuteAsync(CancellationToken.None);
            var third = op.AddUpload(upload("third", "e2"));
            await ((IBackgroundFileOp)op).ExecuteAsync(CancellationToken.None);

            Assert.True(first.IsCanceled);
            Assert.True(second.IsCompletedSuccessfully && third.IsCompletedSuccessfully);
            Assert.Equal(new[] { "second:e0", "third:e1" }, sent);
        }

        [Fact]
        public async Task OutboxUploadThatFailsStaysQueuedForTheRetry()
        {
            var op = new ModifyCloudFile(null, null, "e0");
            int calls = 0;
            // The first call throws as if the network were down, and later calls return e1.
            var upload = op.AddUpload((eTag, t) =>
            {
                if (++calls == 1)
                    throw new HttpException(null, "offline");
                return Task.FromResult("e1");
            });

            // The failed run passes the HttpException on to its caller. Because the upload's task
            // is still not complete, the upload stays queued, and the next run calls the delegate
            // again and succeeds.
            await Assert.ThrowsAsync<HttpException>(() => ((IBackgroundFileOp)op).ExecuteAsync(CancellationToken.None));
            Assert.False(upload.IsCompleted);
            await ((IBackgroundFileOp)op).ExecuteAsync(CancellationToken.None);
            Assert.True(upload.IsCompletedSuccessfully);
        }

        private static DexResponseException DexError(string code)
        {
            // The reply's HTTP message cannot be made without the Windows Runtime, so the error is
            // built bare and given only its code.
            var ex = (DexResponseException)RuntimeHelpers.GetUninitializedObject(typeof(DexResponseException));
            // DexCode is set through reflection because the object was never constructed.
            typeof(DexResponseException).GetProperty("DexCode").SetValue(ex, code);
            return ex;
        }

        [Fact]
        public void DexErrorMapFindsTheCodeInsideWrappers()
        {
            var table = new Dictionary<string, string> { { "FolderNotEmpty", "Folder is not empty" } };
            // The Dex error sits two levels down, inside a plain exception that is itself inside
            // an AggregateException.
            var wrapped = new AggregateException(new Exception("call failed", DexError("FolderNotEmpty")));

            // The code found there is looked up in the table. The result is a new exception that
            // carries the table's message and has the whole wrapped exception as its
            // InnerException.
            var mapped = DexResponseErrorMapper.MapException(wrapped, table);

            Assert.Equal("Folder is not empty", mapped.Message);
            Assert.Same(wrapped, mapped.InnerException);
            // MapException returns null, instead of throwing, in three cases: when the code is not
            // in the table, when the code is null, and when the table is null.
            Assert.Null(DexResponseErrorMapper.MapException(DexError("Other"), table));
            Assert.Null(DexResponseErrorMapper.MapException(DexError(null), table));
            Assert.Null(DexResponseErrorMapper.MapException(DexError("FolderNotEmpty"), null));
        }
    }
}
