using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Files;
using Windows.Storage.FileProperties;
using Adobe.Utils;

namespace Adobe.Files.Background
{
    /// <summary>
    /// Base interface for any kind of background file operation. A background file operation encapsulates the asynchronous
    /// execution of a file operation on a file (typically converting a 3rd party document, e.g. Office, to PDF) that factors
    /// out all state required to be preserved regardless of arbitrary user action in disparate parts of the UI.
    /// </summary>
    internal interface IBackgroundFileOp : IDisposable
    {
        /// <summary>
        /// Classic async Task function as a template method. All components of the operation should be Task-based.
        /// </summary>
        Task ExecuteAsync(CancellationToken cancellationToken);

        /// <summary>
        /// The file being operated on.
        /// </summary>
        IFile File { get; }

        //
        // Exposed properties, once this file op is configured and ready to go. These should be
        // mapped to those interface from other concrete classes (e.g. convert implementations).
        //
        string ExpectedFileName { get; }
        /// <summary>
        /// The folder that receives the converted file named ExpectedFileName.
        /// </summary>
        IFolder DestFolder { get; }
    }

    /// <summary>
    /// The state of the background conversion as it relates to reader.
    /// </summary>
    public enum BackgroundFileOpState
    {
        // Initialized, but hasn't started operating on a file yet. Should never be stored in ApplicationData.
        kInitialized = 1,
        // Placed in a queue and waiting for an idle thread or device to make it go yet. Also shouldn't be stored in ApplicationData.
        kWaiting,
        // Actively translating the foreign file to PDF. This should never be stored, either.
        kExecuting,

        // A complete, albeit temporary, state we store in ApplicationData while we wait for Reader to pick it up and move it into library storage.
        kComplete,
        // A hard error state, something serious happened and we need to discard and try again.
        kHardError,
        // We can likely just try again without discarding this file.
        kSoftError,

        // Canceled before the file was actually converted. Ignore the temp file we were creating and wait for it to be properly deleted.
        kCancelled,
        
        // A transient state we store in ApplicationData without the file in 'files'. The file was already
        // uploaded; wait for it to be discovered once converted and never attempt to upload it again.
        kDeleted,
    }
}
