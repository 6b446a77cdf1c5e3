/*
 * Holds four description strings: a singular and a plural form, plus a bespoke variant of each. It
 * gives them value equality, ordering, hashing, display text, copy-with-changes, lenses and a
 * checksum. Equality, CompareTo, GetHashCode and GetChecksumHash all cover the same four fields in
 * the same order, so instances that are equal also sort together and hash alike. The comparison
 * operators route through Equals and CompareTo and rank null below every instance. The
 * SerializationInfo constructor and GetObjectData use the field names as keys, so renaming a field
 * changes what is stored and read.
 */
using System.Text;
using TorvoTor.DataTypes.GenericTypes;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    [ChecksumHash]
    [Serializable]
    public sealed partial class CheckDescription : IEquatable<CheckDescription>, IComparable<CheckDescription>, IComparable
    {
        /// <summary>
        /// The constructor does no null check, so any field may be null; ToString prints such a
        /// field as Empty.
        /// </summary>
        public readonly String Singular;
        public readonly String Plural;
        public readonly String SingularBespoke;
        public readonly String PluralBespoke;

        /// <summary>
        /// Empty holds empty strings, not nulls, so ToString renders it as CheckDescription(, , , )
        /// rather than with the word Empty.
        /// </summary>
        public static readonly CheckDescription Empty = new(String.Empty, String.Empty, String.Empty, String.Empty);

        public CheckDescription(
            String Singular,
            String Plural,
            String SingularBespoke,
            String PluralBespoke
        )
        {
            this.Singular        = Singular;
            this.Plural          = Plural;
            this.SingularBespoke = SingularBespoke;
            this.PluralBespoke   = PluralBespoke;
        }

        /// <summary>
        /// Reads back the four keys that GetObjectData writes; a missing key makes GetValue throw a
        /// SerializationException, and a stored value that is not a string becomes null through the
        /// as cast.
        /// </summary>
        CheckDescription(SerializationInfo info, StreamingContext context)
            : this(
                info.GetValue( nameof(Singular)       , typeof(String)) as String,
                info.GetValue( nameof(Plural)         , typeof(String)) as String,
                info.GetValue( nameof(SingularBespoke), typeof(String)) as String,
                info.GetValue( nameof(PluralBespoke)  , typeof(String)) as String
            ) { }

        public static CheckDescription New(
            String Singular,
            String Plural,
            String SingularBespoke,
            String PluralBespoke
        ) => new(Singular, Plural, SingularBespoke, PluralBespoke);

        /// <summary>
        /// Outputs the fields in constructor order, so positional deconstruction lines up with New.
        /// </summary>
        public void Deconstruct(
            out String Singular,
            out String Plural,
            out String SingularBespoke,
            out String PluralBespoke
        )
        {
            Singular        = this.Singular;
            Plural          = this.Plural;
            SingularBespoke = this.SingularBespoke;
            PluralBespoke   = this.PluralBespoke;
        }

        public void GetObjectData(
            SerializationInfo info,
            StreamingContext  context
        )
        {
            info.AddValue(nameof(Singular),        Singular);
            info.AddValue(nameof(Plural),          Plural);
            info.AddValue(nameof(SingularBespoke), SingularBespoke);
            info.AddValue(nameof(PluralBespoke),   PluralBespoke);
        }
    }

    public sealed partial class CheckDescription
    {
        /// <summary>
        /// Two nulls are equal by reference, a null left side gives false through the
        /// null-conditional, and otherwise Equals decides, which returns false for a null right
        /// side.
        /// </summary>
        public static Boolean operator ==(CheckDescription x, CheckDescription y)
            => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static Boolean operator !=(CheckDescription x, CheckDescription y)
            => !(x == y);

        /// <summary>
        /// Null ranks lowest, matching CompareTo returning 1 for a null argument: x &gt; null is
        /// true for any instance, and null &gt; x is false.
        /// </summary>
        public static Boolean operator >(CheckDescription x, CheckDescription y)
            => !ReferenceEquals(x, y) && x is not null && x.CompareTo(y) > 0;

        /// <summary>
        /// When x is null and y is not, the first clause yields true before x.CompareTo could be
        /// reached; when both are null, ReferenceEquals has already returned false for the whole
        /// expression.
        /// </summary>
        public static Boolean operator <(CheckDescription x, CheckDescription y)
            => !ReferenceEquals(x, y) && ((x is null && y is not null) || x.CompareTo(y) < 0);

        public static Boolean operator >=(CheckDescription x, CheckDescription y)
            => ReferenceEquals(x, y) || (x is not null && !(x.CompareTo(y) < 0));

        public static Boolean operator <=(CheckDescription x, CheckDescription y)
            => ReferenceEquals(x, y) || (x is null && y is not null) || !(x.CompareTo(y) > 0);

        public Boolean Equals(CheckDescription other)
        {
            if (isnull(other)) return false;
            // All four strings must match; the && chain stops at the first field that differs.
            return default(EqDefault<String>).Equals(Singular, other.Singular)
                && default(EqDefault<String>).Equals(Plural, other.Plural)
                && default(EqDefault<String>).Equals(SingularBespoke, other.SingularBespoke)
                && default(EqDefault<String>).Equals(PluralBespoke, other.PluralBespoke);
        }

        public override Boolean Equals(Object obj)
            => obj is CheckDescription other && Equals(other);

        public Int32 CompareTo(Object obj)
            => obj is CheckDescription other ? CompareTo(other) : 1;

        /// <summary>
        /// Orders by Singular, then Plural, then SingularBespoke, then PluralBespoke, so a later
        /// field only matters when every earlier one compares equal; a null argument ranks below
        /// this instance.
        /// </summary>
        public Int32 CompareTo(CheckDescription other)
        {
            if (isnull(other)) return 1;

            Int32 result = default(OrdDefault<String>).Compare(Singular, other.Singular);
            if (result != 0) return result;

            result = default(OrdDefault<String>).Compare(Plural, other.Plural);
            if (result != 0) return result;

            result = default(OrdDefault<String>).Compare(SingularBespoke, other.SingularBespoke);
            if (result != 0) return result;

            return default(OrdDefault<String>).Compare(PluralBespoke, other.PluralBespoke);
        }

        public override Int32 GetHashCode()
        {
            // Folds each field's hash into an accumulator by xor and then multiply, starting from
            // a fixed seed. The multiply wraps on overflow in the default unchecked context, and
            // swapping the field order changes the result.
            Int32 hash = -2128831035;
            hash = (default(HashableDefault<String>).GetHashCode(Singular)        ^ hash) * 16777619;
            hash = (default(HashableDefault<String>).GetHashCode(Plural)          ^ hash) * 16777619;
            hash = (default(HashableDefault<String>).GetHashCode(SingularBespoke) ^ hash) * 16777619;
            hash = (default(HashableDefault<String>).GetHashCode(PluralBespoke)   ^ hash) * 16777619;
            return hash;
        }
    }

    public sealed partial class CheckDescription
    {
        /// <summary>
        /// A null field prints as Empty and any other value prints as is. For ("rule", "rules",
        /// null, null) the result is CheckDescription(rule, rules, Empty, Empty), so a null field
        /// and the text Empty look the same.
        /// </summary>
        public override String ToString()
        {
            StringBuilder builder = new(nameof(CheckDescription));
            builder.Append(isnull(Singular) switch
            {
                true  => "(Empty",
                false => $"({Singular}",
            });
            builder.Append(", ");
            builder.Append(isnull(Plural) switch
            {
                true  => "Empty",
                false => $"{Plural}",
            });
            builder.Append(", ");
            builder.Append(isnull(SingularBespoke) switch
            {
                true  => "Empty",
                false => $"{SingularBespoke}",
            });
            builder.Append(", ");
            builder.Append(isnull(PluralBespoke) switch
            {
                true  => "Empty",
                false => $"{PluralBespoke}",
            });
            builder.Append(')');
            return builder.ToString();
        }
    }

    public sealed partial class CheckDescription
    {
        /// <summary>
        /// A null argument keeps the current value, so With can never set a field to null; pass
        /// String.Empty to blank one.
        /// </summary>
        public CheckDescription With(
            String Singular        = null,
            String Plural          = null,
            String SingularBespoke = null,
            String PluralBespoke   = null
        ) => new(
            Singular        ?? this.Singular,
            Plural          ?? this.Plural,
            SingularBespoke ?? this.SingularBespoke,
            PluralBespoke   ?? this.PluralBespoke
        );

        /// <summary>
        /// Each lens reads one field and writes it through With, so setting null through a lens
        /// leaves the field unchanged. Each access of the property builds a new lens.
        /// </summary>
        public static Lens<CheckDescription, String> singular => Lens<CheckDescription, String>.New(
            a => a.Singular,
            b => a => a.With(Singular: b)
        );

        public static Lens<CheckDescription, String> plural => Lens<CheckDescription, String>.New(
            a => a.Plural,
            b => a => a.With(Plural: b)
        );

        public static Lens<CheckDescription, String> singularBespoke => Lens<CheckDescription, String>.New(
            a => a.SingularBespoke,
            b => a => a.With(SingularBespoke: b)
        );

        public static Lens<CheckDescription, String> pluralBespoke => Lens<CheckDescription, String>.New(
            a => a.PluralBespoke,
            b => a => a.With(PluralBespoke: b)
        );
    }

    public sealed partial class CheckDescription
    {
        /// <summary>
        /// Passes the four fields, in declaration order, with the string hasher to
        /// ChecksumHashHelper.Calculate; a null value throws NullReferenceException as soon as its
        /// fields are read.
        /// </summary>
        public static Int32 GetChecksumHash(CheckDescription value)
        {
            return ChecksumHashHelper.Calculate(new (Func<Object, Int32, Int32>, Object)[]
            {
                (ChecksumHashHelper.HashCalculator<String>.Hash, value.Singular),
                (ChecksumHashHelper.HashCalculator<String>.Hash, value.Plural),
                (ChecksumHashHelper.HashCalculator<String>.Hash, value.SingularBespoke),
                (ChecksumHashHelper.HashCalculator<String>.Hash, value.PluralBespoke),
            });
        }
    }
}
