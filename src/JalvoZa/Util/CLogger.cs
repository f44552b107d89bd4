/*
 * Provides three logging entry points whose calls, argument evaluation included, are dropped
 * unless the calling code defines TETRAPHILIA_ENABLE_LOGGING; even then, their bodies do nothing.
 */
using System.Diagnostics;

namespace JalvoZa.Util
{
    public static class CLogger
    {
        [Conditional("TETRAPHILIA_ENABLE_LOGGING")]
        public static void LogFlow(string message, params object[] args)
        {
        }

        [Conditional("TETRAPHILIA_ENABLE_LOGGING")]
        public static void LogPerfTest(string message, params object[] args)
        {
        }

        [Conditional("TETRAPHILIA_ENABLE_LOGGING")]
        public static void LogProfile(string message, params object[] args)
        {
        }
    }
}
