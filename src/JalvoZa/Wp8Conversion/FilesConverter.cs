namespace JalvoZa.Wp8Conversion
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Threading;
    using System.Threading.Tasks;
    using Adobe.Utils.Async;
    using Impl;

    // Public API
    internal static class FilesConverter
    {
        private static CancellationTokenSource sCancellationTokenSource;

        public static void Convert()
        {
            if (ConversionSettings.WP8FileConversionAttemptsRemaining > 0
                && sCancellationTokenSource == null)
            {
                sCancellationTokenSource = new CancellationTokenSource();
                // The task is not awaited, so Convert returns at once; the source stays non-null
                // until _Convert's finally runs, which is what IsConverting and Join rely on.
                _Convert(sCancellationTokenSource.Token);
            }
        }

        private static async Task _Convert(CancellationToken cancellationToken)
        {
            CancellationTokenSource source = sCancellationTokenSource;
            try
            {
                try
                {
                    FileConversionResult result = await RealFilesConverter.Convert(cancellationToken);
                    // A run with no failures ends retrying for good; each run with failures uses
                    // up one attempt, so Convert stops starting runs once the count reaches zero.
                    if (result.FailedFilesCount == 0)
                    {
                        ConversionSettings.WP8FileConversionAttemptsRemaining = 0;
                    }
                    else
                    {
                        ConversionSettings.WP8FileConversionAttemptsRemaining -= 1;
                    }
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception)
                {
                }
                // Listeners are released only after a normal return, a cancellation or another
                // exception; the attempt count is left unchanged when an exception is caught.
                DoConversionComplete();
            }
            finally
            {
                // Only this run's own source is disposed and cleared, so a later run is left intact.
                source.Dispose();
                if (sCancellationTokenSource == source)
                {
                    sCancellationTokenSource = null;
                }
            }
        }

        public static async Task Cancel()
        {
            if (sCancellationTokenSource != null)
            {
                // worst case, both execute and it Cancel's twice, not a problem.
                sCancellationTokenSource.Cancel();
            }
            // The run's finally disposes and clears the source, so this Join waits for the run
            // to end.
            await Join(CancellationToken.None);
        }

        public static bool IsConverting
        {
            get
            {
                return sCancellationTokenSource != null;
            }
        }

        /// <summary>
        /// Waits for a conversion to complete.  Not necessarily THE conversion that was taking place 
        /// at the time of the call.
        /// </summary>
        /// <returns>A task that completes when the conversion ends, or has already ended.</returns>
        public static async Task Join(CancellationToken cancellationToken)
        {
            if (IsConverting)
            {
                TaskAdapter<bool> listener = new TaskAdapter<bool>();
                // A listener added while a run is active is released by that run's
                // DoConversionComplete.
                sListeners.Add(listener);

                // Fully block until the task is done AND the finally block (to remove) completes.
                Task joiner = listener.Start(cancellationToken);
                try
                {
                    await joiner;
                }
                finally
                {
                    // Removing the listener here also covers a Join whose own token was cancelled
                    // before the run ended.
                    sListeners.Remove(listener);
                }
            }
        }

        // This calls out to clients once the conversion has completed; the list of listeners
        // is cleared so they are released afterwards.
        private static void DoConversionComplete()
        {
            // we'll need a copy of this list so that new listeners get added to a queue
            // for the next file conversion.
            TaskAdapter<bool>[] copyOfListeners = sListeners.ToArray();
            // The list is cleared before results are set, so a continuation that joins again is
            // kept for the next run rather than released now.
            sListeners.Clear();

            foreach (var listener in copyOfListeners)
            {
                listener.SetResult(true);
            }
        }

        private static List<TaskAdapter<bool>> sListeners = new List<TaskAdapter<bool>>();

        /// <summary>
        /// Don't call
        /// </summary>
        /// <returns></returns>
        public static IList<string> GetUnmovedFiles()
        {
            // Failures recorded by a run stay in settings until ClearUnmovedFiles sets them to
            // null.
            return ConversionSettings.FailedFiles;
        }

        public static void ClearUnmovedFiles()
        {
            ConversionSettings.FailedFiles = null;
        }

        /// <summary>
        /// Don't call.
        /// </summary>
        /// <returns></returns>
        public static IList<RenamedFile> GetRenamedFiles()
        {
            return ConversionSettings.RenamedFiles;
        }

        public static void ClearRenamedFiles()
        {
            ConversionSettings.RenamedFiles = null;
        }
    }

    [DataContract]
    internal class RenamedFile
    {
        [DataMember]
        public string OriginalName { get; set; }
        [DataMember]
        public string NewName { get; set; }
    }
}
