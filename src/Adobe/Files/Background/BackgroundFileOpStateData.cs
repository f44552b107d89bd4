/*
 * Base state record: a fixed state value and a DeleteItem that, by default, completes without
 * deleting anything.
 */
using System.Threading.Tasks;

namespace Adobe.Files.Background
{
	internal class BackgroundFileOpStateData
	{
		public BackgroundFileOpStateData(BackgroundFileOpState type)
		{
			State = type;
		}

		public BackgroundFileOpState State { get; private set; }

		public virtual Task DeleteItem()
		{
			return Task.FromResult(true);
		}
	}
}
