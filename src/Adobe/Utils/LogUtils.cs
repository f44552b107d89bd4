/*
 * Calls compile away unless CONSOLE_LOGGING is defined; the body is empty.
 */
using System.Diagnostics;

namespace Adobe.Utils
{
    public static class LogUtils
    {
        [Conditional("CONSOLE_LOGGING")]
        public static void WriteLine(string message, params object[] args) 
        {
        }
    }
}
