/*
 * Holds the four description strings of a check as one immutable value: a singular and a plural
 * form, and a bespoke singular and plural form. Equality, ordering and GetHashCode all read the
 * four strings in the same fixed order (Singular, Plural, SingularBespoke, PluralBespoke), so
 * instances with the same texts are interchangeable. Changes are made by copying: With builds a
 * new instance, and each lens's setter goes through With. GetChecksumHash hashes the same four
 * strings through ChecksumHashHelper, separately from GetHashCode.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    /// <summary>
    /// Use this data type to hold all the forms of description a check may have, depending on the context it is used.
    /// This data type holds all four descriptions.
    /// </summary>
    [TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities.ChecksumHash]
    [System.Serializable]
    public sealed class CheckDescription : IEquatable<CheckDescription>, IComparable<CheckDescription>, IComparable
    {
        /// <summary>
        /// Only the constructors assign these readonly fields, so an instance never changes once
        /// built; no constructor checks for null, so a field can be null, and ToString prints that
        /// case as "[null]".
        /// </summary>
        public readonly string Singular;
        public readonly string Plural;
        public readonly string SingularBespoke;
        public readonly string PluralBespoke;

        public CheckDescription(string Singular, string Plural, string SingularBespoke, string PluralBespoke)
        {
            this.Singular = Singular;
            this.Plural = Plural;
            this.SingularBespoke = SingularBespoke;
            this.PluralBespoke = PluralBespoke;
        }

        /// <summary>
        /// Reads each value under its field's own name, the same keys GetObjectData writes; because
        /// both use nameof, renaming a field changes the stored key, so the two members must stay
        /// in step.
        /// </summary>
        private CheckDescription(SerializationInfo info, StreamingContext context)
        {
            Singular = (string)info.GetValue(nameof(Singular), typeof(string));
            Plural = (string)info.GetValue(nameof(Plural), typeof(string));
            SingularBespoke = (string)info.GetValue(nameof(SingularBespoke), typeof(string));
            PluralBespoke = (string)info.GetValue(nameof(PluralBespoke), typeof(string));
        }

        /// <summary>
        /// Uses empty strings rather than nulls, so ToString of Empty shows four blank values and
        /// no "[null]" markers.
        /// </summary>
        public static readonly CheckDescription Empty = new CheckDescription(
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty
        );

        /// <summary>
        /// Forwards straight to the constructor with no checks or defaulting.
        /// </summary>
        public static CheckDescription New(string Singular, string Plural, string SingularBespoke, string PluralBespoke) =>
            new CheckDescription(Singular, Plural, SingularBespoke, PluralBespoke);

        /// <summary>
        /// One text for Windows and one for the Mac, each used for both singular and plural.
        /// </summary>
        public static CheckDescription New(string Description, string DescriptionMac) =>
            new CheckDescription(Description, Description, DescriptionMac, DescriptionMac);

        /// <summary>
        /// Lets callers write var (s, p, sb, pb) = description, receiving the fields in declaration
        /// order.
        /// </summary>
        public void Deconstruct(out string Singular, out string Plural, out string SingularBespoke, out string PluralBespoke)
        {
            Singular = this.Singular;
            Plural = this.Plural;
            SingularBespoke = this.SingularBespoke;
            PluralBespoke = this.PluralBespoke;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Singular), Singular);
            info.AddValue(nameof(Plural), Plural);
            info.AddValue(nameof(SingularBespoke), SingularBespoke);
            info.AddValue(nameof(PluralBespoke), PluralBespoke);
        }

        /// <summary>
        /// Same reference, including both null, gives true; a null left side against a non-null
        /// right falls through the null-conditional to false.
        /// </summary>
        public static bool operator ==(CheckDescription x, CheckDescription y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(CheckDescription x, CheckDescription y) => !(x == y);

        /// <summary>
        /// The ordering operators rank null below every instance: d &gt; null is true because
        /// CompareTo(null) returns 1, and null &gt; d is false at once.
        /// </summary>
        public static bool operator >(CheckDescription x, CheckDescription y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// A null left side with a non-null right is less; with a null right, x.CompareTo(null)
        /// returns 1, so the result is false.
        /// </summary>
        public static bool operator <(CheckDescription x, CheckDescription y) =>
            !ReferenceEquals(x, y) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);

        public static bool operator >=(CheckDescription x, CheckDescription y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

        /// <summary>
        /// A null left side always yields true here, whether the right side is null or not.
        /// </summary>
        public static bool operator <=(CheckDescription x, CheckDescription y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0;

        /// <summary>
        /// All four strings must match under default string equality, so "Comma" and "comma" make
        /// two descriptions unequal.
        /// </summary>
        public bool Equals(CheckDescription other)
        {
            if (Prelude.isnull(other))
            {
                return false;
            }

            var eq = default(EqDefault<string>);
            return eq.Equals(Singular, other.Singular)
                && eq.Equals(Plural, other.Plural)
                && eq.Equals(SingularBespoke, other.SingularBespoke)
                && eq.Equals(PluralBespoke, other.PluralBespoke);
        }

        public override bool Equals(object obj) => obj is CheckDescription other && Equals(other);

        /// <summary>
        /// Anything that is not a CheckDescription, null included, gets 1, so this instance sorts
        /// after it.
        /// </summary>
        public int CompareTo(object obj) => obj is CheckDescription other ? CompareTo(other) : 1;

        /// <summary>
        /// Compares field by field and stops at the first difference: Singular "a" against "b"
        /// decides the result no matter what the other three hold.
        /// </summary>
        public int CompareTo(CheckDescription other)
        {
            if (Prelude.isnull(other))
            {
                return 1;
            }

            var ord = default(OrdDefault<string>);
            var result = ord.Compare(Singular, other.Singular);
            if (result != 0) return result;
            result = ord.Compare(Plural, other.Plural);
            if (result != 0) return result;
            result = ord.Compare(SingularBespoke, other.SingularBespoke);
            if (result != 0) return result;
            return ord.Compare(PluralBespoke, other.PluralBespoke);
        }

        public override int GetHashCode()
        {
            var hashable = default(HashableDefault<string>);
            unchecked
            {
                // Starts from a fixed seed, then for each field XORs in its hash and multiplies by
                // a fixed constant; unchecked lets the product wrap on overflow instead of
                // throwing. The fields follow the same order as Equals, so equal instances get
                // equal hashes.
                var hash = -2128831035;
                hash = (hashable.GetHashCode(Singular) ^ hash) * 16777619;
                hash = (hashable.GetHashCode(Plural) ^ hash) * 16777619;
                hash = (hashable.GetHashCode(SingularBespoke) ^ hash) * 16777619;
                hash = (hashable.GetHashCode(PluralBespoke) ^ hash) * 16777619;
                return hash;
            }
        }

        /// <summary>
        /// Produces, for example, "CheckDescription(Singular: a, Plural: [null], SingularBespoke:
        /// b, PluralBespoke: c)".
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder(nameof(CheckDescription) + "(");
            builder.Append(Prelude.isnull(Singular) ? nameof(Singular) + ": [null]" : nameof(Singular) + ": " + Singular);
            builder.Append(", ");
            builder.Append(Prelude.isnull(Plural) ? nameof(Plural) + ": [null]" : nameof(Plural) + ": " + Plural);
            builder.Append(", ");
            builder.Append(Prelude.isnull(SingularBespoke) ? nameof(SingularBespoke) + ": [null]" : nameof(SingularBespoke) + ": " + SingularBespoke);
            builder.Append(", ");
            builder.Append(Prelude.isnull(PluralBespoke) ? nameof(PluralBespoke) + ": [null]" : nameof(PluralBespoke) + ": " + PluralBespoke);
            builder.Append(')');
            return builder.ToString();
        }

        /// <summary>
        /// A null argument keeps the current value, so With can replace a field but never set one
        /// to null.
        /// </summary>
        public CheckDescription With(string Singular = null, string Plural = null, string SingularBespoke = null, string PluralBespoke = null) =>
            new CheckDescription(
                Singular ?? this.Singular,
                Plural ?? this.Plural,
                SingularBespoke ?? this.SingularBespoke,
                PluralBespoke ?? this.PluralBespoke
            );

        /// <summary>
        /// Returns the cached lens from Lenses; its setter goes through With, so setting null
        /// through a lens leaves that field unchanged.
        /// </summary>
        public static Lens<CheckDescription, string> singular => Lenses.SingularLens;

        public static Lens<CheckDescription, string> plural => Lenses.PluralLens;

        public static Lens<CheckDescription, string> singularBespoke => Lenses.SingularBespokeLens;

        public static Lens<CheckDescription, string> pluralBespoke => Lenses.PluralBespokeLens;

        /// <summary>
        /// Dereferences value directly, so a null argument throws NullReferenceException.
        /// </summary>
        public static int GetChecksumHash(CheckDescription value) =>
            ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
            {
                (ChecksumHashHelper.HashCalculator<string>.Hash, value.Singular),
                (ChecksumHashHelper.HashCalculator<string>.Hash, value.Plural),
                (ChecksumHashHelper.HashCalculator<string>.Hash, value.SingularBespoke),
                (ChecksumHashHelper.HashCalculator<string>.Hash, value.PluralBespoke)
            });

        private static class Lenses
        {
            public static readonly Lens<CheckDescription, string> SingularLens =
                Lens<CheckDescription, string>.New(d => d.Singular, v => d => d.With(Singular: v));

            public static readonly Lens<CheckDescription, string> PluralLens =
                Lens<CheckDescription, string>.New(d => d.Plural, v => d => d.With(Plural: v));

            public static readonly Lens<CheckDescription, string> SingularBespokeLens =
                Lens<CheckDescription, string>.New(d => d.SingularBespoke, v => d => d.With(SingularBespoke: v));

            public static readonly Lens<CheckDescription, string> PluralBespokeLens =
                Lens<CheckDescription, string>.New(d => d.PluralBespoke, v => d => d.With(PluralBespoke: v));
        }
    }
}
