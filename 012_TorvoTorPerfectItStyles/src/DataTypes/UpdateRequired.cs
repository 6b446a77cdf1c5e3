/*
 * Represents one case of the BuiltInStyleUpgraderStatus union: a pair of StyleIds, Child and
 * BuiltInStyle, plus the machinery that makes the case behave as an immutable value. Match
 * dispatches to the handler for this case. Equality, ordering and hashing all work field by field,
 * in the order Child then BuiltInStyle. Ordering against a different case falls back to comparing
 * Tag values. With and the two lenses build modified copies instead of mutating. The abstract base
 * class gives the case type throwing versions of the union's constructor-style members.
 */
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt.ClassInstances;
using System;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.DataTypes
{
    [Serializable]
    public sealed class UpdateRequired : _BuiltInStyleUpgraderStatusBase, IEquatable<UpdateRequired>, IComparable<UpdateRequired>, IComparable
    {
        public readonly StyleId Child;

        public readonly StyleId BuiltInStyle;

        public UpdateRequired(StyleId Child, StyleId BuiltInStyle)
        {
            this.Child = Child;
            this.BuiltInStyle = BuiltInStyle;
        }

        /// <summary>
        /// Deserialization constructor that reads values under the same names GetObjectData writes;
        /// renaming either side alone breaks round-tripping.
        /// </summary>
        private UpdateRequired(SerializationInfo x, StreamingContext y)
        {
            Child = (StyleId)x.GetValue(nameof(Child), typeof(StyleId));
            BuiltInStyle = (StyleId)x.GetValue(nameof(BuiltInStyle), typeof(StyleId));
        }

        /// <summary>
        /// CompareTo against a different union case orders by this number alone, so changing it
        /// reorders mixed sorted collections.
        /// </summary>
        public override int Tag => 2;

        /// <summary>
        /// Calls only the UpdateRequired handler with this instance; the other two handlers are
        /// never invoked.
        /// </summary>
        public override RETURN
            Match<RETURN>(Func<NoUpdateRequired, RETURN> NoUpdateRequired, Func<UpdateRequired, RETURN> UpdateRequired, Func<SecondGenUpdateRequired, RETURN> SecondGenUpdateRequired) =>
                                    UpdateRequired(this);

        public static UpdateRequired New(StyleId Child, StyleId BuiltInStyle) =>
            new UpdateRequired(Child, BuiltInStyle);

        /// <summary>
        /// Enables positional deconstruction such as var (child, builtIn) = status, in field order.
        /// </summary>
        public void Deconstruct(out StyleId Child, out StyleId BuiltInStyle)
        {
            Child = this.Child;
            BuiltInStyle = this.BuiltInStyle;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Child), Child);
            info.AddValue(nameof(BuiltInStyle), BuiltInStyle);
        }

        /// <summary>
        /// Two null references count as equal; a null left operand never equals an instance, and
        /// otherwise Equals decides.
        /// </summary>
        public static bool operator ==(UpdateRequired x, UpdateRequired y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(UpdateRequired x, UpdateRequired y) =>
            !(x == y);

        /// <summary>
        /// A null left operand makes this false, so null ranks below every instance in these
        /// operators.
        /// </summary>
        public static bool operator >(UpdateRequired x, UpdateRequired y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// A null x with a non-null y is less without calling CompareTo, matching null sorting
        /// below instances.
        /// </summary>
        public static bool operator <(UpdateRequired x, UpdateRequired y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        public static bool operator >=(UpdateRequired x, UpdateRequired y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

        public static bool operator <=(UpdateRequired x, UpdateRequired y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Compares Child first and stops at the first mismatch; a null other is never equal.
        /// </summary>
        public bool Equals(UpdateRequired other)
        {
            if (isnull(other))
            {
                return false;
            }
            if (!default(EqDefault<StyleId>).Equals(Child, other.Child))
            {
                return false;
            }
            if (!default(EqDefault<StyleId>).Equals(BuiltInStyle, other.BuiltInStyle))
            {
                return false;
            }
            return true;
        }

        public override bool Equals(object obj) =>
            obj is UpdateRequired c && Equals(c);

        public override bool Equals(BuiltInStyleUpgraderStatus obj) =>
            obj is UpdateRequired c && Equals(c);

        /// <summary>
        /// Any object that is not an UpdateRequired, null included, makes this instance compare
        /// greater (1).
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is UpdateRequired c ? CompareTo(c) : 1;

        /// <summary>
        /// For a different case, only Tags are compared: against a case whose Tag is 3,
        /// 2.CompareTo(3) is negative, so this instance sorts first.
        /// </summary>
        public override int CompareTo(BuiltInStyleUpgraderStatus obj) =>
            obj is UpdateRequired c ? CompareTo(c) : ((obj == null) ? 1 : Tag.CompareTo(obj.Tag));

        /// <summary>
        /// Child decides the order, and BuiltInStyle is consulted only when the Child values tie; a
        /// null other yields 1.
        /// </summary>
        public int CompareTo(UpdateRequired other)
        {
            if (isnull(other))
            {
                return 1;
            }
            var c = 0;
            c = default(OrdDefault<StyleId>).Compare(Child, other.Child);
            if (c != 0)
            {
                return c;
            }
            c = default(OrdDefault<StyleId>).Compare(BuiltInStyle, other.BuiltInStyle);
            if (c != 0)
            {
                return c;
            }
            return 0;
        }

        /// <summary>
        /// XORs each field hash into the running value, then multiplies by the FNV prime, starting
        /// from the FNV offset basis. The fields are the same ones Equals uses, so equal instances
        /// hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            var x = -2128831035;
            x = (default(HashableDefault<StyleId>).GetHashCode(Child) ^ x) * 16777619;
            x = (default(HashableDefault<StyleId>).GetHashCode(BuiltInStyle) ^ x) * 16777619;
            return x;
        }

        public override string ToString()
        {
            var sb = new StringBuilder("UpdateRequired");
            sb.Append(isnull(Child) ? "<null>" : $"({Child}");
            sb.Append(",");
            sb.Append(isnull(BuiltInStyle) ? "<null>" : $"{BuiltInStyle}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// A null argument means keep the current value, so With can never set a field to null.
        /// </summary>
        public UpdateRequired With(StyleId Child = null, StyleId BuiltInStyle = null) =>
            new UpdateRequired(Child ?? this.Child, BuiltInStyle ?? this.BuiltInStyle);

        public static LanguageExt.Lens<UpdateRequired, StyleId> child => Lenses.ChildLens;

        public static LanguageExt.Lens<UpdateRequired, StyleId> builtInStyle => Lenses.BuiltInStyleLens;

        private static class Lenses
        {
            /// <summary>
            /// The setter goes through With, so it returns a new instance and leaves the source
            /// untouched; a null value keeps the old Child.
            /// </summary>
            public static readonly LanguageExt.Lens<UpdateRequired, StyleId> ChildLens =
                LanguageExt.Lens<UpdateRequired, StyleId>.New(x => x.Child, x => y => y.With(Child: x));

            public static readonly LanguageExt.Lens<UpdateRequired, StyleId> BuiltInStyleLens =
                LanguageExt.Lens<UpdateRequired, StyleId>.New(x => x.BuiltInStyle, x => y => y.With(BuiltInStyle: x));
        }
    }

    /// <summary>
    /// Overrides the union's constructor-style members to throw NotSupportedException, so case
    /// instances cannot be used to build other cases.
    /// </summary>
    [Serializable]
    public abstract class _BuiltInStyleUpgraderStatusBase : BuiltInStyleUpgraderStatus
    {
        protected _BuiltInStyleUpgraderStatusBase() { }

        public override BuiltInStyleUpgraderStatus NoUpdateRequired() =>
            throw new NotSupportedException();

        public override BuiltInStyleUpgraderStatus UpdateRequired(StyleId child, StyleId builtInStyle) =>
            throw new NotSupportedException();

        public override BuiltInStyleUpgraderStatus SecondGenUpdateRequired(StyleId secondGenStyle, StyleId firstGenStyle, StyleId builtInStyle) =>
            throw new NotSupportedException();
    }
}
