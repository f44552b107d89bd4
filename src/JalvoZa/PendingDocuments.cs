/*
 * Holds at most one pending file under a random token. Add discards any earlier entry, so older
 * tokens stop resolving. Remove returns the file once and forgets it, and unknown tokens give
 * null.
 */
using System;
using System.Collections.Generic;
using Files;

namespace JalvoZa
{
    public class PendingDocuments
    {
        public PendingDocuments()
        {
            mFiles = new Dictionary<string, IFile>();
        }

        public string Add(IFile iFile)
        {
            mFiles.Clear();
            // The "N" format gives 32 hex digits with no hyphens.
            var token = Guid.NewGuid().ToString("N");
            mFiles.Add(token, iFile);

            return token;
        }

        public IFile Remove(string token)
        {
            if (mFiles.ContainsKey(token))
            {
                var iFile = mFiles[token];
                mFiles.Remove(token);
                return iFile;
            }

            return null;
        }

        private Dictionary<string, IFile> mFiles;
    }
}
