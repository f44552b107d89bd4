/*
 * An IOException subtype that GetLiveTokens throws when expired tokens have no refresh token.
 */
using System;
using System.IO;

namespace Services.Utils.Http
{
    public class NotAuthorizedException : IOException
    {
        public NotAuthorizedException()
            : base()
        {
        }

        public NotAuthorizedException(Exception ex)
            : base(ex.Message, ex)
        {
        }

    }
}
