/*
 * Holds one snapshot of download progress and offers a helper that builds a snapshot and reports
 * it to an optional sink.
 */
using System;

namespace Adobe.Utils.Net
{
    public class DownloadProgressValue
    {
        public float progress;

        public ulong bytesRead;
        public ulong length;
        public bool complete;

        /// <summary>
        /// A null sink is ignored, so callers can pass their progress argument through unchecked;
        /// each report gets a new object.
        /// </summary>
        static public void Report(IProgress<DownloadProgressValue> prog, float progress, ulong bytesRead, ulong length, bool complete)
        {
            if (prog != null)
            {
                prog.Report(new DownloadProgressValue 
                { 
                    progress = progress, 
                    bytesRead = bytesRead, 
                    length = length,
                    complete = complete
                });
            }
        }
    }
}
