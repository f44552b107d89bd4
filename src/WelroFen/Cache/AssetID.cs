/*
 * Wraps a non-blank string as an asset key with value semantics. Equality, hashing and both
 * operators compare the wrapped strings ordinally, so two separately built instances with the same
 * text act as one key in dictionaries and sets. Ordering uses the string's own CompareTo.
 */
using System;

namespace WelroFen.Cache
{
    /// <summary>
    /// Identifier of an asset within a Cache, wrapping a non-empty string value.
    /// </summary>
    public sealed class AssetID : IComparable
    {
        #region Instance fields

        public readonly string Value;
        #endregion

        #region Constructors

        /// <summary>
        /// Rejects null, empty and whitespace-only text, so "  " throws. Being internal, only this
        /// assembly can create ids.
        /// </summary>
        internal AssetID(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                throw new ArgumentNullException("AssetID");

            this.Value = value;
        }

        #endregion

        #region Override base

        /// <summary>
        /// Ordinal, case-sensitive match, so "a" and "A" are different ids. GetHashCode hashes the
        /// same string, so equal ids hash alike.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (((obj is AssetID) && ((AssetID)obj).Value == Value) ? true : false);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        #endregion

        #region Operators

        /// <summary>
        /// Casting to object avoids calling this operator recursively. Two nulls are equal; one
        /// null against a value is not.
        /// </summary>
        public static bool operator ==(AssetID v1, AssetID v2)
        {
            if ((object)v1 == null)
                return (((object)v2 == null) ? true : false);
            else if ((object)v2 == null)
                return false;
            else return (v1.Value == v2.Value);
        }

        public static bool operator !=(AssetID v1, AssetID v2)
        {
            return !(v1 == v2);
        }

        #endregion

        #region IComparable implementation

        /// <summary>
        /// Throws for null or any non-AssetID argument. Otherwise it uses the culture-sensitive
        /// string ordering of the values.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            AssetID v = obj as AssetID;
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
