using Adobe.Utils;
using WelroFen.Files;
using WelroFen.Instance;
using Files;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Adobe.Files.Background.WelroFen
{
    /// <summary>
    /// Resumable upload, convert and confirm pipeline; subclasses supply the upload, conversion and
    /// cleanup steps, and the saved asset ID and conversion result record how far a previous run
    /// got.
    /// </summary>
    internal abstract class BackgroundFileOperation : IBackgroundFileOp, IDisposable
    {
        private readonly WelroFenInstance mWelroFen;
        private readonly ConversionFile mConversionFile;
        private string mSourceFileAssetID;
        private FileOpResult mConversionResult;
        private IFile mFile;
        protected abstract Task<string> DoUpload(WelroFenInstance welroFen, CancellationToken cancellationToken);
        protected abstract Task<FileOpResult> DoConversion(
            WelroFenInstance welroFen,
            string assetID,
            string destFolderID,
            string expectedFileName,
            CancellationToken cancellationToken);
        protected abstract void CleanUpIntermediateFiles();

        protected BackgroundFileOperation(WelroFenInstance welroFen, ConversionFile conversionFile)
        {
            this.mWelroFen = welroFen;
            this.mConversionFile = conversionFile;
        }

        IFolder IBackgroundFileOp.DestFolder => mConversionFile.DestFolder;

        string IBackgroundFileOp.ExpectedFileName
        {
            get
            {
                // Once the job has finished, the actual file name from the service takes
                // precedence over the name requested for conversion.
                if (mFile != null)
                {
                    return mFile.FileName;
                }
                return mConversionFile.ExpectedFileName;
            }
        }

        IFile IBackgroundFileOp.File => mFile;

        /// <summary>
        /// Convert a local file, read its contents from a remote asset id, or if
        /// available, read from the filesystem associated with a conversion job
        /// </summary>
        /// <param name="cancellationToken"></param>
        async Task IBackgroundFileOp.ExecuteAsync(CancellationToken cancellationToken)
        {
            mFile = await this._ExecuteAsync(cancellationToken);
        }

        // Actually perform the operation, after we dig down to our mConversionFile.
        // Throws on errors.
        async Task<IFile> _ExecuteAsync(
            CancellationToken cancellationToken)
        {
            try
            {
                var retval = await this.ConvertInternal(cancellationToken);

                // Cleanup runs only after the result file is confirmed, so a later resume never
                // needs the intermediates.
                this.CleanUpIntermediateFiles();

                return retval;
            }
            catch (Exception exception)
            {
                // Don't clean the file up if we're not connected; we'll try again.
                if (!exception.IsType<Services.Utils.Http.NetworkNotConnectedException>())
                {
                    this.CleanUpIntermediateFiles();
                }

                // Rethrow the exception:
                throw;
            }
        }

        private async Task<WelroFenFile> ConvertInternal(CancellationToken cancellationToken)
        {
            // A stored conversion result means upload and conversion already finished on an
            // earlier run, so only the result lookup is repeated; a non-network failure drops this
            // state and falls through to redo the earlier steps.
            if (mConversionResult != null)
            {
                // Case #1: We've already attempted a conversion but didn't
                // complete the conversion card process. Don't reconvert;
                // just reupload it and refresh.  (This can occrur if the
                // app gets interrupted between conversion and finalizing.)

                var ret = await BackgroundFileOperation.PerformRetry(async () =>
                {
                    return await this.StartAtRefresh(cancellationToken);
                });

                // Success:
                if (ret != null)
                {
                    return ret;
                }
                // Clearing the result forces the next stage to convert again instead of trusting a
                // result whose file could not be found.
                mConversionResult = null;
            }

            if (mSourceFileAssetID != null)
            {
                // Case #2
                var ret = await BackgroundFileOperation.PerformRetry(async () =>
                {
                    return await this.StartAtConversion(cancellationToken);
                });

                // Success:
                if (ret != null)
                {
                    return ret;
                }
                // Clearing the asset ID makes the final fallback a full re-upload, which
                // StartAtUpload expects.
                mSourceFileAssetID = null;
            }

            // Case #3, perform the entire operation:

            return await this.StartAtUpload(cancellationToken);
        }

        private async Task<WelroFenFile> StartAtUpload(CancellationToken cancellationToken)
        {
            Debug.Assert(this.mSourceFileAssetID == null);
            if (this.mSourceFileAssetID != null)
            {
                this.mSourceFileAssetID = null;
            }

            // Upload the file first:
            var assetID = await DoUpload(mWelroFen, cancellationToken);

            // Stored before conversion starts so an interruption during conversion resumes at Case
            // #2 without uploading again.
            mSourceFileAssetID = assetID;

            return await this.StartAtConversion(cancellationToken);
        }

        private async Task<WelroFenFile> StartAtConversion(CancellationToken cancellationToken)
        {
            Debug.Assert(this.mSourceFileAssetID != null);
            if (this.mSourceFileAssetID == null)
            {
                throw new InvalidOperationException();
            }

            // Any stale result is dropped before converting so a failed conversion cannot leave an
            // old result for a later resume to pick up.
            if (this.mConversionResult != null)
            {
                this.mConversionResult = null;
            }


            // Perform the operation, one of our two major endpoints:

            this.mConversionResult = await DoConversion(
                mWelroFen,
                mSourceFileAssetID,
                mConversionFile.DestFolder.AssetID,
                mConversionFile.ExpectedFileName,
                cancellationToken);

            return await this.StartAtRefresh(cancellationToken);
        }

        private async Task<WelroFenFile> StartAtRefresh(
            CancellationToken cancellationToken)
        {
            Debug.Assert(this.mConversionResult != null);
            if (this.mConversionResult == null)
            {
                throw new InvalidOperationException();
            }

            // At this point we've completed a conversion, probably; and
            // would like to finish the remaining steps again.
            // It's possible our target file has been deleted, so check for
            // it by reauthorizing it:

            // only perform a refresh right now.  We need to reauth the file;
            // it may have been deleted.

            var resultFileName = this.mConversionResult.FileName;

            // The result file is looked up again because it may have been deleted since
            // conversion; a non-WelroFenFile answer is treated as missing.
            var retval = await this.mConversionFile.DestFolder.AssureFile(resultFileName, cancellationToken);

            if (!(retval is WelroFenFile))
            {
                throw Adobe.Utils.LocalizedException.FromLocalizedString(JalvoZa.LocalizedStrings.IDS_MISSING_FILE_ERROR_MESSAGE_STR, null);
            }

            return (WelroFenFile)retval;
        }

        /// <summary>
        /// Runs one resume attempt; network-disconnected errors propagate, any other failure is
        /// swallowed and reported as null.
        /// </summary>
        private static async Task<WelroFenFile> PerformRetry(Func<Task<WelroFenFile>> retryProc)
        {
            try
            {
                return await retryProc();
            }
            catch (Exception e)
            {
                // Find is used rather than a direct type check so a not-connected error wrapped
                // inside another exception still propagates; resuming offline would only discard
                // progress that is still valid.
                if (e.Find<Services.Utils.Http.NetworkNotConnectedException>() != null)
                {
                    throw;
                }

                // Otherwise, this is some sort of other failure.  So we will
                // fail down below and try again.
            }

            // Null tells ConvertInternal to fall back to the previous step rather than fail the
            // whole job.
            return null;
        }

        protected async Task<IFile> GetIFile(CancellationToken cancellationToken)
        {
            var retval = await mConversionFile.GetIFile(cancellationToken);
            if (retval == null)
            {
                throw Adobe.Utils.LocalizedException.FromLocalizedString(JalvoZa.LocalizedStrings.IDS_MISSING_FILE_ERROR_MESSAGE_STR, null);
            }

            return retval;
        }


        void IDisposable.Dispose()
        {
            
        }
    }
}
