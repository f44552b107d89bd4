/*
 * Wraps a non-blank string as a cache key with value semantics, like the asset identifier.
 * Data-contract attributes let the private value be serialized. Equality, hashing and the
 * operators compare the strings ordinally, and ordering uses the string's own CompareTo.
 */
using System;
using System.Runtime.Serialization;

namespace WelroFen.Cache
{
    /// <summary>
    /// Identifier of a Cache, wrapping a non-empty string value.
    /// </summary>
    [DataContract]
    public sealed class CacheID : IComparable
    {
        #region Instance fields

        /// <summary>
        /// Private but marked as a data member, so the data-contract serializer still writes and
        /// reads it.
        /// </summary>
        [DataMember]
        readonly private string Value;
        #endregion

        #region Constructors

        /// <summary>
        /// Throws ArgumentNullException for empty or whitespace text such as "", not only for null.
        /// </summary>
        internal CacheID(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                throw new ArgumentNullException("CacheID");

            this.Value = value;
        }

        #endregion

        #region Override base

        public override bool Equals(object obj)
        {
            return (((obj is CacheID) && ((CacheID)obj).Value == Value) ? true : false);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        #endregion

        #region Operators

        /// <summary>
        /// The object casts keep the null checks from re-entering this operator. Null equals only
        /// null.
        /// </summary>
        public static bool operator ==(CacheID v1, CacheID v2)
        {
            if ((object)v1 == null)
                return (((object)v2 == null) ? true : false);
            else if ((object)v2 == null)
                return false;
            else return (v1.Value == v2.Value);
        }

        public static bool operator !=(CacheID v1, CacheID v2)
        {
            return !(v1 == v2);
        }

        #endregion

        #region IComparable implementation

        /// <summary>
        /// A null or a non-CacheID argument throws ArgumentException. Otherwise it returns the
        /// culture-sensitive string comparison of the two values.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            CacheID v = obj as CacheID;
            if (v == null)
            {
                throw new ArgumentException();
            }

            return this.Value.CompareTo(v.Value);
        }

        #endregion

        #region Public methods

        public override string ToString() { return Value; }

        #endregion
    }
}
