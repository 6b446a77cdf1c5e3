/*
 * Describes one option a check can take: a numeric key, its display text and the preferences that
 * belong to it. Identity rests on Key alone. Equality, ordering, GetHashCode and GetChecksumHash
 * ignore Value and Preferences, so two options with the same key are equal even when their text
 * differs. ToString shows only Value. With and the lenses build modified copies, and the extension
 * methods pick one option out of a sequence by its text or by its key.
 */
using System.Text;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    [ChecksumHash]
    [Serializable]
    public sealed partial class CheckOptionType : Record<CheckOptionType>, IEquatable<CheckOptionType>, IComparable<CheckOptionType>, IComparable
    {
        /// <summary>
        /// NonShow keeps Key out of ToString, even though Key is the only field used for identity.
        /// </summary>
        [NonShow]
        public readonly CheckOptionTypeKey Key;
        [NonStructural]
        public readonly String Value;
        [NonStructural, NonShow]
        public readonly Lst<CheckPreferenceType> Preferences;

        /// <summary>
        /// Empty pairs the Empty key, -1, with empty text and an empty preference list.
        /// </summary>
        public static readonly CheckOptionType Empty = new(CheckOptionTypeKey.Empty, String.Empty, Lst<CheckPreferenceType>.Empty);

        public CheckOptionType(
            CheckOptionTypeKey       Key,
            String                   Value,
            Lst<CheckPreferenceType> Preferences
        )
        {
            this.Key         = Key;
            this.Value       = Value;
            this.Preferences = Preferences;
        }

        /// <summary>
        /// Reads back the keys that GetObjectData writes. Preferences is a struct and is unboxed
        /// directly, so a null stored value throws rather than becoming null.
        /// </summary>
        CheckOptionType(SerializationInfo info, StreamingContext context)
            : this(
                info.GetValue( nameof(Key)        , typeof(CheckOptionTypeKey))       as CheckOptionTypeKey       ?? null,
                info.GetValue( nameof(Value)      , typeof(String))                   as String                   ?? null,
                (Lst<CheckPreferenceType>)info.GetValue( nameof(Preferences), typeof(Lst<CheckPreferenceType>))
            ) { }

        public static CheckOptionType New(
            CheckOptionTypeKey       Key,
            String                   Value,
            Lst<CheckPreferenceType> Preferences
        ) => new(Key, Value, Preferences);

        public void Deconstruct(
            out CheckOptionTypeKey       Key,
            out String                   Value,
            out Lst<CheckPreferenceType> Preferences
        )
        {
            Key         = this.Key;
            Value       = this.Value;
            Preferences = this.Preferences;
        }

        public void GetObjectData(
            SerializationInfo info,
            StreamingContext  context
        )
        {
            info.AddValue(nameof(Key),         Key);
            info.AddValue(nameof(Value),       Value);
            info.AddValue(nameof(Preferences), Preferences);
        }

    }

    public sealed partial class CheckOptionType
    {
        /// <summary>
        /// Null handling matches the other types: two nulls are equal, a null left side is unequal,
        /// and the ordering operators rank null lowest.
        /// </summary>
        public static Boolean operator ==(CheckOptionType x, CheckOptionType y)
            => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static Boolean operator !=(CheckOptionType x, CheckOptionType y)
            => !(x == y);

        public static Boolean operator >(CheckOptionType x, CheckOptionType y)
            => !ReferenceEquals(x, y) && x is not null && x.CompareTo(y) > 0;

        public static Boolean operator <(CheckOptionType x, CheckOptionType y)
            => !ReferenceEquals(x, y) && ((x is null && y is not null) || x.CompareTo(y) < 0);

        public static Boolean operator >=(CheckOptionType x, CheckOptionType y)
            => ReferenceEquals(x, y) || (x is not null && !(x.CompareTo(y) < 0));

        public static Boolean operator <=(CheckOptionType x, CheckOptionType y)
            => ReferenceEquals(x, y) || (x is null && y is not null) || !(x.CompareTo(y) > 0);

        public Boolean Equals(CheckOptionType other)
        {
            if (isnull(other)) return false;
            // Equal keys are enough; Value and Preferences are never compared.
            return default(EqDefault<CheckOptionTypeKey>).Equals(Key, other.Key);
        }

        public override Boolean Equals(Object obj)
            => obj is CheckOptionType other && Equals(other);

        public Int32 CompareTo(Object obj)
            => obj is CheckOptionType other ? CompareTo(other) : 1;

        public Int32 CompareTo(CheckOptionType other)
        {
            if (isnull(other)) return 1;
            return default(OrdDefault<CheckOptionTypeKey>).Compare(Key, other.Key);
        }

        public override Int32 GetHashCode()
        {
            Int32 hash = -2128831035;
            // Only Key is hashed, so options that are equal by key hash alike whatever their Value
            // holds.
            hash = (default(HashableDefault<CheckOptionTypeKey>).GetHashCode(Key) ^ hash) * 16777619;
            return hash;
        }
    }

    public sealed partial class CheckOptionType
    {
        /// <summary>
        /// Prints only Value, or Empty when it is null; for Value "Always" the result is
        /// CheckOptionType(Always, ).
        /// </summary>
        public override String ToString()
        {
            StringBuilder builder = new(nameof(CheckOptionType));
            builder.Append(isnull(Value) switch
            {
                true  => "(Empty, ",
                false => $"({Value}, ",
            });
            builder.Append(')');
            return builder.ToString();
        }
    }

    public sealed partial class CheckOptionType
    {
        /// <summary>
        /// Each null argument keeps the current field. Preferences is a nullable Lst, so null means
        /// keep while an empty list still replaces the current one.
        /// </summary>
        public CheckOptionType With(
            CheckOptionTypeKey Key         = null,
            String Value                   = null,
            Lst<CheckPreferenceType>? Preferences = null
        ) => new(
            Key         ?? this.Key,
            Value       ?? this.Value,
            Preferences ?? this.Preferences
        );

        /// <summary>
        /// Each lens writes through With, so setting a null key or value through a lens leaves that
        /// field unchanged.
        /// </summary>
        public static Lens<CheckOptionType, CheckOptionTypeKey> key =>
            Lens<CheckOptionType, CheckOptionTypeKey>.New(
                a => a.Key,
                b => a => a.With(Key: b)
            );

        public static Lens<CheckOptionType, String> value =>
            Lens<CheckOptionType, String>.New(
                a => a.Value,
                b => a => a.With(Value: b)
            );

        public static Lens<CheckOptionType, Lst<CheckPreferenceType>> preferences =>
            Lens<CheckOptionType, Lst<CheckPreferenceType>>.New(
                a => a.Preferences,
                b => a => a.With(Preferences: b)
            );
    }

    public sealed partial class CheckOptionType
    {
        /// <summary>
        /// Only Key is fed to the checksum, in line with equality.
        /// </summary>
        public static Int32 GetChecksumHash(CheckOptionType value)
        {
            return ChecksumHashHelper.Calculate(new (Func<Object, Int32, Int32>, Object)[]
            {
                (ChecksumHashHelper.HashCalculator<CheckOptionTypeKey>.Hash, value.Key),
            });
        }
    }

    public static class CheckOptionTypeExtensions
    {
        /// <summary>
        /// Matches Value ignoring case with an ordinal comparison; Single throws
        /// InvalidOperationException when no option or more than one option matches, so the text
        /// must be unique in the sequence.
        /// </summary>
        public static CheckOptionType FromValue(this IEnumerable<CheckOptionType> options, String value)
            => options.Single(a => String.Equals(a.Value, value, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Compares keys with the key type's == operator, and again throws unless exactly one
        /// option matches.
        /// </summary>
        public static CheckOptionType FromKey(this IEnumerable<CheckOptionType> options, CheckOptionTypeKey key)
            => options.Single(a => a.Key == key);
    }
}
