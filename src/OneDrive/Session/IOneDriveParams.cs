/*
 * App registration values: client ID, client secret and redirect URI.
 */
using System;

namespace OneDrive.Session {
    public interface IOneDriveParams {
        string ClientID { get;}
        string ClientSecret { get;  }
        Uri RedirectUri { get; }
    }
}
