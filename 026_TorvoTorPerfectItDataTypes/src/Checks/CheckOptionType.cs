/*
 * Describes one option of a check: a numeric key, a display string and a list of preferences.
 * Identity rests on Key alone: Equals, CompareTo, GetHashCode and GetChecksumHash ignore Value and
 * Preferences, so two options with the same key but different text are equal. ToString shows only
 * Value, matching the NonShow marks on the other two fields. Updates go through With, which the
 * three lenses also use.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    /// <summary>
    /// The options of a check on a display page describe, for example,
    /// which letter case convention should be observed in a
    /// <see cref="Checks.Check" /> of type <see cref="Checks.CheckDisplayPage" />.
    /// </summary>
    [TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities.ChecksumHash]
    [System.Serializable]
    public sealed class CheckOptionType : Record<CheckOptionType>, IEquatable<CheckOptionType>, IComparable<CheckOptionType>, IComparable
    {
        /// <summary>
        /// The only field that decides equality, order and hashing; NonShow keeps it out of
        /// ToString.
        /// </summary>
        [NonShow]
        public readonly CheckOptionTypeKey Key;

        /// <summary>
        /// Marked NonStructural and left out of Equals; CheckOptionTypeExtensions.FromValue matches
        /// on it ignoring case.
        /// </summary>
        [NonStructural]
        public readonly string Value;

        /// <summary>
        /// Neither compared nor shown, so options differing only in preferences count as equal.
        /// </summary>
        [NonStructural]
        [NonShow]
        public readonly Lst<CheckPreferenceType> Preferences;

        public CheckOptionType(CheckOptionTypeKey Key, string Value, Lst<CheckPreferenceType> Preferences)
        {
            this.Key = Key;
            this.Value = Value;
            this.Preferences = Preferences;
        }

        /// <summary>
        /// Reads the three values under the same names that GetObjectData writes.
        /// </summary>
        private CheckOptionType(SerializationInfo info, StreamingContext context)
        {
            Key = (CheckOptionTypeKey)info.GetValue(nameof(Key), typeof(CheckOptionTypeKey));
            Value = (string)info.GetValue(nameof(Value), typeof(string));
            Preferences = (Lst<CheckPreferenceType>)info.GetValue(nameof(Preferences), typeof(Lst<CheckPreferenceType>));
        }

        /// <summary>
        /// Uses CheckOptionTypeKey.Empty, whose value is -1; since equality is by key, any option
        /// keyed -1 equals Empty.
        /// </summary>
        public static readonly CheckOptionType Empty = new CheckOptionType(
            CheckOptionTypeKey.Empty,
            string.Empty,
            Lst<CheckPreferenceType>.Empty
        );

        public static CheckOptionType New(CheckOptionTypeKey Key, string Value, Lst<CheckPreferenceType> Preferences) =>
            new CheckOptionType(Key, Value, Preferences);

        public void Deconstruct(out CheckOptionTypeKey Key, out string Value, out Lst<CheckPreferenceType> Preferences)
        {
            Key = this.Key;
            Value = this.Value;
            Preferences = this.Preferences;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Key), Key);
            info.AddValue(nameof(Value), Value);
            info.AddValue(nameof(Preferences), Preferences);
        }

        /// <summary>
        /// Same null handling as the other comparison operators here: null ranks below every
        /// instance.
        /// </summary>
        public static bool operator ==(CheckOptionType x, CheckOptionType y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(CheckOptionType x, CheckOptionType y) => !(x == y);

        public static bool operator >(CheckOptionType x, CheckOptionType y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        public static bool operator <(CheckOptionType x, CheckOptionType y) =>
            !ReferenceEquals(x, y) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);

        public static bool operator >=(CheckOptionType x, CheckOptionType y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

        public static bool operator <=(CheckOptionType x, CheckOptionType y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0;

        /// <summary>
        /// Key 1 with Value "Upper" equals Key 1 with Value "Lower".
        /// </summary>
        public bool Equals(CheckOptionType other) =>
            !Prelude.isnull(other) && default(EqDefault<CheckOptionTypeKey>).Equals(Key, other.Key);

        public override bool Equals(object obj) => obj is CheckOptionType other && Equals(other);

        public int CompareTo(object obj) => obj is CheckOptionType other ? CompareTo(other) : 1;

        /// <summary>
        /// A null other gets 1, so this instance sorts after null.
        /// </summary>
        public int CompareTo(CheckOptionType other) =>
            Prelude.isnull(other) ? 1 : default(OrdDefault<CheckOptionTypeKey>).Compare(Key, other.Key);

        public override int GetHashCode()
        {
            unchecked
            {
                // A single XOR-and-multiply step over the key's hash keeps the hash consistent
                // with key-only equality.
                return (default(HashableDefault<CheckOptionTypeKey>).GetHashCode(Key) ^ -2128831035) * 16777619;
            }
        }

        /// <summary>
        /// Yields, for example, "CheckOptionType(Value: Upper)"; a null Value prints as "[null]".
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder(nameof(CheckOptionType) + "(");
            builder.Append(Prelude.isnull(Value) ? nameof(Value) + ": [null]" : nameof(Value) + ": " + Value);
            builder.Append(')');
            return builder.ToString();
        }

        /// <summary>
        /// Preferences is nullable here so that null can mean "keep the current list"; passing an
        /// empty list does replace it.
        /// </summary>
        public CheckOptionType With(CheckOptionTypeKey Key = null, string Value = null, Lst<CheckPreferenceType>? Preferences = null) =>
            new CheckOptionType(
                Key ?? this.Key,
                Value ?? this.Value,
                Preferences ?? this.Preferences
            );

        public static Lens<CheckOptionType, CheckOptionTypeKey> key => Lenses.KeyLens;

        public static Lens<CheckOptionType, string> value => Lenses.ValueLens;

        public static Lens<CheckOptionType, Lst<CheckPreferenceType>> preferences => Lenses.PreferencesLens;

        /// <summary>
        /// Hashes only Key, in line with Equals.
        /// </summary>
        public static int GetChecksumHash(CheckOptionType value) =>
            ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
            {
                (ChecksumHashHelper.HashCalculator<CheckOptionTypeKey>.Hash, value.Key)
            });

        private static class Lenses
        {
            public static readonly Lens<CheckOptionType, CheckOptionTypeKey> KeyLens =
                Lens<CheckOptionType, CheckOptionTypeKey>.New(o => o.Key, v => o => o.With(Key: v));

            public static readonly Lens<CheckOptionType, string> ValueLens =
                Lens<CheckOptionType, string>.New(o => o.Value, v => o => o.With(Value: v));

            public static readonly Lens<CheckOptionType, Lst<CheckPreferenceType>> PreferencesLens =
                Lens<CheckOptionType, Lst<CheckPreferenceType>>.New(o => o.Preferences, v => o => o.With(Preferences: v));
        }
    }
}
