/*
 * Wraps a value with an optional duplicate-name policy. When no policy is set, on_dup_name is left
 * out of the output because EmitDefaultValue is false.
 */
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace WelroFen.API
{
    [DataContract]
    public sealed class MetaData<T>
    {
        public MetaData(T value, bool? autoRename = null)
        {
            Value = value;
            // A null autoRename leaves OnDupName null, so no policy is sent; true maps to
            // auto_rename and false to error.
            if (autoRename.HasValue)
                OnDupName = autoRename.Value ? "auto_rename" : "error";
        }

        [DataMember(Name = "value")]
        public T Value
        {
            get;
            set;
        }

        [DataMember(Name = "on_dup_name", EmitDefaultValue = false)]
        public string OnDupName
        {
            get;
            set;
        }
    }
}
