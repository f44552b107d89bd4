using System;

namespace Adobe.Utils
{
    public static class ExceptionUtils
    {
        /// <summary>
        /// Returns the first T found in the exception, its chain of inner exceptions and the
        /// inner exceptions of any AggregateException in it, or null.
        /// </summary>
        public static T Find<T>(this Exception ex) where T : Exception
        {
            if (ex == null)
            {
                return null;
            }
            var found = ex as T;
            if (found != null)
            {
                return found;
            }
            var aggregate = ex as AggregateException;
            if (aggregate != null)
            {
                foreach (var inner in aggregate.InnerExceptions)
                {
                    found = Find<T>(inner);
                    if (found != null)
                    {
                        return found;
                    }
                }
                return null;
            }
            return Find<T>(ex.InnerException);
        }

        public static bool IsType<T>(this Exception ex) where T : Exception
        {
            return Find<T>(ex) != null;
        }

        /// <summary>
        /// The text to show the user: the message of a LocalizedException in the exception,
        /// else the fallback, else the generic error text.
        /// </summary>
        public static string GetDisplayMessage(this Exception ex, string fallback = null)
        {
            var localized = Find<LocalizedException>(ex);
            if (localized != null)
            {
                return localized.Message;
            }
            return fallback ?? JalvoZa.LocalizedStrings.IDS_ERR_GENERIC_ERROR;
        }
    }
}
