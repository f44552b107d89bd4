/*
 * Feeds fixed JSON through the app's reply types and checks what the app reads from them. The
 * replies covered are a folder listing, the service's base URIs, a rename result, an access ticket
 * and a OneDrive folder listing. The checks also cover the body written for a metadata change and
 * the argument checks made when building a OneDrive sign-in URI.
 */
using System;
using System.Linq;
using Adobe.Utils.Serialization;
using OneDrive.API;
using OneDrive.API.REST;
using Services.Utils;
using WelroFen.API;
using WelroFen.Serialize;
using Xunit;

namespace JalvoZa.Tests.Cloud
{
    /// <summary>
    /// The two cloud services' replies and request bodies, read and written the way the app does
    /// (JsonUtils.ParseJSON for replies, SerializationUtils for bodies).
    /// </summary>
    public class CloudRepliesTests
    {
        [Fact]
        public void FolderListingKeepsFilesAndFoldersOnly()
        {
            // The listing has three members: a file, a folder whose type is in upper case, and a
            // collection. The type is matched without regard to case, and the collection is left
            // out.
            var listing = JsonUtils.ParseJSON<MetaDataSerialized>(
                "{\"name\":\"root\",\"members\":[" +
                "{\"id\":\"f1\",\"name\":\"Doc.pdf\",\"object_type\":\"file\",\"size\":1234," +
                "\"content_type\":\"application/pdf\",\"modified\":\"2014-05-06T07:08:09\"}," +
                "{\"id\":\"d1\",\"name\":\"Sub\",\"object_type\":\"FOLDER\"}," +
                "{\"id\":\"x1\",\"name\":\"Other\",\"object_type\":\"collection\"}]}");

            var folder = new FolderAsset(listing, "\"e1\"");
            var items = new System.Collections.Generic.List<AssetMetaData>();
            foreach (var item in folder)
                items.Add(item);

            Assert.Equal("root", folder.Name);
            // Count is 2 because the collection member is dropped. Enumeration yields the
            // remaining members in listing order, file first.
            Assert.Equal(2, folder.Count);
            var file = Assert.IsType<FileMetaData>(items[0]);
            Assert.Equal("f1", file.ID);
            Assert.Equal(1234UL, file.Size);
            Assert.Equal("application/pdf", file.ContentType);
            Assert.Equal(new DateTime(2014, 5, 6, 7, 8, 9), file.ModifiedDate);
            Assert.Equal("Sub", Assert.IsType<FolderMetaData>(items[1]).Name);

            // A listing with no members key gives an empty folder instead of failing.
            var empty = new FolderAsset(JsonUtils.ParseJSON<MetaDataSerialized>("{\"name\":\"empty\"}"), null);
            Assert.Equal(0, empty.Count);

            // A reply's dates read the same on a device whose calendar is not the Gregorian one.
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            // The th-TH culture uses the Buddhist calendar, whose year numbers differ from the
            // Gregorian ones. The parse must still give 2014, so it cannot depend on the current
            // culture.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
            try
            {
                Assert.Equal(new DateTime(2014, 5, 6, 7, 8, 9), JsonUtils.ParseJSON<MetaDataSerialized>("{\"modified\":\"2014-05-06T07:08:09\"}").Modified);
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void BaseUrisDropEntriesThatAreNotAbsolute()
        {
            var uris = new BaseURIs(JsonUtils.ParseJSON<BaseURISerialized>(
                "{\"api\":\"https://api.host.invalid/\",\"upload\":\"upload/v1\",\"download\":\"\"," +
                "\"ims\":\"https://ims.host.invalid/\",\"send_api\":\"https://send.host.invalid/\"}"));

            Assert.Equal(new Uri("https://api.host.invalid/"), uris.API);
            // A relative path (upload/v1) and an empty string both give null instead of a URI.
            // Only absolute entries are kept.
            Assert.Null(uris.Upload);
            Assert.Null(uris.Download);
            // IMS is read through the IImsUris interface.
            Assert.Equal(new Uri("https://ims.host.invalid/"), ((IImsUris)uris).IMS);
            Assert.Equal(new Uri("https://send.host.invalid/"), uris.SendAPI);
        }

        [Theory]
        [InlineData("{\"id\":\"a\",\"renamed_to\":\"Doc (1).pdf\",\"renamed_details\":{\"original_name\":\"Doc.pdf\",\"duplicate_of\":{\"id\":\"b\",\"object_type\":\"file\"}}}", true)]
        [InlineData("{\"id\":\"a\",\"renamed_to\":\"Doc_.pdf\",\"renamed_details\":{\"original_name\":\"Doc?.pdf\"}}", false)]
        [InlineData("{\"id\":\"a\"}", false)]
        public void RenameIsDuplicateOnlyWithDuplicateOf(string json, bool duplicate)
        {
            // Only a duplicate_of entry marks a rename as a duplicate. A rename that only changes
            // the name (here by dropping "?"), or a reply with no rename details at all, reads as
            // false.
            Assert.Equal(duplicate, JsonUtils.ParseJSON<RenameResponse>(json).IsDuplicate());
        }

        [Fact]
        public void AccessTicketCarriesTheAccountAndExpiresAfterItsMilliseconds()
        {
            var ticket = JsonUtils.ParseJSON<AccessTicket>(
                "{\"access_token\":\"at\",\"refresh_token\":\"rt\",\"expires_in\":3600000,\"displayName\":\"A B\"," +
                "\"email\":\"a@host.invalid\",\"userId\":\"u1\"}");
            // expires_in 3600000 read as milliseconds is 3600 s. Created 3601 s ago, the ticket is
            // one second past its end, so IsExpired is true.
            ticket.CreatedOn = DateTime.Now.AddSeconds(-3601);

            Assert.True(ticket.IsExpired);
            Assert.Equal("at", ticket.AccessToken);
            Assert.Equal("rt", ticket.RefreshToken);
            Assert.Equal("a@host.invalid", ticket.EMail);
            Assert.Equal("A B", ticket.DisplayName);
            // The JSON names displayName, email and userId map onto the ticket's own property
            // names.
            Assert.Equal("u1", ticket.AcrobatUserId);
        }

        [Theory]
        [InlineData(true, "\"on_dup_name\":\"auto_rename\"")]
        [InlineData(false, "\"on_dup_name\":\"error\"")]
        [InlineData(null, "{\"value\":\"folder2\"}")]
        public void MetadataWriteBodyNamesTheDuplicateRule(bool? autoRename, string expected)
        {
            var body = SerializationUtils.SerializeToString(new MetaData<string>("folder2", autoRename));

            // true writes auto_rename and false writes error. null leaves the key out, so the body
            // is just the value object.
            Assert.Contains(expected, body);
            Assert.Contains("\"value\":\"folder2\"", body);
        }

        [Fact]
        public void OneDriveFolderContentsTellFilesFromFolders()
        {
            var contents = JsonUtils.ParseJSON<FolderContents>(
                "{\"data\":[{\"id\":\"file.1\",\"name\":\"a.pdf\",\"type\":\"file\",\"size\":10}," +
                "{\"id\":\"folder.2\",\"name\":\"Pics\",\"type\":\"Album\"},{\"id\":\"x.3\",\"type\":\"notebook\"}]}");

            // Only the type "file" counts as a file. An album counts as a folder, and a notebook
            // counts as neither.
            Assert.Equal(new[] { true, false, false }, contents.Data.Select(i => i.IsFile()));
            Assert.Equal(new[] { false, true, false }, contents.Data.Select(i => i.IsFolder()));
            Assert.Equal(10, contents.Data[0].Size);
        }

        [Fact]
        public void OneDriveAuthorizationNeedsAKnownScope()
        {
            var redirect = new Uri("https://mobile.example/path/");

            // An empty scope list and a value outside the known scopes both throw
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => LiveLogInAPI.GetAuthorizationURI("id", redirect, "en-us", new LiveApiScope[0]));
            Assert.Throws<ArgumentException>(() => LiveLogInAPI.GetAuthorizationURI("id", redirect, "en-us", new[] { (LiveApiScope)99 }));
        }
    }
}
