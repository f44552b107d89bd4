using Files;
using System.Threading;
using System.Threading.Tasks;

namespace JalvoZa
{
    /// <summary>
    /// Represents a save as destination, like Devices or Documents.
    /// </summary>
    internal interface ISaveAsDestination
    {
        /// <summary>
        /// The preferences value of the destination.
        /// </summary>
        Preferences.SaveAsPlace PrefsValue
        {
            // The preference value under which this destination is stored when it is chosen.
            get;
        }

        /// <summary>
        /// Whether or not the destination is available.
        /// </summary>
        Task<bool> IsAvailableAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Whether or not a particular file with a particular file extension is supported for
        /// using this destination.
        /// </summary>
        bool SupportsFileType(string fileExtension);

        /// <summary>
        /// Returns the user files container of this destination.
        /// </summary>
        Task<IUserFilesContainer> GetUserFilesContainerAsync(CancellationToken cancellationToken);
    }
}
