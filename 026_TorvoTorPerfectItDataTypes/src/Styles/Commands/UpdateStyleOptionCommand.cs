/*
 * Holds one style command made of a style id, a check id and an option, as a value with
 * field-by-field equality, ordering, hashing and serialization through SerializationInfo.
 * Instances come from the constructor or New and are read through the public fields, Deconstruct
 * or the three static lenses. They are changed only by With, which builds a new instance and keeps
 * any field whose argument is null, so setting a field to null through With or a lens leaves the
 * old value in place. Match hands this instance to the one handler for its own case, and Tag
 * orders it against other kinds of style command. Equality, ordering and hashing all use the same
 * three fields in the same order: StyleId, CheckId, Option.
 */
using System;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;
using CheckId = TorvoTor.PerfectIt.DataTypes.Checks.CheckId;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
	/// <summary>
	/// The three fields are readonly and nothing here assigns them after construction, so a
	/// different value always means a new instance.
	/// </summary>
	[Serializable]
	public sealed class UpdateStyleOptionCommand : _StyleCommandBase, IEquatable<UpdateStyleOptionCommand>, IComparable<UpdateStyleOptionCommand>, IComparable
	{
		public readonly StyleId StyleId;
		public readonly CheckId CheckId;
		public readonly StyleOption Option;

		/// <summary>
		/// Stores the arguments exactly as given, with no null checks; New does nothing more than
		/// call this constructor.
		/// </summary>
		public UpdateStyleOptionCommand(StyleId StyleId, CheckId CheckId, StyleOption Option)
		{
			this.StyleId = StyleId;
			this.CheckId = CheckId;
			this.Option = Option;
		}

		/// <summary>
		/// Used when deserializing: reads the entries back under the same nameof keys that
		/// GetObjectData writes, so renaming a field changes its key and data written under the old
		/// name can no longer be read.
		/// </summary>
		UpdateStyleOptionCommand(SerializationInfo info, StreamingContext context)
		{
			StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
			CheckId = (Checks.CheckId)info.GetValue(nameof(CheckId), typeof(CheckId));
			Option = (StyleOption)info.GetValue(nameof(Option), typeof(StyleOption));
		}

		/// <summary>
		/// When CompareTo receives a StyleCommand of another case, the order comes from comparing
		/// the two Tag values, so changing this number moves this case relative to other kinds of
		/// command.
		/// </summary>
		public override int Tag => 9;

		/// <summary>
		/// Only the UpdateStyleOptionCommand handler is invoked, with this instance; every other
		/// handler must still be supplied but is ignored.
		/// </summary>
		public override RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand, Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, Func<PublishStyleCommand, RETURN> PublishStyleCommand, Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand) =>
			UpdateStyleOptionCommand(this);

		[Pure]
		public static UpdateStyleOptionCommand New(StyleId StyleId, CheckId CheckId, StyleOption Option) =>
			new UpdateStyleOptionCommand(StyleId, CheckId, Option);

		/// <summary>
		/// Initiates a deconstruction of the fields
		/// </summary>
		public void Deconstruct
		(
			out StyleId StyleId,
			out CheckId CheckId,
			out StyleOption Option
		)
		{
			StyleId = this.StyleId;
			CheckId = this.CheckId;
			Option = this.Option;
		}

		/// <summary>
		/// Serialise the object
		/// </summary>
		[Pure]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Each key comes from nameof, so it matches the lookup in the deserialization
			// constructor.
			info.AddValue(nameof(StyleId), StyleId);
			info.AddValue(nameof(CheckId), CheckId);
			info.AddValue(nameof(Option), Option);
		}

		[Pure]
		public static bool operator ==(UpdateStyleOptionCommand x, UpdateStyleOptionCommand y)
		{
			// Two nulls are equal and a single null is unequal, so Equals is reached only when
			// both sides are present.
			if (x is null && y is null)
				return true;
			else
				if (x is null || y is null)
				return false;
			else
				return x.Equals(y);
		}

		[Pure]
		public static bool operator !=(UpdateStyleOptionCommand x, UpdateStyleOptionCommand y) => !(x == y);

		[Pure]
		public static bool operator >(UpdateStyleOptionCommand x, UpdateStyleOptionCommand y)
		{
			// Null ranks below any instance: a null x against a non-null y gives false, and a
			// non-null x against a null y gives true, just as CompareTo returns 1 for a null
			// argument.
			if (x is null && y is null)
				return false;
			else
				if (x is null || y is null)
				return y is null;
			else
				return x.CompareTo(y) > 0;
		}

		[Pure]
		public static bool operator <(UpdateStyleOptionCommand x, UpdateStyleOptionCommand y)
		{
			// Mirrors the greater-than operator, so a null x is less than any non-null y.
			if (x is null && y is null)
				return false;
			else
				if (x is null || y is null)
				return x is null;
			else
				return x.CompareTo(y) < 0;
		}

		[Pure]
		public static bool operator >=(UpdateStyleOptionCommand x, UpdateStyleOptionCommand y)
		{
			// Two nulls count as equal, so they satisfy >= and <= but not > or <.
			if (x is null && y is null)
				return true;
			else
				if (x is null || y is null)
				return y is null;
			else
				return x.CompareTo(y) >= 0;
		}

		[Pure]
		public static bool operator <=(UpdateStyleOptionCommand x, UpdateStyleOptionCommand y)
		{
			if (x is null && y is null)
				return true;
			else
				if (x is null || y is null)
				return x is null;
			else
				return x.CompareTo(y) <= 0;
		}

		/// <summary>
		/// Equals override
		/// </summary>
		[Pure]
		public bool Equals(UpdateStyleOptionCommand other)
		{
			// Compares with the LanguageExt default equality instances in field order and stops at
			// the first field that differs. This is the only equality check; Equals(object) and
			// Equals(StyleCommand) return false for any other type.
			if (isnull(other)) return false;
			if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
			if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
			if (!default(EqDefault<StyleOption>).Equals(Option, other.Option)) return false;
			return true;
		}

		/// <summary>
		/// Equals override
		/// </summary>
		[Pure]
		public override bool Equals(object obj) =>
			obj is UpdateStyleOptionCommand x
				? Equals(x)
				: false;

		/// <summary>
		/// Equals override
		/// </summary>
		[Pure]
		public override bool Equals(StyleCommand obj) =>
			obj is UpdateStyleOptionCommand x
				? Equals(x)
				: false;


		/// <summary>
		/// Ordering operation
		/// </summary>
		[Pure]
		public override int CompareTo(object obj) =>
			obj as UpdateStyleOptionCommand is var objCast && objCast == null
				? 1
				: CompareTo(objCast);

		/// <summary>
		/// Ordering operation
		/// </summary>
		[Pure]
		public override int CompareTo(StyleCommand obj) =>
			obj as UpdateStyleOptionCommand is var objCast && objCast == null
				? isnull(obj) ? 1 : Tag.CompareTo(obj.Tag)
				: CompareTo(objCast);

		/// <summary>
		/// Ordering operation
		/// </summary>
		[Pure]
		public int CompareTo(UpdateStyleOptionCommand other)
		{
			// Compares fields in order: StyleId decides first, then CheckId, then Option. For
			// example, equal StyleIds and different CheckIds return the CheckId result, and Option
			// is never compared.
			var x = 0;
			// A null argument sorts below any instance, so this instance compares greater.
			if (isnull(other)) return 1;
			x = default(OrdDefault<StyleId>).Compare(this.StyleId, other.StyleId);
			if (x != 0) return x;
			x = default(OrdDefault<CheckId>).Compare(this.CheckId, other.CheckId);
			if (x != 0) return x;
			x = default(OrdDefault<StyleOption>).Compare(this.Option, other.Option);
			if (x != 0) return x;
			return 0;
		}

		/// <summary>
		/// Get hash code
		/// </summary>
		[Pure]
		public override int GetHashCode()
		{
			// unchecked lets the multiplications wrap on overflow instead of throwing.
			unchecked
			{
				// FNV-1a style hash: start from the 32-bit offset basis, then for each field XOR
				// in its hash and multiply by the FNV prime. Equal instances give equal hashes
				// because Equals compares these same three fields.
				int hash = -2128831035;
				hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
				hash = (hash ^ default(HashableDefault<CheckId>).GetHashCode(CheckId)) * 16777619;
				hash = (hash ^ default(HashableDefault<StyleOption>).GetHashCode(Option)) * 16777619;
				return hash;
			}
		}

		/// <summary>
		/// To string override
		/// </summary>
		[Pure]
		public override string ToString()
		{
			// Produces text such as "UpdateStyleOptionCommand(StyleId: a, CheckId: b, Option: c)".
			// A null field is written as its bare name with no value.
			var sb = new System.Text.StringBuilder("UpdateStyleOptionCommand(");
			sb.Append(isnull(StyleId) ? "StyleId" : $"StyleId: {StyleId}");
			sb.Append(", ");
			sb.Append(isnull(CheckId) ? "CheckId" : $"CheckId: {CheckId}");
			sb.Append(", ");
			sb.Append(isnull(Option) ? "Option" : $"Option: {Option}");
			sb.Append(')');
			return sb.ToString();
		}

		/// <summary>
		/// Construct a new structure with the items provided
		/// </summary>
		[Pure]
		public UpdateStyleOptionCommand With(
			StyleId StyleId = null,
			CheckId? CheckId = null,
			StyleOption Option = null) =>
			new UpdateStyleOptionCommand(
				StyleId ?? this.StyleId,
				CheckId ?? this.CheckId,
				Option ?? this.Option);

		/// <summary>
		/// StyleId lens
		/// </summary>
		[Pure]
		public static Lens<UpdateStyleOptionCommand, StyleId> styleId =>
			Lens<UpdateStyleOptionCommand, StyleId>.New(a => a.StyleId, b => a => a.With(StyleId : b));

		/// <summary>
		/// CheckId lens
		/// </summary>
		[Pure]
		public static Lens<UpdateStyleOptionCommand, CheckId> checkId =>
			Lens<UpdateStyleOptionCommand, CheckId>.New(a => a.CheckId, b => a => a.With(CheckId : b));

		/// <summary>
		/// Option lens
		/// </summary>
		[Pure]
		public static Lens<UpdateStyleOptionCommand, StyleOption> option =>
			Lens<UpdateStyleOptionCommand, StyleOption>.New(a => a.Option, b => a => a.With(Option : b));
	}
}
