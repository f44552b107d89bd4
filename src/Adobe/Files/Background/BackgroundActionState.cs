/*
 * Concrete state objects for a background file operation, each deciding what deleting its backing
 * item means. A waiting or executing state cancels its entry in the queue by GUID. A completed
 * state deletes the produced file. An error state keeps the exception and marks itself hard or
 * soft.
 */
using Adobe.Utils;
using System.Threading.Tasks;

namespace Adobe.Files.Background
{
	internal class BackgroundActionState: BackgroundFileOpStateData
	{
		private readonly BackgroundQueue mBackgroundQueue;
		private readonly string mGuid;

		private BackgroundActionState(BackgroundQueue backgroundQueue, string guid, BackgroundFileOpState state) : base(state)
		{
			mBackgroundQueue = backgroundQueue;
			mGuid = guid;
		}

		public BackgroundActionState(BackgroundQueue backgroundQueue, string guid):
			this(backgroundQueue, guid, BackgroundFileOpState.kWaiting)
		{
		}

		/// <summary>
		/// Keeps the same queue and GUID, so a delete issued during execution still cancels the
		/// right queue entry.
		/// </summary>
		public BackgroundActionState NewExecutingState()
		{
			return new BackgroundActionState(mBackgroundQueue, mGuid, BackgroundFileOpState.kExecuting);
		}

		public override Task DeleteItem()
		{
			mBackgroundQueue.Cancel(mGuid);
			return Task.FromResult(true);
		}
	}

	internal class CompletedState : BackgroundFileOpStateData
	{
		private global::Files.IFile mFile;

		public CompletedState(global::Files.IFile file) : base(BackgroundFileOpState.kComplete)
		{
			mFile = file;
		}

		public override Task DeleteItem()
		{
			return mFile.DeleteAsync();
		}
	}

	internal class ErrorState : BackgroundFileOpStateData
	{
		private readonly System.Exception mException;

		public ErrorState(bool hardError, System.Exception exception)
			: base(hardError ? BackgroundFileOpState.kHardError : BackgroundFileOpState.kSoftError)
		{
			mException = exception;
		}

		public System.Exception Exception
		{
			get { return mException; }
		}
	}
}
