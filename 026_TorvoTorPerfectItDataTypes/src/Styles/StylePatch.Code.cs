using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
	/// <summary>
	/// Container for the style patch
	/// </summary>
	[Serializable]
	[ChecksumHash]
	public sealed class StylePatch :
		 IEquatable<StylePatch>,
		 IComparable<StylePatch>,
		 IComparable
	{
		/// <summary>
		/// Checksum of the StyleDefinition this data is intended to be applied to
		/// </summary>
		public readonly StylePatchChecksum FromChecksum;

		/// <summary>
		/// Style commands to apply
		/// </summary>
		public readonly Lst<StyleCommand> Data;

		/// <summary>
		/// Default instance
		/// </summary>
		public static readonly StylePatch Empty = new StylePatch(
			StylePatchChecksum.Empty,
			Lst<StyleCommand>.Empty
		);

		/// <summary>
		/// Construct
		/// </summary>
		public StylePatch(StylePatchChecksum FromChecksum, Lst<StyleCommand> Data)
		{
			// Neither argument is checked. FromChecksum may be null, and ToString prints it as
			// '~'.
			this.FromChecksum = FromChecksum;
			this.Data = Data;
		}

		/// <summary>
		/// Construct
		/// </summary>
		public static StylePatch New(StylePatchChecksum FromChecksum, Lst<StyleCommand> Data)
		{
			return new StylePatch(FromChecksum, Data);
		}

		/// <summary>
		/// Destructure
		/// </summary>
		public void Deconstruct(out StylePatchChecksum FromChecksum, out Lst<StyleCommand> Data)
		{
			FromChecksum = this.FromChecksum;
			Data = this.Data;
		}

		/// <summary>
		/// Ctor for deserialisation
		/// </summary>
		private StylePatch(SerializationInfo info, StreamingContext context)
		{
			// The keys are the field names via nameof and must match those written in
			// GetObjectData. Renaming either field makes previously serialised patches unreadable.
			FromChecksum = (StylePatchChecksum)info.GetValue(nameof(FromChecksum), typeof(StylePatchChecksum));
			Data = (Lst<StyleCommand>)info.GetValue(nameof(Data), typeof(Lst<StyleCommand>));
		}

		/// <summary>
		/// Object serialisation 
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Keep these keys in step with the deserialisation constructor, which reads them back
			// by the same names.
			info.AddValue(nameof(FromChecksum), FromChecksum);
			info.AddValue(nameof(Data), Data);
		}

		/// <summary>
		/// Equality
		/// </summary>
		public static bool operator ==(StylePatch x, StylePatch y) =>
			ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

		/// <summary>
		/// Inequality
		/// </summary>
		public static bool operator !=(StylePatch x, StylePatch y) =>
			!(x == y);

		/// <summary>
		/// Greater than
		/// </summary>
		public static bool operator >(StylePatch x, StylePatch y) =>
			!ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

		/// <summary>
		/// Less than
		/// </summary>
		public static bool operator <(StylePatch x, StylePatch y) =>
			!ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);

		/// <summary>
		/// Greater than or equal
		/// </summary>
		public static bool operator >=(StylePatch x, StylePatch y) =>
			ReferenceEquals(x, y) || (x != null && x.CompareTo(y) >= 0);

		/// <summary>
		/// Less than or equal
		/// </summary>
		public static bool operator <=(StylePatch x, StylePatch y) =>
			ReferenceEquals(x, y) || (x == null && y != null || x.CompareTo(y) <= 0);

		/// <summary>
		/// Equality test
		/// </summary>
		public bool Equals(StylePatch other)
		{
			// A null argument is never equal. Two nulls are settled by the == operator through
			// ReferenceEquals before this is reached.
			if (isnull(other))
			{
				return false;
			}

			// Fields are compared in declaration order and the first difference ends the test.
			// GetHashCode hashes the same two fields, so equal patches hash alike.
			if (!default(EqDefault<StylePatchChecksum>).Equals(FromChecksum, other.FromChecksum))
			{
				return false;
			}

			if (!default(EqDefault<Lst<StyleCommand>>).Equals(Data, other.Data))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Equality test
		/// </summary>
		public override bool Equals(object obj) =>
			obj is StylePatch dobj && Equals(dobj);

		/// <summary>
		/// Comparison.  For sorting.
		/// </summary>
		public int CompareTo(object obj)
		{
			// Anything that is not a StylePatch, null included, compares as smaller, so this
			// instance sorts after it.
			if (!(obj is StylePatch sobj))
				return 1;

			return CompareTo(sobj);
		}

		/// <summary>
		/// Comparison.  For sorting.
		/// </summary>
		public int CompareTo(StylePatch other)
		{
			// Null sorts before every instance.
			if (isnull(other)) return 1;

			var res = 0;

			// The checksum is the primary sort key. The command list only breaks ties between
			// patches with the same checksum.
			res = default(OrdDefault<StylePatchChecksum>).Compare(FromChecksum, other.FromChecksum);

			if (res != 0)
				return res;

			res = default(OrdDefault<Lst<StyleCommand>>).Compare(Data, other.Data);
			if (res != 0)
				return res;

			return 0;
		}

		/// <summary>
		/// Get hash code
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				// FNV-1a style mixing: the start value is the 32-bit offset basis 2166136261 read
				// as a signed int, and 16777619 is the FNV prime. The unchecked block lets the
				// multiplication wrap instead of throwing.
				int hash = -2128831035;
				hash = (default(HashableDefault<StylePatchChecksum>).GetHashCode(FromChecksum) ^ hash) * 16777619;
				hash = (default(HashableDefault<Lst<StyleCommand>>).GetHashCode(Data) ^ hash) * 16777619;

				return hash;
			}
		}

		/// <summary>
		/// Convert to string representation
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder("StylePatch(");

			// A null checksum prints as '~', giving output of the form 'StylePatch(~, ...)'.
			sb.Append(isnull(FromChecksum) ? "~" : string.Format("{0}", FromChecksum));

			sb.Append(", ");

			sb.Append(isnull(Data) ? "~" : string.Format("{0}", Data));

			sb.Append(')');

			return sb.ToString();
		}

		/// <summary>
		/// Mutate
		/// </summary>
		public StylePatch With(StylePatchChecksum FromChecksum = null, Lst<StyleCommand>? Data = null)
		{
			// Data is taken as a nullable so that 'not supplied' differs from an empty list.
			// Passing an empty list clears the commands, while a null FromChecksum keeps the
			// current one.
			return new StylePatch(
				FromChecksum ?? this.FromChecksum,
				Data == null ? this.Data : Data.Value
			);
		}

		/// <summary>
		/// Lens
		/// </summary>
		public static Lens<StylePatch, StylePatchChecksum> fromChecksum => Lens<StylePatch, StylePatchChecksum>.New(a => a.FromChecksum, a => b => b.With(FromChecksum: a));

		/// <summary>
		/// Lens
		/// </summary>
		public static Lens<StylePatch, Lst<StyleCommand>> data => Lens<StylePatch, Lst<StyleCommand>>.New(a => a.Data, a => b => b.With(Data: a));

		/// <summary>
		/// Checksum hash
		/// </summary>
		public static int GetChecksumHash(StylePatch value) =>
			ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
			{
				(ChecksumHashHelper.HashCalculator<StylePatchChecksum>.Hash, value.FromChecksum),
				(ChecksumHashHelper.HashCalculator<Lst<StyleCommand>>.Hash, value.Data)
			});

	}
}
