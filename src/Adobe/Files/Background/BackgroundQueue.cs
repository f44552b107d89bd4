/*
 * Runs asynchronous actions in arrival order with at most a set number running at once, two unless
 * the constructor is given another count. Waiting and executing actions live in two lists;
 * QueueAction, TryLaunch and CancelAll require the UI thread. Each finished or cancelled action
 * frees a slot, and the next waiting action is then launched.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Utils;

namespace Adobe.Files.Background
{
	public class BackgroundQueue
	{
		private readonly int mMaxConcurrentTasks;

		private readonly List<BackgroundAction> mWaitingItems = new List<BackgroundAction>();
		private readonly List<BackgroundAction> mExecutingItems = new List<BackgroundAction>();

		private const int kMaxRunningTasks = 2;

		private static BackgroundQueue sInstance;

		public static BackgroundQueue Instance
		{
			get
			{
				if (sInstance == null)
				{
					sInstance = new BackgroundQueue();
				}
				return sInstance;
			}
		}

		public BackgroundQueue(int maxConcurrentTasks = kMaxRunningTasks)
		{
			mMaxConcurrentTasks = maxConcurrentTasks;
		}

		public void QueueAction(Func<CancellationToken, Task> operation, string id)
		{
			UIThread.RequireUIThread();

			var action = new BackgroundAction(operation, id);
			AddWaiting(action);
			TryLaunch();
		}

		private void TryLaunch()
		{
			UIThread.RequireUIThread();
			while (mWaitingItems.Count > 0)
			{
				// Example: with a limit of two and three actions queued, the first two move to
				// executing and the third waits until one of them finishes.
				if (mExecutingItems.Count >= mMaxConcurrentTasks)
				{
					break;
				}
				var action = mWaitingItems[0];
				mWaitingItems.RemoveAt(0);
				mExecutingItems.Add(action);
				// Not awaited, so the loop can fill every free slot; LaunchOne launches the next
				// action itself when this one ends.
				LaunchOne(action);
			}
		}

		public void Cancel(string id)
		{
			BackgroundAction action = RemoveAction(mWaitingItems, id);
			if (action == null)
			{
				action = RemoveAction(mExecutingItems, id);
			}

			if (action == null)
			{
				return;
			}
			action.Cancel();
			TryLaunch();
		}

		private static BackgroundAction RemoveAction(List<BackgroundAction> items, string id)
		{
			var existing = items.Find(a => a.ID == id);
			if (existing != null)
			{
				items.Remove(existing);
			}
			return existing;
		}

		public void CancelAll()
		{
			UIThread.RequireUIThread();

			// Both lists are emptied before any action is cancelled, so the finally in each
			// LaunchOne finds nothing to remove and no waiting action is left to launch.
			var actions = new BackgroundAction[mExecutingItems.Count + mWaitingItems.Count];
			mExecutingItems.CopyTo(actions);
			mWaitingItems.CopyTo(actions, mExecutingItems.Count);
			mExecutingItems.Clear();
			mWaitingItems.Clear();

			foreach (var action in actions)
			{
				action.Cancel();
			}
		}

		private async Task LaunchOne(BackgroundAction action)
		{
			try
			{
				UIThread.RequireUIThread();
				// Yielding returns control to QueueAction's caller before the action body runs.
				await Task.Yield();
				await action.Start();
			}
			catch (System.Exception)
			{
			}
			finally
			{
				RemoveExecuting(action);
			}
			TryLaunch();
		}

		private void AddWaiting(BackgroundAction action)
		{
			mWaitingItems.Add(action);
		}

		private void RemoveExecuting(BackgroundAction action)
		{
			mExecutingItems.Remove(action);
		}
	}
}
