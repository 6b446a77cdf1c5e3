/*
 * Represents an immutable command that carries a style id, a check id and a fine-tuning value, and
 * is one case of the style command family. Match dispatches on it by calling only the handler for
 * this case. Equality, ordering and hashing all walk the three fields in the same order. Ordering
 * against other command kinds falls back to comparing Tag values. Binary serialization writes and
 * reads the fields under fixed key names, and With and the three lenses return modified copies
 * instead of mutating the instance.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.TypeClasses;
using TorvoTor.PerfectIt.DataTypes.Checks;
using static LanguageExt.Prelude;
using static LanguageExt.TypeClass;
using static LanguageExt.List;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    [Serializable]
    public sealed class CreateStyleFineTuningCommand : _StyleCommandBase, IEquatable<CreateStyleFineTuningCommand>, IComparable<CreateStyleFineTuningCommand>, IComparable
	{
        /// <summary>
        /// Fields are readonly and are set only in the constructors, so an instance never changes
        /// after creation; modified versions come from With.
        /// </summary>
        public readonly StyleId StyleId;
        public readonly CheckId CheckId;
        public readonly StyleFineTuning FineTuning;

        public CreateStyleFineTuningCommand(StyleId StyleId, CheckId CheckId, StyleFineTuning FineTuning)
        {
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.FineTuning = FineTuning;
        }

        /// <summary>
        /// Deserialization constructor; its key strings must match the ones written in
        /// GetObjectData, or GetValue cannot find the entries.
        /// </summary>
        CreateStyleFineTuningCommand(SerializationInfo info, StreamingContext context)
		{
			StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
			CheckId = (CheckId)info.GetValue("CheckId", typeof(CheckId));
			FineTuning = (StyleFineTuning)info.GetValue("FineTuning", typeof(StyleFineTuning));
		}

        /// <summary>
        /// Case number that CompareTo(StyleCommand) uses to order this command against other kinds;
        /// against a command whose Tag is 20, the result is 14.CompareTo(20), which is negative.
        /// </summary>
        public override int Tag => 14;
		/// <summary>
		/// Of all the handlers passed in, only the fine-tuning one is invoked, with this instance
		/// as its argument; the rest are ignored.
		/// </summary>
		public override RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand, Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, Func<PublishStyleCommand, RETURN> PublishStyleCommand, Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand) =>
			CreateStyleFineTuningCommand(this);

		public static CreateStyleFineTuningCommand New(StyleId StyleId, CheckId CheckId, StyleFineTuning FineTuning)
		{
			return new CreateStyleFineTuningCommand(StyleId, CheckId, FineTuning);
		}

		public void Deconstruct(out StyleId StyleId, out CheckId CheckId, out StyleFineTuning FineTuning)
		{
			StyleId = this.StyleId;
			CheckId = this.CheckId;
			FineTuning = this.FineTuning;
		}
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("StyleId", StyleId);
			info.AddValue("CheckId", CheckId);
			info.AddValue("FineTuning", FineTuning);
		}

		// Equality

		public static bool operator ==(CreateStyleFineTuningCommand x, CreateStyleFineTuningCommand y) =>
			(ReferenceEquals(x, y) || (x?.Equals(y) ?? false));
		/// <summary>
		/// Negates ==, which treats two nulls as equal and a null against a non-null as unequal
		/// before Equals is ever called.
		/// </summary>
		public static bool operator !=(CreateStyleFineTuningCommand x, CreateStyleFineTuningCommand y) =>
			!(x == y);

		// Comparison

        public static bool operator >(CreateStyleFineTuningCommand x, CreateStyleFineTuningCommand y) =>
			!ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// A null left operand is less than any non-null right one; a non-null left compared with
        /// null gets 1 from CompareTo, so it is never less.
        /// </summary>
        public static bool operator <(CreateStyleFineTuningCommand x, CreateStyleFineTuningCommand y) =>
			!ReferenceEquals(x, y) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);

        public static bool operator >=(CreateStyleFineTuningCommand x, CreateStyleFineTuningCommand y) =>
			ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

        /// <summary>
        /// The same reference, including two nulls, counts as less-or-equal; otherwise this follows
        /// the rule for &lt; with ties included.
        /// </summary>
        public static bool operator <=(CreateStyleFineTuningCommand x, CreateStyleFineTuningCommand y) =>
			ReferenceEquals(x, y) || ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Compares field by field with the library's default equality and stops at the first
        /// mismatch; a null argument is never equal.
        /// </summary>
        public bool Equals(CreateStyleFineTuningCommand other)
		{
			if(isnull(other)) return false;
			if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
			if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
			if (!default(EqDefault<StyleFineTuning>).Equals(FineTuning, other.FineTuning)) return false;
			return true;
		}
		public override bool Equals(object obj) =>
			obj is CreateStyleFineTuningCommand v && Equals(v);
        /// <summary>
        /// Base-typed equality succeeds only when the other command is this same case with equal
        /// fields.
        /// </summary>
        public override bool Equals(StyleCommand obj) =>
			obj is CreateStyleFineTuningCommand v && Equals(v);

		// IComparable

		public override int CompareTo(object obj) =>
			obj is CreateStyleFineTuningCommand v
				? CompareTo(v)
				: 1;
        /// <summary>
        /// The same case compares by fields, a different case orders by Tag, and a null argument
        /// returns 1, so null sorts before every command.
        /// </summary>
        public override int CompareTo(StyleCommand obj) =>
			obj is CreateStyleFineTuningCommand v
				? CompareTo(v)
				: (obj is null ? 1 : Tag.CompareTo(obj.Tag));

        /// <summary>
        /// Lexicographic order: StyleId first, then CheckId, then FineTuning; a later field is
        /// consulted only when all earlier ones tie.
        /// </summary>
        public int CompareTo(CreateStyleFineTuningCommand other)
		{
			if (isnull(other)) return 1;
			int x = 0;
			x = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
			if (x != 0) return x;
			x = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
			if (x != 0) return x;
			x = default(OrdDefault<StyleFineTuning>).Compare(FineTuning, other.FineTuning);
			if (x != 0) return x;
			return 0;
		}

		// Hashing

		public override int GetHashCode()
		{
			// Unchecked lets the multiplications wrap on overflow instead of throwing when the
			// build uses checked arithmetic.
			unchecked
			{
				// FNV-1a style mixing: each field's hash is XORed in and then multiplied by the
				// prime, so field order affects the result; the order matches the one Equals uses.
				int hash = -2128831035;
				hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
				hash = (hash ^ default(HashableDefault<CheckId>).GetHashCode(CheckId)) * 16777619;
				hash = (hash ^ default(HashableDefault<StyleFineTuning>).GetHashCode(FineTuning)) * 16777619;
				return hash;
			}
		}

		// Printing

		public override string ToString()
		{
			var sb = new StringBuilder("CreateStyleFineTuningCommand");
			sb.Append('(');
			// A null field prints as the word null, so a command with no check id reads
			// CreateStyleFineTuningCommand(s1, null, f1).
			sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
			sb.Append(", ");
			sb.Append(isnull(CheckId) ? "null" : $"{CheckId}");
			sb.Append(", ");
			sb.Append(isnull(FineTuning) ? "null" : $"{FineTuning}");
			sb.Append(')');
			return sb.ToString();
        }

        /// <summary>
        /// A null argument means keep the current value, so With cannot set a field to null; With()
        /// with no arguments returns an equal copy.
        /// </summary>
        public CreateStyleFineTuningCommand With(StyleId StyleId = null, CheckId CheckId = null, StyleFineTuning FineTuning = null) =>
            new CreateStyleFineTuningCommand(
				StyleId ?? this.StyleId, 
				CheckId ?? this.CheckId, 
				FineTuning ?? this.FineTuning);

		/// <summary>
		/// Lens accessors return the shared instances held in LensStatics.
		/// </summary>
		public static Lens<CreateStyleFineTuningCommand, StyleId> styleId => LensStatics.styleId;

		public static Lens<CreateStyleFineTuningCommand, CheckId> checkId => LensStatics.checkId;

		public static Lens<CreateStyleFineTuningCommand, StyleFineTuning> fineTuning => LensStatics.fineTuning;

		static class LensStatics
		{
			/// <summary>
			/// The setter goes through With, so setting a null value through a lens leaves the
			/// field unchanged.
			/// </summary>
			public static readonly Lens<CreateStyleFineTuningCommand, StyleId> styleId =
				Lens<CreateStyleFineTuningCommand, StyleId>.New(
					Get: a => a.StyleId,
					Set: s => a => a.With(StyleId: s));

			public static readonly Lens<CreateStyleFineTuningCommand, CheckId> checkId =
				Lens<CreateStyleFineTuningCommand, CheckId>.New(
					Get: a => a.CheckId,
					Set: s => a => a.With(CheckId: s));

			public static readonly Lens<CreateStyleFineTuningCommand, StyleFineTuning> fineTuning =
				Lens<CreateStyleFineTuningCommand, StyleFineTuning>.New(
					Get: a => a.FineTuning,
					Set: s => a => a.With(FineTuning: s));
		}
	}
}
