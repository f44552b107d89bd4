using System;

namespace JalvoZa.Recent.Impl
{
    /// <summary>
    /// Marks a parameter, value or member that may be null, as a note to the reader; it has no
    /// effect at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method)]
    internal sealed class CanBeNullAttribute : Attribute
    {
    }
}
