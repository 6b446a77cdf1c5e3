/*
 * Represents an immutable command that pairs a style id with a global setting and is one case of
 * the style command family; Match hands this instance to the global-setting handler and to no
 * other. Equality, ordering and hashing all consider StyleId and then GlobalSetting, so equal
 * commands get equal hashes and sort together. Against other command kinds, ordering compares Tag
 * values. Binary serialization stores both fields under fixed keys, which the private constructor
 * reads back.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.TypeClasses;
using static LanguageExt.Prelude;
using static LanguageExt.TypeClass;
using static LanguageExt.List;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    [Serializable]
    public sealed class CreateStyleGlobalSettingCommand : _StyleCommandBase, IEquatable<CreateStyleGlobalSettingCommand>, IComparable<CreateStyleGlobalSettingCommand>, IComparable
	{
        /// <summary>
        /// Both fields are readonly; changes are made by building a new instance through With or
        /// the lenses.
        /// </summary>
        public readonly StyleId StyleId;
        public readonly StyleGlobalSetting GlobalSetting;

        public CreateStyleGlobalSettingCommand(StyleId StyleId, StyleGlobalSetting GlobalSetting)
        {
            this.StyleId = StyleId;
            this.GlobalSetting = GlobalSetting;
        }

        /// <summary>
        /// Called by the serialization formatter; the keys StyleId and GlobalSetting must match the
        /// ones in GetObjectData exactly.
        /// </summary>
        CreateStyleGlobalSettingCommand(SerializationInfo info, StreamingContext context)
		{
			StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
			GlobalSetting = (StyleGlobalSetting)info.GetValue("GlobalSetting", typeof(StyleGlobalSetting));
		}

        /// <summary>
        /// Tag 20 places this case after a command with Tag 14: CompareTo(StyleCommand) returns
        /// 20.CompareTo(14), which is positive.
        /// </summary>
        public override int Tag => 20;
		/// <summary>
		/// Ignores every handler except the global-setting one, which receives this instance.
		/// </summary>
		public override RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand, Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, Func<PublishStyleCommand, RETURN> PublishStyleCommand, Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand) =>
			CreateStyleGlobalSettingCommand(this);

		public static CreateStyleGlobalSettingCommand New(StyleId StyleId, StyleGlobalSetting GlobalSetting)
		{
			return new CreateStyleGlobalSettingCommand(StyleId, GlobalSetting);
		}

		public void Deconstruct(out StyleId StyleId, out StyleGlobalSetting GlobalSetting)
		{
			StyleId = this.StyleId;
			GlobalSetting = this.GlobalSetting;
		}
		/// <summary>
		/// Writes the same two keys that the deserialization constructor reads; renaming a key on
		/// one side only breaks round-tripping.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("StyleId", StyleId);
			info.AddValue("GlobalSetting", GlobalSetting);
		}

		// Equality

		public static bool operator ==(CreateStyleGlobalSettingCommand x, CreateStyleGlobalSettingCommand y) =>
			(ReferenceEquals(x, y) || (x?.Equals(y) ?? false));
		public static bool operator !=(CreateStyleGlobalSettingCommand x, CreateStyleGlobalSettingCommand y) =>
			!(x == y);

		// Comparison

        public static bool operator >(CreateStyleGlobalSettingCommand x, CreateStyleGlobalSettingCommand y) =>
			!ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// A null on the left is less than a non-null right operand; two nulls, or the same
        /// reference, are never less.
        /// </summary>
        public static bool operator <(CreateStyleGlobalSettingCommand x, CreateStyleGlobalSettingCommand y) =>
			!ReferenceEquals(x, y) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);

        /// <summary>
        /// True for the same reference, including two nulls, and false when only the left operand
        /// is null.
        /// </summary>
        public static bool operator >=(CreateStyleGlobalSettingCommand x, CreateStyleGlobalSettingCommand y) =>
			ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

        public static bool operator <=(CreateStyleGlobalSettingCommand x, CreateStyleGlobalSettingCommand y) =>
			ReferenceEquals(x, y) || ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Stops at the first field that differs; a null argument returns false, so x.Equals(null)
        /// is always false.
        /// </summary>
        public bool Equals(CreateStyleGlobalSettingCommand other)
		{
			if(isnull(other)) return false;
			if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
			if (!default(EqDefault<StyleGlobalSetting>).Equals(GlobalSetting, other.GlobalSetting)) return false;
			return true;
		}
		public override bool Equals(object obj) =>
			obj is CreateStyleGlobalSettingCommand v && Equals(v);
        public override bool Equals(StyleCommand obj) =>
			obj is CreateStyleGlobalSettingCommand v && Equals(v);

		// IComparable

		public override int CompareTo(object obj) =>
			obj is CreateStyleGlobalSettingCommand v
				? CompareTo(v)
				: 1;
        /// <summary>
        /// A null argument gives 1, so null sorts first; a different command kind is ordered only
        /// by Tag, never by its fields.
        /// </summary>
        public override int CompareTo(StyleCommand obj) =>
			obj is CreateStyleGlobalSettingCommand v
				? CompareTo(v)
				: (obj is null ? 1 : Tag.CompareTo(obj.Tag));

        /// <summary>
        /// Orders by StyleId and, only on a tie, by GlobalSetting.
        /// </summary>
        public int CompareTo(CreateStyleGlobalSettingCommand other)
		{
			if (isnull(other)) return 1;
			int x = 0;
			x = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
			if (x != 0) return x;
			x = default(OrdDefault<StyleGlobalSetting>).Compare(GlobalSetting, other.GlobalSetting);
			if (x != 0) return x;
			return 0;
		}

		// Hashing

		public override int GetHashCode()
		{
			// Wrapping arithmetic: the multiplication overflows routinely and must not throw.
			unchecked
			{
				// Starts from the FNV offset basis and folds in StyleId and then GlobalSetting,
				// each with an XOR followed by a prime multiply; swapping the two lines would
				// change every hash.
				int hash = -2128831035;
				hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
				hash = (hash ^ default(HashableDefault<StyleGlobalSetting>).GetHashCode(GlobalSetting)) * 16777619;
				return hash;
			}
		}

		// Printing

		public override string ToString()
		{
			var sb = new StringBuilder("CreateStyleGlobalSettingCommand");
			sb.Append('(');
			// A null field prints as null, so a command with no setting reads
			// CreateStyleGlobalSettingCommand(id, null).
			sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
			sb.Append(", ");
			sb.Append(isnull(GlobalSetting) ? "null" : $"{GlobalSetting}");
			sb.Append(')');
			return sb.ToString();
        }

        /// <summary>
        /// Omitted or null arguments keep the current field, so this can replace values but can
        /// never clear one to null.
        /// </summary>
        public CreateStyleGlobalSettingCommand With(StyleId StyleId = null, StyleGlobalSetting GlobalSetting = null) =>
            new CreateStyleGlobalSettingCommand(
				StyleId ?? this.StyleId, 
				GlobalSetting ?? this.GlobalSetting);

		/// <summary>
		/// Each property returns the same shared lens from LensStatics.
		/// </summary>
		public static Lens<CreateStyleGlobalSettingCommand, StyleId> styleId => LensStatics.styleId;

		public static Lens<CreateStyleGlobalSettingCommand, StyleGlobalSetting> globalSetting => LensStatics.globalSetting;

		static class LensStatics
		{
			public static readonly Lens<CreateStyleGlobalSettingCommand, StyleId> styleId =
				Lens<CreateStyleGlobalSettingCommand, StyleId>.New(
					Get: a => a.StyleId,
					Set: s => a => a.With(StyleId: s));

			/// <summary>
			/// Set builds a new command via With and leaves the source instance untouched; a null
			/// value keeps the old setting.
			/// </summary>
			public static readonly Lens<CreateStyleGlobalSettingCommand, StyleGlobalSetting> globalSetting =
				Lens<CreateStyleGlobalSettingCommand, StyleGlobalSetting>.New(
					Get: a => a.GlobalSetting,
					Set: s => a => a.With(GlobalSetting: s));
		}
	}
}
