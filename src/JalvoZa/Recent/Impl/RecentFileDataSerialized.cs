/*
 * Keeps recent-file entries in two forms: a live entry whose metadata reads through to a native
 * file object, and DataContract proxies that hold plain copies of that data for persisting.
 * RecentFileDataSerialized snapshots an entry's token, file metadata and optional remembered view.
 * RecentFileData.Create rebuilds an entry from such a snapshot, holding ProxyFileMetaData until
 * GetFileAsync looks up the real file by FileSourceID and Path. After a successful lookup the
 * entry switches to RealFileMetalData, so later calls return the stored file without another
 * lookup.
 */
using ARComponentDll;
using Files;
using System;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace JalvoZa.Recent.Impl
{
    #region Internal Data Structures

    /// <summary>
    /// A proxy for file objects that are backed by the native layer and cannot be serialized
    /// </summary>
    internal sealed class RealFileMetalData : IFileMetaData
    {
        /// <summary>
        /// Every metadata getter below reads through to this file, so the values come from the file
        /// object at the time they are read, not from a copy.
        /// </summary>
        private readonly IFile mFile;

        public RealFileMetalData(IFile file)
        {
            // Rejecting null here means the getters never dereference a missing file.
            if (file == null)
            {
                throw new ArgumentNullException();
            }
            mFile = file;
        }

        public IFile File { get { return mFile; } }
        string IFileMetaData.FileName { get { return mFile.FileName; } }
        Nullable<DateTime> IFileMetaData.Modified { get { return mFile.Modified; } }
        ulong IFileMetaData.Size { get { return mFile.Size; } }
        string IFileMetaData.MimeType { get { return mFile.MimeType; } }
        string IFileMetaData.FileSourceID { get { return mFile.FileSourceID; } }
        string IFileMetaData.Path { get { return mFile.Path; } }
    }

    /// <summary>
    /// The actual implementation for recent file data
    /// </summary>
    internal sealed class RecentFileData : IRecentFileData
    {
        /// <summary>
        /// Set once per entry: a new GUID for live files, or the stored value when rebuilt by
        /// Create, so it survives a save and restore.
        /// </summary>
        readonly private string mToken;
        /// <summary>
        /// Holds either a ProxyFileMetaData (restored, not yet resolved) or a RealFileMetalData
        /// (live); GetFileAsync decides what to do by which one is present.
        /// </summary>
        private IFileMetaData mFile;
        private ViewDestination mRememberedView;
        /// <summary>
        /// Pending retrieval of the real file; it exists only while a GetFileAsync call is awaiting
        /// it.
        /// </summary>
        private Adobe.Utils.Async.AsyncValue<IFile> mIFile;

        internal RecentFileData(IFile iFile)
        {
            mToken = Guid.NewGuid().ToString("N");
            mFile = new RealFileMetalData(iFile);
            mRememberedView = null;
        }

        internal static RecentFileData Create(RecentFileDataSerialized serialized)
        {
            if (serialized == null)
            {
                return null;
            }
            string token = serialized.Token;
            ProxyFileMetaData file = serialized.FileMetaData;
            // Returns null rather than a partial entry; FileSourceID and Path are needed for the
            // later lookup, while Modified, Size and MimeType may be missing.
            if (token == null || file == null)
            {
                return null;
            }
            if (file.FileName == null || file.FileSourceID == null || file.Path == null)
            {
                return null;
            }
            // A stored view is turned back into a ViewDestination through the proxy's property;
            // entries without one keep a null view.
            ViewDestination rememberedView = serialized.RememberedView != null ? serialized.RememberedView.ViewDestination : null; // can be null
            return new RecentFileData(token, file, rememberedView);
        }

        private RecentFileData(string token, ProxyFileMetaData file, ViewDestination rememberedView)
        {
            mToken = token;
            mFile = file;
            mRememberedView = rememberedView;
        }

        /// <summary>
        /// Replaces any proxy metadata with the live file, so the next GetFileAsync returns it
        /// directly without a lookup.
        /// </summary>
        internal void SetFile(IFile iFile)
        {
            mFile = new RealFileMetalData(iFile);
        }

        internal ViewDestination RememberedView
        {
            get { return mRememberedView; }
            set { mRememberedView = value; }
        }

        // IRecentFile implementation

        public string Token { get { return mToken; } }

        public IFileMetaData File { get { return mFile; } }

        public async Task<IFile> GetFileAsync( // returns null if it can't retrieve the file
            CancellationToken cancellationToken
        )
        {
            try
            {
                // switch on the current mFile
                if (mFile is ProxyFileMetaData)
                { // we don't have the file materialized, retrieve it on demand
                    // A call that arrives while a retrieval is still pending awaits the existing
                    // AsyncValue instead of creating a new one.
                    if (mIFile == null)
                    {
                        mIFile = new Adobe.Utils.Async.AsyncValue<IFile>((token) => retrieveProxyFile(token));
                    }
                    IFile file;
                    try
                    {
                        file = await mIFile.GetValueAsync(cancellationToken);
                    }
                    finally
                    {
                        // Cleared whether the lookup succeeded, returned null, threw or was
                        // canceled, so a later call starts a fresh retrieval instead of reusing a
                        // finished or failed one.
                        mIFile = null;
                    }
                    // A null result keeps the proxy in place, so the entry can be retried later.
                    if (file != null)
                    {
                        mFile = new RealFileMetalData(file);
                    }
                    return file;
                }
                else if (mFile is RealFileMetalData)
                { // we already have retrieved the file so return it
                    return (mFile as RealFileMetalData).File;
                }
            }
            catch (Exception)
            {
                // could not retrieve the file, or canceled
            }
            // Reached when retrieval throws or is canceled, since the catch above swallows the
            // exception, and also when mFile is neither of the two known types.
            return null;
        }

        private async Task<IFile> retrieveProxyFile(CancellationToken token)
        {
            // The cast throws if mFile is no longer a proxy, so the lookup only runs for
            // unresolved entries.
            var _ = (ProxyFileMetaData)mFile;
            var userFilesSource = await FileSources.GetUserFilesSource(mFile.FileSourceID, token);
            // An unknown source ID gives a null file rather than an exception.
            if (userFilesSource == null)
            {
                return null;
            }
            var fileSourcePath = mFile.Path;
            return await userFilesSource.FileFromPathAsync(fileSourcePath, token);
        }
    }

    #endregion Internal Data Structures

    #region Serialized Proxies

    /// <summary>
    /// The serialized proxy object for recent file entries
    /// </summary>
    [DataContract]
    public sealed class RecentFileDataSerialized
    {
        internal RecentFileDataSerialized(RecentFileData data)
        {
            // Works for either metadata type the entry holds, copying the current values into
            // plain properties that can be serialized.
            var fileMetaData = data.File;
            this.Token = data.Token; // data member attribute
            this.FileMetaData = new ProxyFileMetaData
            {
                FileName = fileMetaData.FileName,
                Modified = fileMetaData.Modified,
                Size = fileMetaData.Size,
                MimeType = fileMetaData.MimeType,
                FileSourceID = fileMetaData.FileSourceID,
                Path = fileMetaData.Path
            };
            // With EmitDefaultValue false, a ZoomLevel of 0.0 or a default Rect is left out of the
            // output and reads back as that same default.
            this.RememberedView = data.RememberedView == null ? null : new ViewDestinationSerialized // data member attribute
            {           
                PageNum = data.RememberedView.PageNum,
                ZoomLevel = data.RememberedView.ZoomLevel, // data member attribute emit default value = false
                Rect = data.RememberedView.Rect // data member attribute emit default value = false
            };
        }

        [DataMember()]
        public string Token { get; set; }
        [DataMember()]
        public ProxyFileMetaData FileMetaData { get; set; }
        [DataMember()]
        public ViewDestinationSerialized RememberedView { get; set; }
    }

    /// <summary>
    /// A proxy for the internal file object
    /// </summary>
    [DataContract]
    public sealed class ProxyFileMetaData : IFileMetaData
    {
        [DataMember()]
        public string FileName { get; set; }
        [DataMember()]
        public Nullable<DateTime> Modified { get; set; }
        [DataMember()]
        public ulong Size { get; set; }
        [DataMember()]
        public string MimeType { get; set; }
        [DataMember()]
        public string FileSourceID { get; set; }
        [DataMember()]
        public string Path { get; set; }
    }

    /// <summary>
    /// A proxy for the ARComponent view destination object
    /// </summary>
    [DataContract]
    public sealed class ViewDestinationSerialized
    {
        /// <summary>
        /// Built from the stored values on first read and then reused.
        /// </summary>
        private ViewDestination mViewDestination;

        [DataMember()]
        public int PageNum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public double ZoomLevel { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Windows.Foundation.Rect Rect { get; set; }

        public ViewDestination ViewDestination
        {
            get
            {
                // Built once, so changing PageNum, ZoomLevel or Rect after the first read has no
                // effect on the returned object; subtype Fit, type XYZ and XY type ProtectedView
                // are fixed, and only page, rect and zoom come from the stored data.
                if (mViewDestination == null)
                {
                    mViewDestination = new ViewDestination(DestinationSubtype.Fit, this.PageNum, DestinationType.XYZ,
                            DestinationXYType.ProtectedView, this.Rect, this.ZoomLevel);
                }
                return mViewDestination;
            }
        }
    }


    #endregion Serialized Proxies

}
