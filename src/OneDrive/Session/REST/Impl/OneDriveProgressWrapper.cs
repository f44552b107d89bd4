/*
 * Adapts HTTP transfer progress to DownloadProgressValue reports for the caller's progress sink.
 * Each update sums sent and received bytes against the combined expected totals. Updates that
 * advance less than three percent since the last forwarded one are dropped, and the rest are
 * posted to the UI thread. Done sends a final complete report.
 */
using Adobe.Utils;
using Adobe.Utils.Net;
using System;
using Windows.Web.Http;

namespace OneDrive.Session.REST.Impl
{
    class OneDriveProgressWrapper : IProgress<HttpProgress>
    {
        private IProgress<DownloadProgressValue> mProgress;
        private ulong mTotalBytes;
        private float? mPrevProgress;
        private const float kMinProgress = 0.03f;

        public OneDriveProgressWrapper(IProgress<DownloadProgressValue> progress)
        {
            mProgress = progress;
        }

        void IProgress<HttpProgress>.Report(HttpProgress value)
        {
            ulong bytesTransferred = value.BytesReceived + value.BytesSent;
            ulong totalToReceive = value.TotalBytesToReceive.HasValue ? value.TotalBytesToReceive.Value : (ulong)0;
            ulong totalToSend = value.TotalBytesToSend.HasValue ? value.TotalBytesToSend.Value : (ulong)0;
            mTotalBytes = totalToReceive + totalToSend;
            // For example, 300 of 1000 bytes gives 0.3; when neither total is known the fraction
            // stays 0.
            float progress = mTotalBytes != 0 ? (float)bytesTransferred / mTotalBytes : 0;
            ReportProgress(progress, bytesTransferred, mTotalBytes, false);
        }

        public void Done()
        {
            ReportProgress(1.0f, mTotalBytes, mTotalBytes, true);
        }

        private void ReportProgress(float progress, ulong bytesRead, ulong length, bool complete)
        {
            // For example, after 0.30 is forwarded, 0.32 is dropped but 0.34 passes; a complete
            // report always passes.
            if (!complete && mPrevProgress.HasValue && (progress - mPrevProgress.Value) < kMinProgress)
            {
                return;
            }
            mPrevProgress = progress;
            UIThread.PostToUIThread(() => {
                DownloadProgressValue.Report(mProgress, progress, bytesRead, length, complete);
            });
        }
    }
}
