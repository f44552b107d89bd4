/*
 * Round-trips recent-file entries through RecentFileDataSerialized and string serialization, then
 * rebuilds them with RecentFileData.Create. The checks cover the token, the file's metadata and
 * the optional remembered view, and confirm that Create gives null when a required field is
 * missing. FakeFile holds only metadata, and every member that would touch storage throws, so a
 * passing test shows that saving and loading read only those properties.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Utils.Net;
using Adobe.Utils.Serialization;
using ARComponentDll;
using Files;
using JalvoZa.Recent.Impl;
using Windows.Foundation;
using Windows.Storage;
using Xunit;

namespace JalvoZa.Tests.Parts
{
    public class RecentFilesTests
    {
        sealed class FakeFile : IFile
        {
            public string FileName { get; set; }
            public DateTime? Modified { get; set; }
            public DateTime? CreationDate { get; set; }
            public string Path { get; set; }
            public string FileSourceID { get; set; }
            public ulong Size { get; set; }
            public string MimeType { get; set; }
            public Task DeleteAsync() { throw new NotSupportedException(); }
            public Task<StorageFile> GetFileAsync(CancellationToken c, IProgress<DownloadProgressValue> p = null) { throw new NotSupportedException(); }
            public Task<StorageFile> GetLocalFileAsync(CancellationToken c) { throw new NotSupportedException(); }
            public Task<StorageFile> GetValidatedLocalFileAsync(CancellationToken c, bool a) { throw new NotSupportedException(); }
            public Task FileChanged(CancellationToken c) { throw new NotSupportedException(); }
        }

        static FakeFile File()
        {
            return new FakeFile { FileName = "a.pdf", Path = "/docs/a.pdf", FileSourceID = "internal", Size = 42, MimeType = "application/pdf", Modified = new DateTime(2014, 5, 6, 7, 8, 9, DateTimeKind.Utc) };
        }

        /// <summary>
        /// This is the same path a saved entry takes: wrap the data, serialize it to a string, read
        /// the string back, and rebuild the entry with Create.
        /// </summary>
        static RecentFileData SaveAndLoad(RecentFileData data)
        {
            var json = SerializationUtils.SerializeToString(new RecentFileDataSerialized(data));
            return RecentFileData.Create(SerializationUtils.DeserializeFromString<RecentFileDataSerialized>(json));
        }

        [Fact]
        public void SavedEntryComesBackWithItsTokenFileAndRememberedView()
        {
            var data = new RecentFileData(File());
            data.RememberedView = new ViewDestination(DestinationSubtype.Fit, 7, DestinationType.XYZ, DestinationXYType.ProtectedView, new Rect(10, 20, 300, 400), 1.5);

            var loaded = SaveAndLoad(data);

            Assert.Equal(data.Token, loaded.Token);
            // The token is 32 characters long and stays the same across the round trip.
            Assert.Equal(32, loaded.Token.Length);
            // The loaded File is rebuilt from the saved metadata, since the FakeFile itself is
            // never stored.
            Assert.Equal("/docs/a.pdf", loaded.File.Path);
            Assert.Equal("internal", loaded.File.FileSourceID);
            Assert.Equal(42ul, loaded.File.Size);
            // Only the page, zoom and rectangle of the view are checked. The other arguments are
            // not asserted.
            Assert.Equal(7, loaded.RememberedView.PageNum);
            Assert.Equal(1.5, loaded.RememberedView.ZoomLevel);
            Assert.Equal(new Rect(10, 20, 300, 400), loaded.RememberedView.Rect);
        }

        [Fact]
        public void EntryWithoutViewLoadsWithoutOne()
        {
            var loaded = SaveAndLoad(new RecentFileData(File()));
            Assert.NotNull(loaded);
            // An entry saved without a view still loads, and its view comes back null rather than
            // a default value.
            Assert.Null(loaded.RememberedView);
        }

        [Theory]
        [InlineData("token")]
        [InlineData("name")]
        [InlineData("source")]
        [InlineData("path")]
        public void IncompleteSavedEntryIsDropped(string missing)
        {
            // Serializing and then deserializing gives separate objects, so one field can be
            // blanked without touching the source entry.
            var json = SerializationUtils.SerializeToString(new RecentFileDataSerialized(new RecentFileData(File())));
            var saved = SerializationUtils.DeserializeFromString<RecentFileDataSerialized>(json);
            switch (missing)
            {
                case "token": saved.Token = null; break;
                case "name": saved.FileMetaData.FileName = null; break;
                case "source": saved.FileMetaData.FileSourceID = null; break;
                case "path": saved.FileMetaData.Path = null; break;
            }
            // Blanking any one of the token, name, source or path is enough to make Create return
            // null, so the entry is dropped.
            Assert.Null(RecentFileData.Create(saved));
        }
    }
}
