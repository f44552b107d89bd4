/*
 * Uploads a file into the signed-in user's root folder and returns the WelroFen file with the
 * rename outcome. The content is fetched first, then passed to the root folder's NewFile with the
 * collision options.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WelroFen.Reader;
using Files;
using WelroFen.Files;
using Tuple = System.Tuple<WelroFen.Files.WelroFenFile, Files.RenameReason>;

namespace WelroFen.Instance
{
    public static class WelroFenInstanceExt
    {
        internal static async Task<Tuple> UploadFile(this WelroFenInstance welroFen, IFile file, CollisionOptions collisionOptions, CancellationToken cancellationToken)
        {
            
            // Files whose source ID marks them as already in this file system are refused, not
            // copied again.
            if (file.FileSourceID == "WelroFenFileSystem")
            {
                throw new InvalidOperationException("Already uploaded");
            }

            var rootFolder = await welroFen.UserFilesContainer.GetRootFolderAsync(cancellationToken);
            
            var fileName = file.FileName;                        
            var storageFile = await file.GetFileAsync(cancellationToken, null);
            var result = await rootFolder.NewFile(fileName, storageFile, collisionOptions, cancellationToken);
            // The cast throws if the root folder returns anything other than a WelroFenFile.
            return new Tuple((WelroFenFile) result.Item1, result.Item2);
        }
    }
}
