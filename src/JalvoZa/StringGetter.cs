using System.Text;
using Windows.ApplicationModel;

namespace JalvoZa
{
    /// <summary>
    /// 
    /// This is meant to easily allow doing string lookup in the .resw file, while also allowing
    /// this form of string lookup in both hot code and cold code.  There is no _.cs file for any
    /// .resx, and under normal circumstances the Resources.Designer.cs might generate an exception
    /// when running in design mode.
    /// 
    /// How to use:
    /// 
    ///   1. Add a new entry to the .resw at the end of this list with a string value.
    ///   NOTE: Make sure the name has no whitespace before or after it, and is all one word. The 
    ///   StringGetter in design mode will always simply return the string name you pass it.
    ///   
    ///   2. Use the C# expression StringGetter.Instance.Get("STRING_DOT_RESW_NAME_HERE") 
    ///   to retrieve the localized string.
    /// 
    /// If the looked-up string is blank, the string name itself is returned.
    /// 
    /// </summary>
    internal static class StringGetter
    {
        /// <summary>
        /// Cached for the process lifetime; the design-mode check runs once, on the first access
        /// only.
        /// </summary>
        private static IStringGetter sInstance;

        public static IStringGetter Instance
        {
            get
            {
                // Not synchronized: two threads racing on the first access may each build a
                // getter, but either one gives the same answers.
                if (sInstance == null)
                {
                    if (!DesignMode.DesignModeEnabled)
                    {
                        // This will be the most common case hit during every run excluding design mode.
                        sInstance = new RealStringGetter();
                    }
                    else
                    {
                        sInstance = new DesignModeStringGetter();
                    }
                }

                return sInstance;
            }
        }
    }

    internal class RealStringGetter : IStringGetter
    {
        public string Get(string stringName)
        {
            // Empty, null and whitespace-only lookups fall back to the key, so a caller never gets
            // a blank label back.
            string ret = App.LocalizedResource.GetString(stringName);

            // If its a blank string, then we'll use the string name as the return string so 
            // there is something there. This is a workaround for existing strings that are
            // not localized.
            if (string.IsNullOrWhiteSpace(ret))
            {
                // A key missing from the .resw therefore shows up in the interface as its own
                // name.
                ret = stringName;
            }

            return ret;
        }
    }

    internal class DesignModeStringGetter : IStringGetter
    {
        public string Get(string stringName)
        {
            // Do NOT change this. We want a zero overhead string getter in design mode, so we'll
            // simply return the key passed to us, similar to how the underlying Resources.Designer.cs
            // class would work if you used it in design mode.
            return stringName;    
        }
    }
}
