/*
 * Builds a map from source ID to IUserFilesSource, or resolves one source from a fixed ID string.
 * The internal and external local sources are singletons added directly. The SD card, WelroFen and
 * OneDrive sources are fetched asynchronously through private getters that both public methods
 * share, and each of them may yield null.
 */
namespace Files
{
    using Internal;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    internal static class FileSources
    {
        public static async Task<IDictionary<string, IUserFilesSource>> GetFileSources(CancellationToken cancellationToken)
        {
            var fileSources = new Dictionary<string, IUserFilesSource>();

            AddOne(fileSources, InternalStorage.Instance);
            AddOne(fileSources, External.ExternalLocalFileSource.Instance);

            // All three lookups are started here before any is awaited, so they can overlap, and
            // each adds its own result once its task completes.
            var tasks = new[]
                {
                    AddOneAsync(fileSources, GetSDCardSource(cancellationToken)),
                    AddOneAsync(fileSources, GetWelroFenSource(cancellationToken)),
                    AddOneAsync(fileSources, GetOneDriveSource(cancellationToken)),
                };

            await Task.WhenAll(tasks);

            return fileSources;
        }

        private static void AddOne(Dictionary<string, IUserFilesSource> fileSources, IUserFilesSource fileSource)
        {
            // Dictionary.Add throws ArgumentException if two sources report the same ID.
            fileSources.Add(fileSource.ID, fileSource);
        }

        private static async Task AddOneAsync(Dictionary<string, IUserFilesSource> fileSources, Task<IUserFilesSource> fileSourceTask)
        {
            var fileSource = await fileSourceTask;
            // A null result means the source is unavailable, so it is left out of the map instead
            // of failing on its ID.
            if (fileSource != null)
            {
                AddOne(fileSources, fileSource);
            }
        }

        public static async Task<IUserFilesSource> GetUserFilesSource(string fileSourceID, CancellationToken cancellationToken)
        {
            switch (fileSourceID)
            {
                case "InternalStorage":
                    return InternalStorage.Instance;
                case "ExternalLocalFileSource":
                    return External.ExternalLocalFileSource.Instance;
                case "SDCardStorage":
                    return await GetSDCardSource(cancellationToken);
                case "WelroFenFileSystem":
                    return await GetWelroFenSource(cancellationToken);
                case "OneDriveFilesSource":
                    return await GetOneDriveSource(cancellationToken);
                default:
                    break;
            }
            // Reached only for an ID not matched above, including null.
            throw new System.InvalidOperationException();
        }

        private async static Task<IUserFilesSource> GetSDCardSource(CancellationToken cancellationToken)
        {
            return await SDCard.SDCardStorage.GetUserFilesSource(cancellationToken);
        }

        private async static Task<IUserFilesSource> GetWelroFenSource(CancellationToken cancellationToken)
        {
            var welroFenInstance = await WelroFen.Reader.ReaderWelroFenInstance.GetInstanceAsync(cancellationToken);
            // A signed-out account gives null, so GetFileSources leaves WelroFen out and
            // GetUserFilesSource returns null for its ID.
            return welroFenInstance.SignedIn ? welroFenInstance.UserFilesContainer : null;
        }

        private async static Task<IUserFilesSource> GetOneDriveSource(CancellationToken cancellationToken)
        {
            var oneDriveInstance = await OneDrive.Reader.REST.ReaderOneDriveInstance.GetInstanceAsync(cancellationToken);
            // The OneDrive files source is requested only when signed in; otherwise null is
            // returned without that call.
            return oneDriveInstance.SignedIn ? await oneDriveInstance.GetUserFilesSource(cancellationToken) : null;
        }
    }
}
