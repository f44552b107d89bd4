/*
 * Writes each HTTP progress event to the debug output, with the milliseconds elapsed since this
 * instance was created. It then forwards the same value to an optional outer sink, so it can sit
 * in front of another progress handler.
 */
using System;
using System.Diagnostics;
using Windows.Web.Http;

namespace Adobe.Utils.Net
{
    sealed internal class LoggingHttpProgress : IProgress<HttpProgress>
    {
        public LoggingHttpProgress(IProgress<HttpProgress> outerProgress = null)
        {
            mOuterProgress = outerProgress;
        }

        public void Report(HttpProgress value)
        {
            // The elapsed time is a tick difference converted and rounded, e.g. 15,004,000 ticks
            // is 1500.4 ms, printed as 1500.
            Debug.WriteLine(String.Format(
                "[{0}ms] {1} - to receive: {2}, to send: {3}",
                Math.Round(TimeSpan.FromTicks(DateTime.Now.Ticks - mStartTime).TotalMilliseconds),
                value.Stage.ToString(),
                ulongToString(value.TotalBytesToReceive),
                ulongToString(value.TotalBytesToSend)));

            if (mOuterProgress != null)
            {
                mOuterProgress.Report(value);
            }
        }

        // Private methods

        private static string ulongToString(ulong? value)
        {
            // A null byte count prints as "<not set>" instead of a number.
            if (value.HasValue)
            {
                return (value.HasValue && value.Value > 0 ? value.Value : 0).ToString();
            }
            return "<not set>";
        }

        // ---------- Fields

        private readonly IProgress<HttpProgress> mOuterProgress;
        /// <summary>
        /// Captured when the instance is constructed, so all timings are relative to that moment.
        /// </summary>
        private readonly long mStartTime = DateTime.Now.Ticks;
    }
}
