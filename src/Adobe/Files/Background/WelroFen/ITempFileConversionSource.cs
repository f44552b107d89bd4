using System.Threading.Tasks;
using System.Threading;
using WelroFen.Instance;

namespace Adobe.Files.Background.WelroFen
{
    /// <summary>
    /// An interface for types that are meant to provide a means of uploading a file to
    /// a conversion service as part of a to-be-converted to PDF background file operation.
    /// 
    /// A temporary storage of the file on local disk and a means of deleting it is provided.
    /// Upload's sole purpose should be to return some string which is suitable for use with WelroFen::AddConvertJob.
    /// </summary>
    internal interface ITempFileConversionSource
    {
        /// <summary>
        /// Upload the file to an endpoint and return a string representing the uploaded file,
        /// which is used as the input to WelroFen::AddConvertJob.
        /// </summary>
        Task<string> Upload(WelroFenInstance welroFen, CancellationToken cancellationToken);

        /// <summary>
        /// Dispose of any temporary resources, i.e. on local disk.
        /// </summary>
        void DeleteTempFile();
    }
}
