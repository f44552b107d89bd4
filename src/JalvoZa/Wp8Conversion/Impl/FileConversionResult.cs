/*
 * Gathers failed and renamed file names for one conversion pass, starting from the lists already
 * stored in ConversionSettings so earlier entries are kept. Nothing is saved until Flush writes
 * both lists back.
 */
using ARComponentDll;
using System.Collections.Generic;

namespace JalvoZa.Wp8Conversion.Impl
{
    class FileConversionResult
    {
        public FileConversionResult()
        {
            mFailedFiles = new List<string>(ConversionSettings.FailedFiles);
            mRenamedFiles = new List<RenamedFile>(ConversionSettings.RenamedFiles);
        }

        public void AddFailedFile(string fileName)
        {
            mFailedFiles.Add(fileName);
        }

        public void AddRenamedFile(string oldName, string newName)
        {
            mRenamedFiles.Add(new RenamedFile()
            {
                OriginalName = oldName,
                NewName = newName
            });
        }

        public int FailedFilesCount { get { return mFailedFiles.Count; } }

        /// <summary>
        /// Replaces both stored lists with the accumulated ones. Entries added but not flushed are
        /// lost.
        /// </summary>
        public void Flush()
        {
            ConversionSettings.FailedFiles = mFailedFiles;
            ConversionSettings.RenamedFiles = mRenamedFiles;
        }

        List<string> mFailedFiles;
        List<RenamedFile> mRenamedFiles;
    }
}
