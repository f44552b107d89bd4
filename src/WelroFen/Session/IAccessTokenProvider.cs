/*
 * Sign-in contract built around an AccessTicket. It provides authorization and account-creation
 * URIs per locale, obtains a ticket from the redirect URI, retrieves the ticket on demand, and
 * invalidates it. It also exposes the current ticket and a signed-in flag.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using WelroFen.API;

namespace WelroFen.Session {
    public interface IAccessTokenProvider {
        Uri  GetAuthorizationURI(string locale);
        Uri GetCreateAccountURI(string locale);
        Task<AccessTicket> GetAccessTokenFromRedirectURI(Uri redirectUri, CancellationToken cancellationToken);
        Task<AccessTicket> GetAccessTicket(CancellationToken cancellationToken);
        Task InvalidateToken();

        AccessTicket AccessTicket { get; }
        bool IsSignedIn { get; }
    }
}
