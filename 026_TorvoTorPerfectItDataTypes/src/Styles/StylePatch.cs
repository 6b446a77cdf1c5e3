/*
 * Pairs a list of style commands with the checksum of the style set the patch starts from, and
 * defines that string checksum type. StylePatch is immutable. Its equality, ordering and hashing
 * all look at FromChecksum first and then Data. It also has runtime serialization hooks, a copying
 * With and lenses. StylePatchChecksum wraps a string, which can be given directly or computed from
 * style definitions or their checksums.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using System.Data;
using System.Runtime.Serialization;
using TorvoTor.Optics;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using L = LanguageExt;
using static LanguageExt.Prelude;
using LanguageExt.TypeClasses;
using LanguageExt.ClassInstances;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Linq;
using TorvoTor.DataTypes.Json;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    [Serializable]
    [ChecksumHash]
    public sealed class StylePatch : 
        IEquatable<StylePatch>,
        IComparable<StylePatch>,
        IComparable
    {
        public readonly StylePatchChecksum FromChecksum;
        public readonly L.Lst<StyleCommand> Data;
        public static readonly StylePatch Empty = new StylePatch(StylePatchChecksum.Empty, LanguageExt.Lst<StyleCommand>.Empty);
        public static StylePatch New(StylePatchChecksum FromChecksum, L.Lst<StyleCommand> Data) => new StylePatch(FromChecksum, Data);
        public StylePatch(StylePatchChecksum FromChecksum, L.Lst<StyleCommand> Data)
        {
            this.FromChecksum = FromChecksum;
            this.Data = Data;
        }

        public void Deconstruct(out StylePatchChecksum FromChecksum, out L.Lst<StyleCommand> Data)
        {
            FromChecksum = this.FromChecksum;
            Data = this.Data;
        }

        /// <summary>
        /// Reads both fields back under the same nameof keys that GetObjectData writes, so renaming
        /// either member stops older serialized data from loading.
        /// </summary>
        StylePatch(SerializationInfo info, StreamingContext context) :
            this((StylePatchChecksum)info.GetValue(nameof(FromChecksum), typeof(StylePatchChecksum)), (L.Lst<StyleCommand>)info.GetValue(nameof(Data), typeof(L.Lst<StyleCommand>)))
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(FromChecksum), FromChecksum);
            info.AddValue(nameof(Data), Data);
        }

        /// <summary>
        /// The same instance, or two nulls, is equal. A null left side with a non-null right side
        /// is unequal, and Equals handles a null right side.
        /// </summary>
        public static bool operator ==(StylePatch x, StylePatch y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            return x.Equals(y);
        }

        public static bool operator !=(StylePatch x, StylePatch y) => !(x == y);

        /// <summary>
        /// Null sorts below any instance, because CompareTo returns 1 against null and a null left
        /// side is never greater.
        /// </summary>
        public static bool operator >(StylePatch x, StylePatch y) => ReferenceEquals(x, y) ? false : (!(x is null) && x.CompareTo(y) > 0);

        /// <summary>
        /// If x is null and y is not, the left branch is true and CompareTo is never reached. Two
        /// nulls were already caught by ReferenceEquals.
        /// </summary>
        public static bool operator <(StylePatch x, StylePatch y) => ReferenceEquals(x, y) ? false : (x is null && !(y is null) || x.CompareTo(y) < 0);

        public static bool operator >=(StylePatch x, StylePatch y) => ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);

        public static bool operator <=(StylePatch x, StylePatch y) => ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0;


        public bool Equals(StylePatch other)
        {
            if (isnull(other)) return false;
            if (!default(EqDefault<StylePatchChecksum>).Equals(FromChecksum, other.FromChecksum)) return false;
            if (!default(EqDefault<L.Lst<StyleCommand>>).Equals(Data, other.Data)) return false;
            return true;
        }
        public override bool Equals(object obj) => (obj is StylePatch y) && Equals(y);


        public int CompareTo(object obj) => obj is StylePatch y ? CompareTo(y) : 1;

        public int CompareTo(StylePatch other)
        {
            if (isnull(other)) return 1;
            int x = 0;
            // The order is lexicographic: the checksums decide first, and the command lists are
            // compared only when the checksums tie.
            x = default(OrdDefault<StylePatchChecksum>).Compare(FromChecksum, other.FromChecksum);
            if(x != 0) return x;
            x = default(OrdDefault<L.Lst<StyleCommand>>).Compare(Data, other.Data);
            if(x != 0) return x;
            return 0;
        }

        public override int GetHashCode()
        {
            // FNV-style mixing: start from the offset basis, then for each field XOR in its hash
            // and multiply by the prime.
            int hash = unchecked((int)2166136261);
            hash = (default(HashableDefault<StylePatchChecksum>).GetHashCode(FromChecksum) ^ hash) * 16777619;
            hash = (default(HashableDefault<L.Lst<StyleCommand>>).GetHashCode(Data) ^ hash) * 16777619;
            return hash;

        }

        /// <summary>
        /// Prints a tuple such as (checksum, commands), showing &lt;null&gt; for a missing field.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder("(");
            sb.Append(isnull(FromChecksum) ? "<null>" : $"{FromChecksum}")
                .Append(", ");
            sb.Append(isnull(Data) ? "<null>" : $"{Data}")
                .Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// A null argument keeps the current field, so With cannot null out the checksum. An empty
        /// Lst does replace the commands.
        /// </summary>
        public StylePatch With(
            StylePatchChecksum FromChecksum = null,
            L.Lst<StyleCommand>? Data = null) => 
            new(FromChecksum ??  this.FromChecksum,
                Data ?? this.Data);

        /// <summary>
        /// The setter goes through With, so setting null through this lens keeps the old checksum.
        /// </summary>
        public static L.Lens<StylePatch, StylePatchChecksum> fromChecksum { get; } =
            L.Lens<StylePatch, StylePatchChecksum>.New(
                a => a.FromChecksum,
                a =>
                {
                    var v = a;
                    return s => s.With(FromChecksum: v);
                });

        public static L.Lens<StylePatch, L.Lst<StyleCommand>> data { get; } =
            L.Lens<StylePatch, L.Lst<StyleCommand>>.New(
                a => a.Data,
                a =>
                {
                    var v = a;
                    return s => s.With(Data: v);
                });

		/// <summary>
		/// Checksum hash
		/// </summary>
		public static int GetChecksumHash(StylePatch value) =>
			ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
			{
				(ChecksumHashHelper.HashCalculator<StylePatchChecksum>.Hash, value.FromChecksum),
				(ChecksumHashHelper.HashCalculator<L.Lst<StyleCommand>>.Hash, value.Data)
			});
    }

    [Newtonsoft.Json.JsonConverter(typeof(JsonStringConverter<StylePatchChecksum>))]
    public class StylePatchChecksum : L.NewType<StylePatchChecksum, string>
    {
        public static readonly StylePatchChecksum Empty = new StylePatchChecksum(string.Empty);

        /// <summary>
        /// Delegates to the == operator below, which returns false when exactly one side is null
        /// and otherwise compares the wrapped strings with EqString.
        /// </summary>
        public override bool Equals(StylePatchChecksum other) => this == other;

        [JsonConstructor]
        public StylePatchChecksum(string value) : base(value) { }

        /// <summary>
        /// Sorts the definitions by Id before taking their checksums, so the same definitions in
        /// any input order give the same result. Definitions that share an Id keep their input
        /// order, because OrderBy is stable. A null sequence throws from OrderBy.
        /// </summary>
        public StylePatchChecksum(IEnumerable<StyleDefinition> styles)
            : this(styles.OrderBy(a => a.Id).Select(a => a.Checksum)) { }

        /// <summary>
        /// Serializes the checksum sequence to JSON and hashes that text. Nothing is sorted here,
        /// so the same checksums in a different order produce different text and a different
        /// checksum.
        /// </summary>
        public StylePatchChecksum(IEnumerable<StyleChecksum> checksums)
            : base(TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHelper.GenerateChecksum(JsonConvert.SerializeObject(checksums))) { }

        public static bool operator ==(StylePatchChecksum a, StylePatchChecksum b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (a is null || b is null) return false;
            return EqString.Inst.Equals(a.Value, b.Value);
        }
        public static bool operator !=(StylePatchChecksum a, StylePatchChecksum b) => !(a == b);

        public static StylePatchChecksum New(IEnumerable<StyleDefinition> styles) => new StylePatchChecksum(styles);
        public static StylePatchChecksum New(IEnumerable<StyleChecksum> checksums) => new StylePatchChecksum(checksums);

        public static StylePatchChecksum New(string value) => new StylePatchChecksum(value);

        public static int GetChecksumHash(StylePatchChecksum value) =>
            ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<string>.Hash, value.Value));
    }
}
