using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Adobe.Utils.Async
{
    /// <summary>
    /// A CancellationTokenSource can have other CancellationTokens as children but cannot be a child
    /// to multiple tokens.
    /// 
    /// This class provides a CancellationTokenSource that is a child of multiple CancellationTokens.  That
    /// is, it gets cancelled when any one of the given cancellation tokens is cancelled.
    /// </summary>
    public sealed class MultiCancellationTokenSource : IDisposable
    {
        CancellationTokenSource mTokenSource = new CancellationTokenSource();
        CancellationToken mToken;
        List<CancellationTokenRegistration> mRegistrations = new List<CancellationTokenRegistration>();

        ~MultiCancellationTokenSource()
        {
            // This is a finalyzer to match the disposable pattern. 
            // We never expect this method to actually be called.
        }

        /// <summary>
        /// An empty list gives a source that is cancelled only by calling Cancel.
        /// </summary>
        public MultiCancellationTokenSource(params CancellationToken[] tokens)
            : this(tokens.Cast<CancellationToken>())
        {
        }

        /// <summary>
        /// Constructs a token source that gets cancelled when any one of the given tokens get cancelled.
        /// </summary>
        /// <param name="tokens">Tokens that can cancel this soure.</param>
        public MultiCancellationTokenSource(IEnumerable<CancellationToken> tokens)
        {
            // On the the given tokens is cancelled cancel the source.

            // Taken before any token can shut the source down, so Token stays readable.
            mToken = mTokenSource.Token;
            foreach (var ct in tokens)
            {
                // If ct is already cancelled, Register runs Cancel synchronously here, so ShutDown
                // has already nulled mRegistrations before this returns.
                var registration = ct.Register(this.Cancel);
                if (mRegistrations == null)
                {
                    // Already cancelled by a token that was cancelled before registering.
                    registration.Dispose();
                    // The source is already cancelled, so the remaining tokens are not registered.
                    break;
                }
                mRegistrations.Add(registration);
            }
        }

        /// <summary>
        /// The wrapped CancelationToken.
        /// </summary>
        public CancellationToken Token
        {
            // Still readable after Cancel or Dispose: it is then cancelled, or never will be.
            get { return mToken; }
        }

        /// <summary>
        /// Cancels the given token source and then disposes this object.
        /// </summary>
        public void Cancel()
        {
            // Cancel the source.

            ShutDown(true);
        }

        /// <summary>
        /// Disposes this source and discards the wrapped token (but does not cancel it).
        /// </summary>
        public void Dispose()
        {
            // Discard the source.

            ShutDown(false);
        }

        void ShutDown(bool cancel)
        {
            // Grab local references then null out globals to be atomic w.r.t callbacks and other threads.

            var registrations = mRegistrations;
            var source = mTokenSource;

            // Nulling the fields makes every later Cancel or Dispose call a no-op.
            mRegistrations = null;
            mTokenSource = null;

            // Cleanup on locals.

            if (registrations != null)
            {
                // Remove callbacks.

                foreach (var ctr in registrations)
                {
                    // Stops later cancellation of the given tokens from calling back into this
                    // object.
                    ctr.Dispose();
                }

                // Allow token to discarded.

                registrations.Clear();
            }

            if (source != null)
            {
                // Notify all children.

                if (cancel)
                {
                    // Callbacks registered on Token run here, before the source is disposed.
                    source.Cancel();
                }

                // Disable this source.

                source.Dispose();
            }
        }
    }
}
