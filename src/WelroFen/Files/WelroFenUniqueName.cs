using System;
using System.Collections.Generic;
using System.IO;

namespace WelroFen.Files
{
    /// <summary>
    /// Picks a file name that none of the names already in a folder uses. Names are compared
    /// without regard to case, so "A.pdf" and "a.pdf" count as the same name.
    /// </summary>
    internal sealed class WelroFenUniqueName
    {
        private readonly HashSet<string> mNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public void AddExistingFileName(string fileName)
        {
            mNames.Add(fileName);
        }

        /// <summary>
        /// Returns fileName when it is free, otherwise the first free name with a number before the
        /// extension: "report.pdf" becomes "report (1).pdf", then "report (2).pdf".
        /// </summary>
        public string GetUniqueName(string fileName)
        {
            if (!mNames.Contains(fileName))
                return fileName;

            string baseName = Path.GetFileNameWithoutExtension(fileName);
            string extension = Path.GetExtension(fileName);
            for (int i = 1; ; i++)
            {
                string candidate = string.Format("{0} ({1}){2}", baseName, i, extension);
                if (!mNames.Contains(candidate))
                    return candidate;
            }
        }
    }
}
