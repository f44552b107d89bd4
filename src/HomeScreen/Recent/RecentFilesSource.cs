/*
 * Provides a single IFileSource whose root folder is one RecentFolderModel over the app's
 * recent-files list. Every NewRootFolderAsync call returns that same folder, and Activate and
 * Deactivate do nothing.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using JalvoZa;
using JalvoZa.Recent;
using HomeScreen.ViewModel;

namespace HomeScreen.Recent
{
	internal sealed class RecentFilesSource : IFileSource
	{
		public static RecentFilesSource Instance
		{
			get { return sInstance; }
		}

		private RecentFilesSource()
		{
			var recentFiles = App.Instance.RecentFiles;
			mRecentFilesFolder = new RecentFolderModel(recentFiles);
		}

		Task<IFolderViewModel> IFileSource.NewRootFolderAsync(CancellationToken cancellationToken)
		{
			return Task.FromResult<IFolderViewModel>(mRecentFilesFolder);
		}

		void IFileSource.Activate()
		{
		}

		void IFileSource.Deactivate()
		{
		}

		private readonly RecentFolderModel mRecentFilesFolder;

		/// <summary>
		/// The private constructor reads App.Instance.RecentFiles, so App.Instance must already be
		/// set when this type is first used.
		/// </summary>
		private static readonly RecentFilesSource sInstance = new RecentFilesSource();
	}
}
