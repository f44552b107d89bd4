using System.Linq;

namespace JalvoZa
{
    /// <summary>
    /// An interface for getting a string by its name from some source (e.g. resources).
    /// </summary>
    internal interface IStringGetter
    {
        /// <summary>
        /// Looks up a string by its name, for example a resource key such as
        /// IDS_COPY_COMMAND_LABEL.
        /// </summary>
        string Get(string stringName);
    }
}
