using System;
using Adobe.Utils;
using Adobe.Utils.Net;
using Windows.Web.Http;

namespace WelroFen.Cache
{
    /// <summary>
    /// Reports a download into the cache as one stream of DownloadProgressValue: the HTTP
    /// download fills the first half of the progress, the copy into the cache file the second.
    /// Reports are delivered on the UI thread.
    /// </summary>
    internal sealed class DownloadAndCopyProgress
    {
        private const float kDownloadShare = 0.5f;

        private readonly IProgress<DownloadProgressValue> mProgress;
        private ulong mLength;

        public DownloadAndCopyProgress(IProgress<DownloadProgressValue> progress)
        {
            mProgress = progress;
        }

        /// <summary>
        /// The expected file length; without it the length the HTTP response announces is used.
        /// </summary>
        public void SetLength(ulong length)
        {
            mLength = length;
        }

        public IProgress<HttpProgress> StartDownload()
        {
            return new PhaseProgress<HttpProgress>(value =>
            {
                if (mLength == 0 && value.TotalBytesToReceive.HasValue)
                {
                    mLength = value.TotalBytesToReceive.Value;
                }
                Report(kDownloadShare * Fraction(value.BytesReceived), value.BytesReceived, false);
            });
        }

        public IProgress<ulong> StartCopy()
        {
            return new PhaseProgress<ulong>(bytesCopied =>
            {
                Report(kDownloadShare + (1.0f - kDownloadShare) * Fraction(bytesCopied), bytesCopied, false);
            });
        }

        public void ReportDone()
        {
            Report(1.0f, mLength, true);
        }

        private float Fraction(ulong bytes)
        {
            // Unknown length gives no progress rather than a division by zero.
            if (mLength == 0)
                return 0;

            return Math.Min(1.0f, (float)bytes / mLength);
        }

        private void Report(float progress, ulong bytesRead, bool complete)
        {
            if (mProgress == null)
                return;

            var length = mLength;
            UIThread.PostToUIThread(() =>
            {
                DownloadProgressValue.Report(mProgress, progress, bytesRead, length, complete);
            });
        }

        private sealed class PhaseProgress<T> : IProgress<T>
        {
            private readonly Action<T> mReport;

            public PhaseProgress(Action<T> report)
            {
                mReport = report;
            }

            public void Report(T value)
            {
                mReport(value);
            }
        }
    }
}
