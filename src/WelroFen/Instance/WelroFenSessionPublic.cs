/*
 * Exposes a few session operations to code outside the assembly: asset metadata lookup, moving an
 * item between folders, creating a public parcel link and getting a jump-token URI. The
 * constructor is internal, so outside callers cannot build an instance themselves and must get one
 * from this assembly.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Windows.Networking.Connectivity;
using Windows.UI.Xaml.Controls;
using WelroFen.API;
using WelroFen.Files;
using WelroFen.Reader;
using WelroFen.Serialize;
using WelroFen.Session;
using JalvoZa;

using CPDF;

namespace WelroFen.Instance
{
    /// <summary>
    /// Public surface over the internal session; every member forwards to the wrapped
    /// WelroFenSession and adds no state of its own.
    /// </summary>
    public class WelroFenSessionPublic
    {
        private readonly WelroFenSession mWelroFenSession;

        /// <summary>
        /// The session is stored as given with no null check, so a null session fails on the first
        /// forwarded call.
        /// </summary>
        internal WelroFenSessionPublic(WelroFenSession welroFenSession)
        {
            mWelroFenSession = welroFenSession;
        }

        public Task<MetaDataSerialized> GetAssetMetaDataAsync(string assetId, CancellationToken token)
        {
            return mWelroFenSession.GetAssetMetaDataAsync(assetId, token);
        }
        
        public Task<RenameResponse> MoveItemAsync(string assetID, string newFolderID, bool autoRename, CancellationToken cancellationToken)
        {
            return mWelroFenSession.MoveItemAsync(assetID, newFolderID, autoRename, cancellationToken);
        }

        public async Task<Uri> NewPublicParcelRecordAsync(IEnumerable<ParcelFile> files, string subject,
            CancellationToken cancellationToken)
        {
            // Only the invitation's preview URL is kept, and the Uri constructor throws if that
            // string is null or not an absolute URI.
            var invitation = await mWelroFenSession.NewPublicParcelRecordAsync(files, subject, cancellationToken);
            return new Uri(invitation.PreviewURL);
        }

        public Task<Uri> GetJumpTokenURI(string targetClientId, Uri targetUri, CancellationToken cancellationToken)
        {
            return mWelroFenSession.GetJumpTokenURI(targetClientId, targetUri, cancellationToken);
        }
    }
}
