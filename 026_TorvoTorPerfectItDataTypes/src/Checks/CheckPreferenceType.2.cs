/*
 * Defines the key-value preference type that check options carry, its integer key type, lookup
 * helpers, and a run type that pairs an integer id with a name. The preference and its key are
 * LanguageExt wrappers with JSON converters, while CheckRunType writes out its own equality,
 * ordering, hashing, With, lenses and serialization hooks. CheckRunType's identity is its Id
 * alone: Name appears in ToString and feeds the checksum, but equality, ordering and GetHashCode
 * ignore it. Each of the three value types has an Empty whose key or id is -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    #region Preference types

    /// <summary>
    /// A preference type, with a numeric key and a string value.
    /// </summary>
    [Serializable]
    [JsonConverter(typeof(JsonKeyValuePairConverter<CheckPreferenceType, CheckPreferenceTypeKey, string>))]
    public class CheckPreferenceType : NewType<CheckPreferenceType, KeyValuePair<CheckPreferenceTypeKey, string>>
    {
        /// <summary>
        /// The pair constructor is the one marked for JSON; the key-and-value overload only builds
        /// the pair for callers.
        /// </summary>
        [JsonConstructor]
        public CheckPreferenceType(KeyValuePair<CheckPreferenceTypeKey, string> kvp) : base(kvp) { }
        public CheckPreferenceType(CheckPreferenceTypeKey key, string value) : base(new KeyValuePair<CheckPreferenceTypeKey, string>(key, value)) { }
        /// <summary>
        /// Hands deserialization to the NewType base.
        /// </summary>
        CheckPreferenceType(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Empty pairs the -1 key with an empty string.
        /// </summary>
        public static readonly CheckPreferenceType Empty = New(CheckPreferenceTypeKey.Empty, string.Empty);

        /// <summary>
        /// Hashes the wrapped pair as a single object and, unlike the key and run-type checksums,
        /// passes no explicit seed.
        /// </summary>
        public static int GetChecksumHash(CheckPreferenceType value)
        {
            return ChecksumHashHelper.Calculate(
                (ChecksumHashHelper.HashCalculator<KeyValuePair<CheckPreferenceTypeKey, string>>.Hash, (object)value.Value)
                );
        }

        public static CheckPreferenceType New(CheckPreferenceTypeKey key, string value) => new CheckPreferenceType(key, value);
        public static CheckPreferenceType New(KeyValuePair<CheckPreferenceTypeKey, string> kvp) => new CheckPreferenceType(kvp);
    }

    public static class CheckPreferenceTypeExtensions
    {
        /// <summary>
        /// Matches the preference's string value ignoring case with an ordinal comparison; Single
        /// throws InvalidOperationException on zero or several matches.
        /// </summary>
        public static CheckPreferenceType FromValue(this IEnumerable<CheckPreferenceType> preferences, string value)
            => preferences.Single(preference => string.Equals(preference.Value.Value, value, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Compares keys with the key type's ==, which also requires exactly one match.
        /// </summary>
        public static CheckPreferenceType FromKey(this IEnumerable<CheckPreferenceType> preferences, CheckPreferenceTypeKey key)
            => preferences.Single(preference => preference.Value.Key == key);
    }

    /// <summary>
    /// A numeric key for a preference type.
    /// </summary>
    [JsonConverter(typeof(JsonIntConverter<CheckPreferenceTypeKey>))]
    public class CheckPreferenceTypeKey : NumType<CheckPreferenceTypeKey, TInt, int>
    {
        [JsonConstructor]
        public CheckPreferenceTypeKey(int value) : base(value) { }

        public static readonly CheckPreferenceTypeKey Empty = CheckPreferenceTypeKey.New(-1);

        public static int GetChecksumHash(CheckPreferenceTypeKey value)
        {
            // Any key equal to Empty hashes to 0; every other key is hashed from the FNV offset
            // basis.
            return value == Empty ? 0 : ChecksumHashHelper.Calculate(
                FnvHashAlgorithm.FnvOffsetBasis,
                (ChecksumHashHelper.HashCalculator<int>.Hash, (object)value.Value)
                );
        }
    }

    #endregion

    #region Check run type

    [Serializable]
    public sealed class CheckRunType : IEquatable<CheckRunType>, IComparable<CheckRunType>, IComparable
    {
        /// <summary>
        /// Id alone decides equality, order and GetHashCode; Name is NonStructural and appears only
        /// in ToString and the checksum.
        /// </summary>
        [NonShow] public readonly int Id;
        [NonStructural] public readonly string Name;

        public CheckRunType(int Id, string Name)
        {
            this.Id = Id;
            this.Name = Name;
        }

        /// <summary>
        /// Reads back the keys that GetObjectData writes; unboxing Id throws if its stored value is
        /// null.
        /// </summary>
        CheckRunType(SerializationInfo info, StreamingContext context)
        {
            Id = (int)info.GetValue(nameof(Id), typeof(int));
            Name = (string)info.GetValue(nameof(Name), typeof(string));
        }

        public static readonly CheckRunType Empty = new CheckRunType(-1, String.Empty);

        public static int GetChecksumHash(CheckRunType value)
        {
            // Empty is matched with ==, which compares Id only, so any run type with Id -1 hashes
            // to 0 whatever its Name. Every other run type feeds both Id and Name into the
            // checksum, unlike GetHashCode.
            return value == Empty ? 0 : ChecksumHashHelper.Calculate(
                FnvHashAlgorithm.FnvOffsetBasis,
       (ChecksumHashHelper.HashCalculator<int>.Hash, (object)value.Id),
       (ChecksumHashHelper.HashCalculator<string>.Hash, (object)value.Name)
                );
        }

        public static CheckRunType New(int Id, string Name) => new CheckRunType(Id, Name);

        public static Lens<CheckRunType, int> id
        {

            // The setter goes through With, whose nullable Id means any integer, 0 included,
            // really replaces the id.
            get { return Lens<CheckRunType, int>.New(runType => runType.Id, value => g => g.With(Id: value)); }
        }

        public static Lens<CheckRunType, string> name
        {

            // Setting a null name through this lens keeps the current name, because With treats
            // null as keep.
            get { return Lens<CheckRunType, string>.New(runType => runType.Name, value => runType => runType.With(Name: value)); }
        }

        public void Deconstruct(out int Id, out string Name)
        {
            Id = this.Id; Name = this.Name;
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Id), Id);
            info.AddValue(nameof(Name), Name);
        }

        public static bool operator ==(CheckRunType x, CheckRunType y) => ReferenceEquals(x, y) ? true : x?.Equals(y) ?? false;
        public static bool operator !=(CheckRunType x, CheckRunType y) => !(x == y);
        public static bool operator >(CheckRunType x, CheckRunType y) => !ReferenceEquals(x, y) && !(x is null) && (x.CompareTo(y) > 0);
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this reads as (x null and y not null) or
        /// x.CompareTo(y) &lt; 0, which ranks null lowest, as the other types do.
        /// </summary>
        public static bool operator <(CheckRunType x, CheckRunType y) => !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);
        public static bool operator >=(CheckRunType x, CheckRunType y) => ReferenceEquals(x, y) || !(x is null) && !(x.CompareTo(y) < 0);
        public static bool operator <=(CheckRunType x, CheckRunType y) => ReferenceEquals(x, y) || x is null && !(y is null) || !(x.CompareTo(y) > 0);

        public bool Equals(CheckRunType other)
        {
            if (isnull(other)) return false;
            if (!default(EqDefault<Int32>).Equals(Id, other.Id)) return false;
            return true;
        }

        public override bool Equals(object obj) => obj is CheckRunType x && this.Equals(x);

        public int CompareTo(object obj) => obj is CheckRunType x ? CompareTo(x) : 1;
        public int CompareTo(CheckRunType other)
        {
            if (isnull(other)) return 1;
            int cmp = 0;
            // Two run types with the same Id and different Names compare as 0.
            cmp = default(OrdDefault<Int32>).Compare(Id, other.Id);
            if (cmp != 0) return cmp;
            return 0;
        }

        public override int GetHashCode()
        {
            var hash = (Int32)(-2128831035);
            // Only Id is hashed, so run types that are equal by Id hash alike.
            hash = (default(HashableDefault<Int32>).GetHashCode(Id) ^ hash) * 16777619;
            return hash;
        }

        public override string ToString()
        {
            var x = new System.Text.StringBuilder("CheckRunType");
            x.Append("(");
            // A null Name gives CheckRunType(), and Name "Full" gives CheckRunType(Name: Full).
            x.Append(isnull(Name) ? "" : $"Name: {Name}");
            x.Append(")");
            return x.ToString();
        }

        /// <summary>
        /// Id is a nullable int so that any value, 0 included, can be passed while null still means
        /// keep; a null Name likewise keeps the current name, so With cannot clear it.
        /// </summary>
        public CheckRunType With(
            Int32? Id = null,
            string Name = null
            )
            => new CheckRunType(
                Id.HasValue ? Id.Value : this.Id,
                Name ?? this.Name
            );
    }
    #endregion
}
