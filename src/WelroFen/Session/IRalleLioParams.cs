/*
 * Client configuration: credentials, two master service URIs, an API client-ID header value,
 * redirect URI and state string. It also holds paired strings for with and without sign-in, and
 * the jump-token target client ID and base URI.
 */
using System;

namespace WelroFen.Session {
    public interface IRalleLioParams {
        string ClientID { get; }
        string ClientSecret { get; }
        System.Uri WelroFenMasterURI { get; }
        System.Uri CPDFMasterURI { get; }
        string ApiClientIdHeader { get; }
        Uri RedirectUri { get; }
        string IMSState { get; }
        string CpdfWithSignIn { get; }
        string CpdfNoSignIn { get; }
        string EpdfWithSignIn { get; }
        string EpdfNoSignIn { get; }
        string JumpToken_TargetClientId { get; }
        string JumpToken_TargetBaseUri { get; }
    }
}
