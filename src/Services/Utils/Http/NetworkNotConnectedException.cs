/*
 * An IOException subtype for a missing network connection; each constructor only forwards its
 * message and inner exception to the base.
 */
using System;
using System.IO;

namespace Services.Utils.Http
{
    public class NetworkNotConnectedException : IOException
    {
        public NetworkNotConnectedException()
        {

        }

        public NetworkNotConnectedException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// innerException must not be null, because its Message is read.
        /// </summary>
        public NetworkNotConnectedException(Exception innerException)
            : base(innerException.Message, innerException)
        { }

        public NetworkNotConnectedException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
