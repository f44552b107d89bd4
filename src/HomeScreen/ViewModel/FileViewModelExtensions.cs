using System.Threading.Tasks;
using System.Threading;
using Files;
using WelroFen.Files;

namespace HomeScreen.ViewModel
{
	public static class FileViewModelExtensions
	{
        /// <summary>
        /// Helper method to return the IFile. 
        /// </summary>
        /// <param name="fileViewModel"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public static Task<IFile> GetFileAsync(this FileViewModel fileViewModel, CancellationToken cancellationToken)
        {
            // Some view models have no way to load a file; callers then get a completed task
            // holding null instead of an exception.
            var proc = fileViewModel.GetFileProc;
            // check for null, sometime FileViewmodel may not have an associated IFile object.
            return proc == null ? Task.FromResult<IFile>(null) : proc.Invoke(cancellationToken);
        }

        public static FileBrowserStorageType GetStorageType(this FileViewModel fileViewModel)
        {
            // The storage type depends only on the file source ID.
            return FileBrowserStorageType.GetForFileSourceID(fileViewModel.FileSourceID);
        }
	}
}
