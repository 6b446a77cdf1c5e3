/*
 * Immutable command recording that an option was created in a style; it carries a style id, a
 * check id and the option itself. Instances are built with the constructor or New and read back
 * with Deconstruct. They are copied with changes through With or the static lenses. Match
 * dispatches them and always calls the handler for this case. Equality, ordering and hashing all
 * walk the same three fields in the order StyleId, CheckId, Option. Serialization stores the
 * fields under named keys that the private constructor reads back.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
	/// <summary>
	/// An option has been created in a style
	/// </summary>
	[Serializable]
	public sealed class CreateStyleOptionCommand : _StyleCommandBase, IEquatable<CreateStyleOptionCommand>, IComparable<CreateStyleOptionCommand>, IComparable
	{
		public readonly StyleId StyleId;

		public readonly CheckId CheckId;

		public readonly StyleOption Option;

		public CreateStyleOptionCommand(StyleId StyleId,CheckId CheckId,StyleOption Option)
		{
			this.StyleId = StyleId;
			this.CheckId = CheckId;
			this.Option = Option;
		}

		/// <summary>
		/// Deserialization constructor; its keys must match those written in GetObjectData, because
		/// GetValue throws when a key is missing.
		/// </summary>
		CreateStyleOptionCommand(SerializationInfo info, StreamingContext context)
		{
			this.StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
			this.CheckId = (CheckId)info.GetValue("CheckId", typeof(CheckId));
			this.Option = (StyleOption)info.GetValue("Option", typeof(StyleOption));
		}

		/// <summary>
		/// CompareTo(StyleCommand) uses this value to order this command against other command
		/// kinds.
		/// </summary>
		public override int Tag =>8;

		/// <summary>
		/// Ignores every handler except the CreateStyleOptionCommand one and passes this instance
		/// to it.
		/// </summary>
		public override RETURN Match<RETURN>(Func<CreateStyleCommand,RETURN> CreateStyleCommand,Func<UpdateStyleCommand,RETURN> UpdateStyleCommand,Func<DeleteStyleCommand,RETURN> DeleteStyleCommand,Func<PublishStyleCommand,RETURN> PublishStyleCommand,Func<CreateStyleChoiceCommand,RETURN> CreateStyleChoiceCommand,Func<UpdateStyleChoiceCommand,RETURN> UpdateStyleChoiceCommand,Func<DeleteStyleChoiceCommand,RETURN> DeleteStyleChoiceCommand,Func<CreateStyleOptionCommand,RETURN> CreateStyleOptionCommand,Func<UpdateStyleOptionCommand,RETURN> UpdateStyleOptionCommand,Func<DeleteStyleOptionCommand,RETURN> DeleteStyleOptionCommand,Func<CreateStyleCustomOptionCommand,RETURN> CreateStyleCustomOptionCommand,Func<UpdateStyleCustomOptionCommand,RETURN> UpdateStyleCustomOptionCommand,Func<DeleteStyleCustomOptionCommand,RETURN> DeleteStyleCustomOptionCommand,Func<CreateStyleFineTuningCommand,RETURN> CreateStyleFineTuningCommand,Func<UpdateStyleFineTuningCommand,RETURN> UpdateStyleFineTuningCommand,Func<DeleteStyleFineTuningCommand,RETURN> DeleteStyleFineTuningCommand,Func<CreateStyleCustomCheckCommand,RETURN> CreateStyleCustomCheckCommand,Func<UpdateStyleCustomCheckCommand,RETURN> UpdateStyleCustomCheckCommand,Func<DeleteStyleCustomCheckCommand,RETURN> DeleteStyleCustomCheckCommand,Func<CreateStyleGlobalSettingCommand,RETURN> CreateStyleGlobalSettingCommand,Func<UpdateStyleGlobalSettingCommand,RETURN> UpdateStyleGlobalSettingCommand,Func<DeleteStyleGlobalSettingCommand,RETURN> DeleteStyleGlobalSettingCommand) =>
			CreateStyleOptionCommand(this);

		public static CreateStyleOptionCommand New(StyleId StyleId,CheckId CheckId,StyleOption Option) =>
			new CreateStyleOptionCommand(StyleId: StyleId, CheckId: CheckId, Option: Option);

		public void Deconstruct(out StyleId StyleId,out CheckId CheckId,out StyleOption Option)
		{
			StyleId = this.StyleId;
			CheckId = this.CheckId;
			Option = this.Option;
		}

		/// <summary>
		/// Writes the three fields under the same keys the serialization constructor reads.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("StyleId", this.StyleId);
			info.AddValue("CheckId", this.CheckId);
			info.AddValue("Option", this.Option);
		}

		/// <summary>
		/// Returns true for the same reference, including two nulls. A null left side with a
		/// non-null right side falls through the ?? to false.
		/// </summary>
		public static bool operator ==(CreateStyleOptionCommand x, CreateStyleOptionCommand y) =>
			object.ReferenceEquals(x, y)
				? true
				: x?.Equals(y) ?? false;

		public static bool operator !=(CreateStyleOptionCommand x, CreateStyleOptionCommand y) =>
			!(x == y);

		/// <summary>
		/// A null left side is never greater. A non-null left side against null is greater, because
		/// CompareTo returns 1 for null.
		/// </summary>
		public static bool operator >(CreateStyleOptionCommand x, CreateStyleOptionCommand y) =>
			!object.ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

		/// <summary>
		/// Null sorts before any non-null command, so null &lt; command is true.
		/// </summary>
		public static bool operator <(CreateStyleOptionCommand x, CreateStyleOptionCommand y) =>
			!object.ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

		public static bool operator >=(CreateStyleOptionCommand x, CreateStyleOptionCommand y) =>
			object.ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);

		public static bool operator <=(CreateStyleOptionCommand x, CreateStyleOptionCommand y) =>
			object.ReferenceEquals(x, y) || ((x is null && !(y is null)) || x.CompareTo(y) <= 0);

		/// <summary>
		/// Checks each field with LanguageExt's default equality and stops at the first mismatch; a
		/// null other is never equal.
		/// </summary>
		public bool Equals(CreateStyleOptionCommand other)
		{
			if (isnull(other))
			{
				return false;
			}

			if (!default(EqDefault<StyleId>).Equals(this.StyleId, other.StyleId))
			{
				return false;
			}

			if (!default(EqDefault<CheckId>).Equals(this.CheckId, other.CheckId))
			{
				return false;
			}

			if (!default(EqDefault<StyleOption>).Equals(this.Option, other.Option))
			{
				return false;
			}

			return true;
		}

		public override bool Equals(object obj) =>
			obj is CreateStyleOptionCommand x && Equals(x);

		public override bool Equals(StyleCommand obj) =>
			obj is CreateStyleOptionCommand x && Equals(x);

		/// <summary>
		/// Any object that is not this type, including null, makes this command compare as greater.
		/// </summary>
		public override int CompareTo(object obj) =>
			obj is CreateStyleOptionCommand x
				? CompareTo(x)
				: (1);

		/// <summary>
		/// Two commands of this type compare by fields. A different command kind is ordered by Tag
		/// alone, ignoring field values. For example, against a kind whose tag is below 8, this
		/// returns 1.
		/// </summary>
		public override int CompareTo(StyleCommand obj) =>
			obj is CreateStyleOptionCommand x
				? CompareTo(x)
				: (obj is null)
					? 1
					: Tag.CompareTo(obj.Tag);

		/// <summary>
		/// Orders lexicographically: StyleId decides first, CheckId breaks ties, then Option. For
		/// example, with equal StyleIds and different CheckIds, the CheckId comparison is returned.
		/// </summary>
		public int CompareTo(CreateStyleOptionCommand other)
		{
			if (isnull(other))
			{
				return 1;
			}

			int __cmp = 0;

			__cmp = default(OrdDefault<StyleId>).Compare(this.StyleId, other.StyleId);
			if (__cmp != 0)
			{
				return __cmp;
			}

			__cmp = default(OrdDefault<CheckId>).Compare(this.CheckId, other.CheckId);
			if (__cmp != 0)
			{
				return __cmp;
			}

			__cmp = default(OrdDefault<StyleOption>).Compare(this.Option, other.Option);
			if (__cmp != 0)
			{
				return __cmp;
			}

			return 0;
		}

		public override int GetHashCode()
		{
			// Uses FNV-style mixing: it starts from the offset basis, then XORs in each field's
			// hash and multiplies by the prime. The unchecked cast is needed because the basis
			// exceeds int.MaxValue. Swapping field order would change the result.
			int hash = unchecked((int)2166136261);

			hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(this.StyleId)) * 16777619;

			hash = (hash ^ default(HashableDefault<CheckId>).GetHashCode(this.CheckId)) * 16777619;

			hash = (hash ^ default(HashableDefault<StyleOption>).GetHashCode(this.Option)) * 16777619;

			return hash;
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder("CreateStyleOptionCommand");
			sb.Append('(');
			// Each field is guarded by isnull, so a null field prints as the word null, as in
			// CreateStyleOptionCommand(null, ..., ...).
			sb.Append(isnull(this.StyleId) ? "null" : $"{this.StyleId}");
			sb.Append(", ");
			sb.Append(isnull(this.CheckId) ? "null" : $"{this.CheckId}");
			sb.Append(", ");
			sb.Append(isnull(this.Option) ? "null" : $"{this.Option}");
			sb.Append(')');
			return sb.ToString();
		}

		/// <summary>
		/// A null argument means keep the current value, so With cannot clear a field to null; it
		/// always returns a new instance.
		/// </summary>
		public CreateStyleOptionCommand With(
			StyleId StyleId = null,
			CheckId CheckId = null,
			StyleOption Option = null
			) =>
			new CreateStyleOptionCommand(
				StyleId ?? this.StyleId,
				CheckId ?? this.CheckId,
				Option ?? this.Option);

		/// <summary>
		/// The lens setters go through With, so setting a field to null through a lens keeps the
		/// old value. The lenses are built once and cached here.
		/// </summary>
		private static class L
		{
			public static readonly Lens<CreateStyleOptionCommand, StyleId> StyleId = Lens<CreateStyleOptionCommand, StyleId>.New(
				a => a.StyleId,
				a => b => b.With(StyleId: a));

			public static readonly Lens<CreateStyleOptionCommand, CheckId> CheckId = Lens<CreateStyleOptionCommand, CheckId>.New(
				a => a.CheckId,
				a => b => b.With(CheckId: a));

			public static readonly Lens<CreateStyleOptionCommand, StyleOption> Option = Lens<CreateStyleOptionCommand, StyleOption>.New(
				a => a.Option,
				a => b => b.With(Option: a));
		}

		/// <summary>
		/// Exposes the cached lenses from L under lower-case names.
		/// </summary>
		public static Lens<CreateStyleOptionCommand, StyleId> styleId => L.StyleId;

		public static Lens<CreateStyleOptionCommand, CheckId> checkId => L.CheckId;

		public static Lens<CreateStyleOptionCommand, StyleOption> option => L.Option;
	}
}
