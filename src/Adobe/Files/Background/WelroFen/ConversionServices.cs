/*
 * Produces converted files on a remote service through three background operations and two ways of
 * supplying the source asset. A local source uploads its file as a temporary file and can delete
 * it later, while a server source just hands back the asset ID of a file already stored there. The
 * create and export operations ask a CPDF session to convert that asset into a destination folder,
 * translate failures through an optional error map and build a FileOpResult. The upload operation
 * does no conversion: its DoUpload must run first, and its DoConversion only replays the result
 * recorded there.
 */
namespace Adobe.Files.Background.WelroFen
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    using Adobe.Utils.Wrappers;

    using global::WelroFen.Files;
    using global::WelroFen.Instance;

    using CPDF;

    using global::Files;

    using Services.Utils;

    /// <summary>
    /// Owns at most one uploaded temporary copy of a local file at a time, held until
    /// DeleteTempFile or the next Upload disposes it.
    /// </summary>
    internal sealed class LocalConversionSource : ITempFileConversionSource
    {
        private readonly IFile mFile;
        /// <summary>
        /// Null before the first Upload and after every Delete, otherwise the temporary file whose
        /// ID Upload last returned.
        /// </summary>
        private WelroFenTempFile mSourceTempFile;

        public LocalConversionSource( IFile file )
        {
            mFile = file;
        }

        async Task<string> ITempFileConversionSource.Upload( WelroFenInstance welroFen, CancellationToken cancellationToken )
        {
            // Disposing any earlier temporary file first keeps a repeated Upload from leaving the
            // previous copy orphaned, and the assert states that expectation.
            Delete();
            System.Diagnostics.Debug.Assert( mSourceTempFile == null );
            mSourceTempFile = await welroFen.NewTempFileAsync( mFile, cancellationToken );
            return mSourceTempFile.ID;
        }

        void ITempFileConversionSource.DeleteTempFile()
        {
            Delete();
        }

        private void Delete()
        {
            // The null check makes Delete safe to call any number of times, including before any
            // upload.
            if ( mSourceTempFile != null )
            {
                mSourceTempFile.Dispose();
                mSourceTempFile = null;
            }
        }
    }


    /// <summary>
    /// The file already lives on the server, so Upload returns its asset ID without sending
    /// anything and there is no temporary file to delete.
    /// </summary>
    internal sealed class ServerConversionSource : ITempFileConversionSource
    {
        private readonly WelroFenFile mWelroFenFile;

        public ServerConversionSource( WelroFenFile welroFenFile )
        {
            mWelroFenFile = welroFenFile;
        }

        Task<string> ITempFileConversionSource.Upload( WelroFenInstance welroFen, CancellationToken cancellationToken )
        {
            return Task.FromResult( mWelroFenFile.AssetID );
        }

        void ITempFileConversionSource.DeleteTempFile()
        {
            // NOP
        }
    }


    internal sealed class CreateConversionOperation : TempFileBackgroundFileOperation
    {
        private readonly IReadOnlyDictionary<string, string> mErrorMap;

        public CreateConversionOperation( WelroFenInstance welroFen, ConversionFile file, IReadOnlyDictionary<string, string> errorMap = null )
            : base( welroFen, file )
        {
            mErrorMap = errorMap;
        }

        protected override async Task<FileOpResult> DoConversion( WelroFenInstance welroFen, string sourceAssetID,
                                                                  string destFolderID, string expectedFileName, CancellationToken cancellationToken )
        {
            var session = await welroFen.GetCPDFSessionAsync( cancellationToken );
            // Failures from the session call are passed through MapException, so callers see
            // exceptions translated with this operation's error map.
            var asset = await FilteredCall.ExecuteAsync( () => session.CreatePDF( sourceAssetID, destFolderID, expectedFileName, false, cancellationToken ), ex => MapException( ex ) );
            var newFileName = asset.Name;
            var newAssetID = asset.Asset.Source;
            // Any difference from the requested name counts as a duplicate rename, for example a
            // request for "Report.pdf" coming back as "Report (1).pdf".
            var renameReason = newFileName == expectedFileName ? RenameReason.kNotRenamed : RenameReason.kDuplicate;
            return new FileOpResult( newFileName, newAssetID, renameReason );
        }

        private Exception MapException( Exception ex )
        {
            return DexResponseErrorMapper.MapException( ex, mErrorMap );
        }
    }


    /// <summary>
    /// Follows the same steps as CreateConversionOperation but exports from a PDF, passing the
    /// target format and OCR language to the session.
    /// </summary>
    internal sealed class ExportConversionOperation : TempFileBackgroundFileOperation
    {
        private readonly string mFormat;
        private readonly string mOcrLanguage;
        private readonly IReadOnlyDictionary<string, string> mErrorMap;

        public ExportConversionOperation( WelroFenInstance welroFen, ConversionFile file, string format, string ocrLanguage,
                                          IReadOnlyDictionary<string, string> errorMap = null )
            : base( welroFen, file )
        {
            mFormat = format;
            mOcrLanguage = ocrLanguage;
            mErrorMap = errorMap;
        }

        protected override async Task<FileOpResult> DoConversion( WelroFenInstance welroFen, string sourceAssetID,
                                                                  string destFolderID, string expectedFileName, CancellationToken cancellationToken )
        {
            var session = await welroFen.GetCPDFSessionAsync( cancellationToken );
            var asset = await FilteredCall.ExecuteAsync(
                () => session.ExportFromPDF( sourceAssetID, destFolderID, expectedFileName, mFormat, mOcrLanguage, false, cancellationToken ), ex => MapException( ex ) );
            var newFileName = asset.Name;
            var newAssetID = asset.Asset.Source;
            var renameReason = newFileName == expectedFileName ? RenameReason.kNotRenamed : RenameReason.kDuplicate;
            return new FileOpResult( newFileName, newAssetID, renameReason );
        }

        private Exception MapException( Exception ex )
        {
            return DexResponseErrorMapper.MapException( ex, mErrorMap );
        }
    }


    internal class UploadConversionOperation : BackgroundFileOperation
    {
        private readonly GetFileDelegate mGetIFile;
        /// <summary>
        /// Written by DoUpload and read by DoConversion: the uploaded file plus the rename reason
        /// reported by the upload.
        /// </summary>
        private Tuple<WelroFenFile, RenameReason> mResult;

        public UploadConversionOperation( WelroFenInstance welroFen, ConversionFile file )
            : base( welroFen, file )
        {
            mGetIFile = file.GetIFile;
        }

        protected override async Task<string> DoUpload( WelroFenInstance welroFen, CancellationToken cancellationToken )
        {
            var file = await mGetIFile( cancellationToken );
            // With kCreateUniqueName a name collision yields a new unique name instead of a
            // failure, and the resulting rename reason is kept in Item2.
            mResult = await welroFen.UploadFile( file, CollisionOptions.kCreateUniqueName, cancellationToken );
            return mResult.Item1.AssetID;
        }

        protected override Task<FileOpResult> DoConversion( WelroFenInstance WelroFen, string assetID, string destFolderID, string expectedFileName,
                                                            CancellationToken cancellationToken )
        {
            // The file was already uploaded by DoUpload, so now we just return
            // the result recorded there for the asset ID that we were given.
            if ( mResult == null || mResult.Item1.AssetID != assetID )
                throw new InvalidOperationException();

            return Task.FromResult( new FileOpResult( mResult.Item1.FileName, assetID, mResult.Item2 ) );
        }

        /// <summary>
        /// Nothing is removed here because the uploaded asset is itself the operation's result.
        /// </summary>
        protected override void CleanUpIntermediateFiles() { }
    }
}
