/*
 * Tracks one background file operation from creation to result under a GUID of 32 hex digits.
 * Start or Retry hands DoOperation to the queue and enters the waiting state. When the queue runs
 * it, the record moves to executing and then to complete, cancelled, or a hard or soft error. Each
 * state change replaces the state object and posts StateChanged to the UI thread, and the current
 * state object decides what DeleteBackingItemAsync removes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Utils;
using Services.Utils.Http;

namespace Adobe.Files.Background
{
	internal class BackgroundFileOpRecord : IDisposable
	{
		public event Action<BackgroundFileOpRecord, BackgroundFileOpState> StateChanged;

		private BackgroundFileOpStateData mState = new BackgroundFileOpStateData(BackgroundFileOpState.kInitialized);
		private readonly BackgroundQueue mBackgroundQueue;
		private IBackgroundFileOp mBackgroundOperation;
		private readonly string mGuid;
		private string mResultName;
		private global::Files.IFolder mDestFolder;
		private global::Files.IFile mFile;

		internal BackgroundFileOpRecord(BackgroundQueue backgroundQueue, IBackgroundFileOp backgroundOperation)
		{
			if (backgroundQueue == null || backgroundOperation == null)
			{
				throw new ArgumentNullException();
			}

			mBackgroundQueue = backgroundQueue;
			mBackgroundOperation = backgroundOperation;

			mGuid = System.Guid.NewGuid().ToString("N");

			mResultName = backgroundOperation.ExpectedFileName;
			mDestFolder = backgroundOperation.DestFolder;
			mFile = backgroundOperation.File;
		}

		public string Guid
		{
			get { return mGuid; }
		}

		public IBackgroundFileOp BackgroundFileOp
		{
			get { return mBackgroundOperation; }
		}

		public string ResultName
		{
			get { return mResultName; }
		}

		public global::Files.IFolder DestFolder
		{
			get { return mDestFolder; }
		}

		public global::Files.IFile File
		{
			get { return mFile; }
		}


		private void SetFileInternal(global::Files.IFile file)
		{
			mFile = file;

			if (mFile == null)
			{
				throw new InvalidOperationException();
			}

			mResultName = mFile.FileName;
			// A null file throws here, so inside DoOperation a finished run that produced no file
			// becomes a hard error.
			StateData = new CompletedState(mFile);
		}

		public Exception Exception
		{
			get
			{
				var state = StateData as ErrorState;
				if (state != null)
				{
					return state.Exception;
				}
				return null;
			}
		}

		public BackgroundFileOpState State
		{
			get { return mState.State; }
		}

		private BackgroundFileOpStateData StateData
		{
			get
			{
				return mState;
			}
			set
			{
				if (value == null)
				{
					throw new InvalidOperationException();
				}
				// Setting the same object again raises no event; each new object raises one, even
				// when its state value is unchanged.
				if (value == mState)
				{
					return;
				}

				mState = value;
				// The state is captured now, so a handler sees this value even if the state
				// changes again before the post runs.
				var newState = value.State;
				UIThread.PostToUIThread(() =>
				{
					if (StateChanged != null)
					{
						StateChanged(this, newState);
					}
				});
			}
		}

		public void Start()
		{
			if (!CanStart)
			{
				throw new InvalidOperationException();
			}
			Queue();
		}

		public bool CanStart
		{
			get { return State == BackgroundFileOpState.kInitialized; }
		}

		public void Retry()
		{
			if (!CanRetry)
			{
				throw new InvalidOperationException();
			}
			Queue();
		}

		public bool CanRetry
		{
			get
			{
				// A completed operation can be run again, which reuses the same GUID.
				return State == BackgroundFileOpState.kSoftError ||
				    State == BackgroundFileOpState.kHardError ||
				    State == BackgroundFileOpState.kComplete;
			}
		}

		public void Cancel()
		{
			// Only the initialized, waiting and executing states become cancelled; a finished,
			// failed or deleted record keeps its state.
			mBackgroundQueue.Cancel(Guid);
			switch (State)
			{
				case BackgroundFileOpState.kInitialized:
				case BackgroundFileOpState.kWaiting:
				case BackgroundFileOpState.kExecuting:
					StateData = new BackgroundFileOpStateData(BackgroundFileOpState.kCancelled);
					break;
				default:
					break;
			}
		}

		public void SetFile(global::Files.IFile file)
		{
			SetFileInternal(file);
		}

		private void Queue()
		{
			// The queue yields before running the action, so the waiting state set next is already
			// in place when DoOperation checks it.
			mBackgroundQueue.QueueAction(DoOperation, mGuid);

			StateData = new BackgroundActionState(mBackgroundQueue, mGuid);
		}

		private async Task DoOperation(CancellationToken cancellationToken)
		{
			try
			{
				if (State != BackgroundFileOpState.kWaiting)
				{
					throw new InvalidOperationException("Invalid operation state");
				}

				var waitingState = (BackgroundActionState)StateData;
				StateData = waitingState.NewExecutingState();

				await mBackgroundOperation.ExecuteAsync(cancellationToken);
				SetFileInternal(mBackgroundOperation.File);
			}
			catch (OperationCanceledException)
			{
				StateData = new BackgroundFileOpStateData(BackgroundFileOpState.kCancelled);
			}
			catch (Exception ex)
			{
				// When ex.Find locates a NetworkNotConnectedException the failure is a soft error.
				// Any other exception, including the state check above, is a hard error.
				var notConnected = ex.Find<NetworkNotConnectedException>();
				if (notConnected == null)
				{
					StateData = new ErrorState(true, ex);
				}
				else
				{
					StateData = new ErrorState(false, ex);
				}
			}
		}

		public override string ToString()
		{
			return ResultName;
		}

		public async Task DeleteBackingItemAsync()
		{
			try
			{
				await StateData.DeleteItem();
			}
			catch (Exception)
			{
				// If this fails, ignore it
			}
			finally
			{
				// The record ends in the deleted state even when the delete failed.
				StateData = new BackgroundFileOpStateData(BackgroundFileOpState.kDeleted);
			}
		}

		public void Dispose()
		{
			if (mBackgroundOperation != null)
			{
				mBackgroundOperation.Dispose();
				mBackgroundOperation = null;
			}
		}
	}
}
