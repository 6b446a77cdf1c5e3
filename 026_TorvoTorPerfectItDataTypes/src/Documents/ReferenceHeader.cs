/*
 * Defines a HeaderType case with Tag 2 that has no fields. Because it carries no data, every
 * non-null ReferenceHeader equals every other, compares as 0 against it and hashes to 0, which
 * keeps Equals and GetHashCode consistent. Ordering against other HeaderType cases uses Tag. The
 * serialization members, Deconstruct and With have nothing to read, write or copy.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using static LanguageExt.Prelude;
using type_int = LanguageExt.ClassInstances.TInt;
using TInt = LanguageExt.ClassInstances.TInt;


namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    #pragma warning disable IDE0005,CS0305
    using static LanguageExt.Prelude;
    using static LanguageExt.TypeClass;
    #pragma warning restore IDE0005,CS0305
    [Serializable]
    public sealed class ReferenceHeader : _HeaderTypeBase, IEquatable<ReferenceHeader>, IComparable<ReferenceHeader>
    {
        public ReferenceHeader()
        {
        }

        /// <summary>
        /// The serialization constructor reads nothing, since GetObjectData writes nothing.
        /// </summary>
        ReferenceHeader(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
        }

        /// <summary>
        /// Tag is only compared against the Tag values of other HeaderType cases: against a case
        /// with Tag 1 this gives 2.CompareTo(1) = 1.
        /// </summary>
        public override int Tag { get { return 2; } }
        public static ReferenceHeader New() =>
            new ReferenceHeader();

        public void Deconstruct()
        {
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
        }

        /// <summary>
        /// True for the same reference or for any two non-null instances, since Equals checks
        /// nothing but null.
        /// </summary>
        public static bool operator ==(ReferenceHeader x, ReferenceHeader y) =>
            ReferenceEquals(x, y) ? true : x?.Equals(y) ?? false;

        public static bool operator !=(ReferenceHeader x, ReferenceHeader y) =>
            !(x == y);

        public static bool operator >(ReferenceHeader x, ReferenceHeader y) =>
            !ReferenceEquals(x, y) &&
            !ReferenceEquals(x, null) && 
            x.CompareTo(y) > 0;

        /// <summary>
        /// Two distinct non-null instances are never &lt; each other because CompareTo returns 0;
        /// only null &lt; instance is true.
        /// </summary>
        public static bool operator <(ReferenceHeader x, ReferenceHeader y) =>
            !ReferenceEquals(x, y) && 
            (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        public static bool operator >=(ReferenceHeader x, ReferenceHeader y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0);

        public static bool operator <=(ReferenceHeader x, ReferenceHeader y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0));

        [Pure]
        public bool Equals(ReferenceHeader other)
        {
            if(isnull(other)) return false;
            return true;
        }

        [Pure]
        public override bool Equals(object obj) =>
            obj is ReferenceHeader v && Equals(v);
        

        [Pure]
        public override bool Equals(HeaderType obj) =>
            obj is ReferenceHeader v && Equals(v);
        

        /// <summary>
        /// Any object that is not a HeaderType, null included, makes this return 1, so this
        /// instance sorts after it.
        /// </summary>
        [Pure]
        public override int CompareTo(object obj) =>
            obj is HeaderType v ? CompareTo(v) : 1;
        

        [Pure]
        public override int CompareTo(HeaderType obj) =>
            obj is ReferenceHeader v ? CompareTo(v) : obj == null ? 1 : Tag.CompareTo(obj.Tag);
        
        
        [Pure]
        public int CompareTo(ReferenceHeader other)
        {
            if(isnull(other)) return 1;
            return 0;
        }

        [Pure]
        public override int GetHashCode()
        {
            // A constant hash matches Equals treating all instances as equal.
            return 0;
        }

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder("ReferenceHeader(");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Returns a new instance that is equal to this one rather than this itself.
        /// </summary>
        public ReferenceHeader With() =>
            new ReferenceHeader(
                );
    }
}
