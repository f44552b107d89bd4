/*
 * Keeps background file operations keyed by GUID, runs each through its own queue that allows two
 * at a time, and reports additions, removals and state changes to listeners. Added and Removed
 * notifications collect in a pending list. They are posted to the UI thread in one batch once no
 * suspension is active, so callers that wrap many changes in SuspendNotifications and
 * ResumeNotifications produce a single post. State changes from a record are forwarded as they
 * arrive, for as long as the list is subscribed to that record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Adobe.Utils;

namespace Adobe.Files.Background
{
	internal class BackgroundFileOpList : IEnumerable<BackgroundFileOpRecord>
	{
		public event Action<BackgroundFileOpList, BackgroundFileOpRecord> Added;
		public event Action<BackgroundFileOpList, BackgroundFileOpRecord> Removed;
		public event Action<BackgroundFileOpList, BackgroundFileOpRecord, BackgroundFileOpState> StateChanged;

		private const int kMaxSimultaneousConversions = 2;
		private readonly BackgroundQueue mBackgroundQueue;
		private int mSuspendCount;
		private readonly Dictionary<string, BackgroundFileOpRecord> mValues = new Dictionary<string, BackgroundFileOpRecord>();
		private List<Action> mPending = new List<Action>();

		public BackgroundFileOpList()
		{
			mBackgroundQueue = new BackgroundQueue(kMaxSimultaneousConversions);
		}

		public BackgroundFileOpRecord Queue(IBackgroundFileOp conversionOp)
		{
			var record = new BackgroundFileOpRecord(mBackgroundQueue, conversionOp);
			mValues[record.Guid] = record;
			mPending.Add(() =>
			{
				if (Added != null)
				{
					Added(this, record);
				}
			});
			Notify();
			record.StateChanged += RecordOnStateChanged;
			// Start is posted to the UI thread because the queue requires that thread when an
			// action is queued.
			UIThread.PostToUIThread(() =>
			{
				record.Start();
			});

			return record;
		}

		public void RemoveRecord(BackgroundFileOpRecord record)
		{
			// Unsubscribing first means the cancelled state set below is not forwarded to this
			// list's StateChanged listeners.
			record.StateChanged -= RecordOnStateChanged;
			var key = record.Guid;
			if (!mValues.ContainsKey(key))
			{
				return;
			}

			mValues.Remove(key);
			mPending.Add(() =>
			{
				if (Removed != null)
				{
					Removed(this, record);
				}
			});
			Notify();
			// A waiting or running operation is cancelled first, so the queue frees its slot and
			// never runs an operation that has been disposed.
			record.Cancel();
			record.Dispose();
		}

		private void RecordOnStateChanged(BackgroundFileOpRecord record, BackgroundFileOpState state)
		{
			if (StateChanged != null)
			{
				StateChanged(this, record, state);
			}
		}

		public IEnumerable<BackgroundFileOpRecord> Find(Func<BackgroundFileOpRecord, bool> predicate)
		{
			return mValues.Values.Where(predicate);
		}

		public void Clear()
		{
			// Cancelling the whole queue drops every waiting and running action at once; the
			// records themselves keep their current state.
			mBackgroundQueue.CancelAll();
			foreach (var record in mValues.Values)
			{
				record.StateChanged -= RecordOnStateChanged;
				mPending.Add(() =>
				{
					if (Removed != null)
					{
						Removed(this, record);
					}
				});
			}

			// The values are copied before clearing, so the records can still be disposed after
			// the dictionary is emptied.
			var values = new BackgroundFileOpRecord[mValues.Count];
			mValues.Values.CopyTo(values, 0);
			mValues.Clear();
			foreach (var record in values)
			{
				record.Dispose();
			}
			Notify();
		}

		public void SuspendNotifications()
		{
			mSuspendCount++;
		}

		public void ResumeNotifications()
		{
			if (mSuspendCount == 0)
			{
				throw new InvalidOperationException();
			}
			mSuspendCount--;
			Notify();
		}

		private void Notify()
		{
			if (mSuspendCount == 0 && mPending.Count > 0)
			{
				// A snapshot lets notifications added while this batch waits for the UI thread
				// start a new batch instead of changing this one.
				var notifications = new Action[mPending.Count];
				mPending.CopyTo(notifications);
				mPending.Clear();
				UIThread.PostToUIThread(() =>
				{
					foreach (var notification in notifications)
					{
						notification();
					}
				});
			}
		}

		IEnumerator<BackgroundFileOpRecord> IEnumerable<BackgroundFileOpRecord>.GetEnumerator()
		{
			return mValues.Values.GetEnumerator();
		}

		public IEnumerator GetEnumerator()
		{
			return mValues.Values.GetEnumerator();
		}
	}
}
