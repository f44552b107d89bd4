/*
 * Helpers over the list: take the first match of a predicate, or remove or queue many records
 * inside one suspension, so their notifications go out as a single batch.
 */
using System;
using System.Collections.Generic;

namespace Adobe.Files.Background
{
	internal static class BackgroundFileOpListExtensions
	{
		public static BackgroundFileOpRecord FindOne(this BackgroundFileOpList list,
			Func<BackgroundFileOpRecord, bool> predicate)
		{
			foreach (var record in list.Find(predicate))
			{
				return record;
			}
			return null;
		}

		public static void RemoveRecords(this BackgroundFileOpList list, Func<BackgroundFileOpRecord, bool> predicate)
		{
			// Matches are copied first because Find lazily filters the same dictionary that
			// RemoveRecord changes.
			var records = new List<BackgroundFileOpRecord>(list.Find(predicate));
			list.SuspendNotifications();
			try
			{
				foreach (var record in records)
				{
					list.RemoveRecord(record);
				}
			}
			finally
			{
				list.ResumeNotifications();
			}
		}

		public static void Queue(this BackgroundFileOpList list, IEnumerable<IBackgroundFileOp> items)
		{
			list.SuspendNotifications();
			try
			{
				foreach (var item in items)
				{
					list.Queue(item);
				}
			}
			finally
			{
				list.ResumeNotifications();
			}
		}
	}
}
