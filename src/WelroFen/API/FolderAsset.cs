using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using WelroFen.Serialize;

namespace WelroFen.API
{
    public sealed class FolderAsset
    {
        /// <summary>
        /// The name of the Folder
        /// </summary>
        public readonly String Name;
        /// <summary>
        /// The ETag used for concurrent access control.
        /// </summary>
        public readonly String ETag;

        private readonly IList<AssetMetaData> mContents;

        /// <summary>
        /// The ETag comes from outside the serialized body and is stored unchanged with the
        /// listing.
        /// </summary>
        internal FolderAsset(MetaDataSerialized serialized, String eTag)
        {
            Name = serialized.Name;
            ETag = eTag;

            // A missing member list gives an empty folder with Count 0 instead of a null
            // reference.
            IList<MetaDataSerialized> all = serialized.Members!=null ? serialized.Members : new List<MetaDataSerialized>();

            mContents = new List<AssetMetaData>(all.Count);

            // Members whose object type is neither file nor folder are dropped, so Count can be
            // smaller than the member list.
            foreach (MetaDataSerialized m in all)
            {
                AssetMetaData item;

                // IsFolder throws if a member has a null object type, which stops the whole
                // listing from being built.
                if (m.IsFolder())
                    item = new FolderMetaData(m);
                else if (m.IsFile())
                    item = new FileMetaData(m);
                else
                    continue;
                
                mContents.Add(item);
            }
        }

        /// <summary>
        /// The number of items in the folder.
        /// </summary>
        public int Count { get { return mContents.Count;} }
        /// <summary>
        /// Returns an enumerator that iterates through the folder's content.
        /// </summary>
        /// <returns>an enumerator that iterates through the folder's content.</returns>
        public IEnumerator<AssetMetaData> GetEnumerator() { return mContents.GetEnumerator(); }
   }
}
