/*
 * Wraps one cancellable asynchronous job under a string ID. Start runs the job at most once, with
 * a fresh cancellation token. Cancel stops a running job, or keeps a job that has not started from
 * ever running.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Adobe.Files.Background
{
	public class BackgroundAction
	{
		private readonly string mID;
		private Func<CancellationToken, Task> mAction;
		private CancellationTokenSource mTokenSource;

		public BackgroundAction(Func<CancellationToken, Task> action, string id)
		{
			mAction = action;
			mID = id;
		}

		public string ID
		{
			get { return mID; }
		}

		public async Task Start()
		{
			var action = mAction;
			if (action != null)
			{
				mAction = null;
				mTokenSource = new CancellationTokenSource();
				try
				{
					await action(mTokenSource.Token);
				}
				finally
				{
					// Cancel may already have disposed and cleared the token source, so the null
					// check keeps it from being disposed twice.
					if (mTokenSource != null)
					{
						mTokenSource.Dispose();
						mTokenSource = null;
					}
				}
			}
		}

		public void Cancel()
		{
			var tokenSource = mTokenSource;
			mAction = null;
			mTokenSource = null;

			if (tokenSource != null)
			{
				tokenSource.Cancel();
				tokenSource.Dispose();
			}
		}
	}
}
