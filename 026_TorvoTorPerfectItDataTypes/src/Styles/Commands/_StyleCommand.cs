/*
 * Defines two immutable style commands, each a case of the StyleCommand union built on
 * _StyleCommandBase. One carries a style identifier and a style definition; the other carries a
 * style identifier, a check identifier, an optional group and a choice. Match hands the instance
 * to the single delegate for its own case, and Tag decides order between commands of different
 * cases. Equality, ordering and hashing all walk the fields in declaration order using
 * LanguageExt's default Eq, Ord and Hashable instances. With builds a changed copy, the static
 * lenses read or rewrite one field through With, and serialization stores each field under its own
 * name.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.UnsafeValueAccess;

using Newtonsoft.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
	/// <summary>
	/// Holds a style identifier, a check identifier, an optional group and a choice; every field is
	/// readonly, so an instance never changes after construction and edits go through With or the
	/// lenses.
	/// </summary>
	[Serializable]
	public sealed class CreateStyleChoiceCommand : _StyleCommandBase, IEquatable<CreateStyleChoiceCommand>, IComparable<CreateStyleChoiceCommand>, IComparable
	{
		/// <summary>
		/// Goes between the field entries that ToString writes.
		/// </summary>
		private const string Separator = ", ";

		public readonly StyleId StyleId;
		public readonly CheckId CheckId;
		/// <summary>
		/// None means the choice has no group. Equality, ordering and hashing all include this
		/// field, so a command with None never equals one with Some.
		/// </summary>
		public readonly Option<StyleChoiceGroup> Group;
		public readonly StyleChoice Choice;

		public CreateStyleChoiceCommand(StyleId StyleId, CheckId CheckId, Option<StyleChoiceGroup> Group, StyleChoice Choice)
		{
			this.StyleId = StyleId;
			this.CheckId = CheckId;
			this.Group = Group;
			this.Choice = Choice;
		}

		/// <summary>
		/// Reads back the four entries written by GetObjectData. The keys come from nameof, so
		/// renaming a field changes its key, and data saved under the old name will no longer be
		/// found.
		/// </summary>
		private CreateStyleChoiceCommand(SerializationInfo info, StreamingContext context)
		{
			StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
			CheckId = (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId));
			Group = (Option<StyleChoiceGroup>)info.GetValue(nameof(Group), typeof(Option<StyleChoiceGroup>));
			Choice = (StyleChoice)info.GetValue(nameof(Choice), typeof(StyleChoice));
		}

		/// <summary>
		/// Orders this case against other StyleCommand cases in CompareTo(StyleCommand). It must
		/// differ from every other case's Tag, or two commands of different cases would compare as
		/// 0 while Equals reports them unequal.
		/// </summary>
		public override int Tag => 5;

		/// <summary>
		/// Only the CreateStyleChoiceCommand delegate is invoked, with this instance; all the other
		/// delegates are ignored.
		/// </summary>
		public override RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand, Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, Func<PublishStyleCommand, RETURN> PublishStyleCommand, Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand)
		{
			return CreateStyleChoiceCommand(this);
		}

		public static CreateStyleChoiceCommand New(StyleId StyleId, CheckId CheckId, Option<StyleChoiceGroup> Group, StyleChoice Choice)
		{
			return new CreateStyleChoiceCommand(StyleId, CheckId, Group, Choice);
		}

		public void Deconstruct(out StyleId StyleId, out CheckId CheckId, out Option<StyleChoiceGroup> Group, out StyleChoice Choice)
		{
			StyleId = this.StyleId;
			CheckId = this.CheckId;
			Group = this.Group;
			Choice = this.Choice;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue(nameof(StyleId), StyleId);
			info.AddValue(nameof(CheckId), CheckId);
			info.AddValue(nameof(Group), Group);
			info.AddValue(nameof(Choice), Choice);
		}

		/// <summary>
		/// Two nulls, or the same instance, give true. Otherwise a null x gives false through the
		/// null-conditional, and a non-null x defers to the field-by-field Equals.
		/// </summary>
		public static bool operator ==(CreateStyleChoiceCommand x, CreateStyleChoiceCommand y)
		{
			if (!ReferenceEquals(x, y))
			{
				return x?.Equals(y) ?? false;
			}
			return true;
		}

		public static bool operator !=(CreateStyleChoiceCommand x, CreateStyleChoiceCommand y)
		{
			return !(x == y);
		}

		public static bool operator >(CreateStyleChoiceCommand x, CreateStyleChoiceCommand y)
		{
			// A null x is never greater. A non-null x against a null y is greater, because
			// CompareTo returns 1 for null.
			return !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
		}

		public static bool operator <(CreateStyleChoiceCommand x, CreateStyleChoiceCommand y)
		{
			// A null x sorts below any non-null y; two nulls or the same instance are not less
			// than each other.
			return !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);
		}

		public static bool operator >=(CreateStyleChoiceCommand x, CreateStyleChoiceCommand y)
		{
			return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0);
		}

		public static bool operator <=(CreateStyleChoiceCommand x, CreateStyleChoiceCommand y)
		{
			// True for the same instance or two nulls, for a null x with any y, and for a non-null
			// x whose CompareTo against y is not positive.
			return ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0);
		}

		/// <summary>
		/// Compares the fields in declaration order and stops at the first mismatch; a null other
		/// is never equal.
		/// </summary>
		public bool Equals(CreateStyleChoiceCommand other)
		{
			if (isnull(other))
			{
				return false;
			}
			if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId))
			{
				return false;
			}
			if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId))
			{
				return false;
			}
			if (!default(EqDefault<Option<StyleChoiceGroup>>).Equals(Group, other.Group))
			{
				return false;
			}
			if (!default(EqDefault<StyleChoice>).Equals(Choice, other.Choice))
			{
				return false;
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			var command = obj as CreateStyleChoiceCommand;
			return !ReferenceEquals(command, null) && Equals(command);
		}

		/// <summary>
		/// A command of any other StyleCommand case gives false, even when it carries matching
		/// identifiers.
		/// </summary>
		public override bool Equals(StyleCommand obj)
		{
			var command = obj as CreateStyleChoiceCommand;
			return !ReferenceEquals(command, null) && Equals(command);
		}

		/// <summary>
		/// Any argument that is null or not this type returns 1, so this instance sorts after it;
		/// unlike the StyleCommand overload, Tag is not consulted here.
		/// </summary>
		public override int CompareTo(object obj)
		{
			var command = obj as CreateStyleChoiceCommand;
			if (ReferenceEquals(command, null))
			{
				return 1;
			}
			return CompareTo(command);
		}

		/// <summary>
		/// For another case, the result is the Tag comparison: against a CreateStyleCommand (Tag 1)
		/// this command (Tag 5) gives 5.CompareTo(1), a positive value, so it sorts after. A null
		/// argument gives 1.
		/// </summary>
		public override int CompareTo(StyleCommand obj)
		{
			var command = obj as CreateStyleChoiceCommand;
			if (ReferenceEquals(command, null))
			{
				if (!ReferenceEquals(obj, null))
				{
					return Tag.CompareTo(obj.Tag);
				}
				return 1;
			}
			return CompareTo(command);
		}

		/// <summary>
		/// Orders lexicographically by StyleId, then CheckId, then Group, then Choice; a later
		/// field matters only when every earlier one compares equal.
		/// </summary>
		public int CompareTo(CreateStyleChoiceCommand other)
		{
			if (isnull(other))
			{
				return 1;
			}
			int result = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
			if (result != 0)
			{
				return result;
			}
			result = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
			if (result != 0)
			{
				return result;
			}
			result = default(OrdDefault<Option<StyleChoiceGroup>>).Compare(Group, other.Group);
			if (result != 0)
			{
				return result;
			}
			result = default(OrdDefault<StyleChoice>).Compare(Choice, other.Choice);
			if (result != 0)
			{
				return result;
			}
			return 0;
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Follows the FNV-1a pattern: start from the offset basis, then for each field XOR
				// in its hash and multiply by the prime, letting the product wrap inside
				// unchecked. The same fields feed Equals, so equal commands hash alike.
				int hash = -2128831035;
				hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
				hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * 16777619;
				hash = (default(HashableDefault<Option<StyleChoiceGroup>>).GetHashCode(Group) ^ hash) * 16777619;
				hash = (default(HashableDefault<StyleChoice>).GetHashCode(Choice) ^ hash) * 16777619;
				return hash;
			}
		}

		/// <summary>
		/// Produces text such as "CreateStyleChoiceCommand(StyleId: a, CheckId: b, Group: c,
		/// Choice: d)", writing "null" in place of any null field.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder(nameof(CreateStyleChoiceCommand) + "(");
			sb.Append(isnull(StyleId) ? nameof(StyleId) + ": null" : string.Format(nameof(StyleId) + ": {0}", StyleId));
			sb.Append(Separator);
			sb.Append(isnull(CheckId) ? nameof(CheckId) + ": null" : string.Format(nameof(CheckId) + ": {0}", CheckId));
			sb.Append(Separator);
			sb.Append(isnull(Group) ? nameof(Group) + ": null" : string.Format(nameof(Group) + ": {0}", Group));
			sb.Append(Separator);
			sb.Append(isnull(Choice) ? nameof(Choice) + ": null" : string.Format(nameof(Choice) + ": {0}", Choice));
			sb.Append(')');
			return sb.ToString();
		}

		/// <summary>
		/// Each argument left null keeps the current value, so With cannot set a field to null; it
		/// returns a new instance and leaves this one as it was.
		/// </summary>
		public CreateStyleChoiceCommand With(StyleId StyleId = null, CheckId CheckId = null, Option<StyleChoiceGroup>? Group = null, StyleChoice Choice = null)
		{
			// Group is a nullable Option, so passing None replaces the group with None, while
			// omitting the argument keeps the current group.
			return new CreateStyleChoiceCommand(StyleId ?? this.StyleId, CheckId ?? this.CheckId, Group ?? this.Group, Choice ?? this.Choice);
		}

		public static Lens<CreateStyleChoiceCommand, StyleId> styleId => LensFields.styleId;

		public static Lens<CreateStyleChoiceCommand, CheckId> checkId => LensFields.checkId;

		public static Lens<CreateStyleChoiceCommand, Option<StyleChoiceGroup>> group => LensFields.group;

		public static Lens<CreateStyleChoiceCommand, StyleChoice> choice => LensFields.choice;

		/// <summary>
		/// Nested so that the lens fields are built on first use of any of the public lens
		/// properties above.
		/// </summary>
		private static class LensFields
		{
			/// <summary>
			/// The setter goes through With, so setting a null value leaves that field unchanged in
			/// the returned copy.
			/// </summary>
			public static readonly Lens<CreateStyleChoiceCommand, StyleId> styleId = Lens<CreateStyleChoiceCommand, StyleId>.New(
				command => command.StyleId,
				value => command => command.With(StyleId: value));

			public static readonly Lens<CreateStyleChoiceCommand, CheckId> checkId = Lens<CreateStyleChoiceCommand, CheckId>.New(
				command => command.CheckId,
				value => command => command.With(CheckId: value));

			public static readonly Lens<CreateStyleChoiceCommand, Option<StyleChoiceGroup>> group = Lens<CreateStyleChoiceCommand, Option<StyleChoiceGroup>>.New(
				command => command.Group,
				value => command => command.With(Group: value));

			public static readonly Lens<CreateStyleChoiceCommand, StyleChoice> choice = Lens<CreateStyleChoiceCommand, StyleChoice>.New(
				command => command.Choice,
				value => command => command.With(Choice: value));
		}
	}
	
	/// <summary>
	/// Holds the identifier of a style and its full definition; both fields are readonly, and edits
	/// produce new instances through With or the lenses.
	/// </summary>
	[Serializable]
	public sealed class CreateStyleCommand : _StyleCommandBase, IEquatable<CreateStyleCommand>, IComparable<CreateStyleCommand>, IComparable
	{
		private const string Separator = ", ";

		public readonly StyleId StyleId;
		public readonly StyleDefinition Style;

		public CreateStyleCommand(StyleId StyleId, StyleDefinition Style)
		{
			this.StyleId = StyleId;
			this.Style = Style;
		}

		/// <summary>
		/// Must read the same two keys that GetObjectData writes, in matching types, or
		/// deserialization will not restore the fields.
		/// </summary>
		private CreateStyleCommand(SerializationInfo info, StreamingContext context)
		{
			StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
			Style = (StyleDefinition)info.GetValue(nameof(Style), typeof(StyleDefinition));
		}

		/// <summary>
		/// Tag 1 sorts this case before CreateStyleChoiceCommand (Tag 5) when commands of different
		/// cases are compared as StyleCommand.
		/// </summary>
		public override int Tag => 1;

		public override RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand, Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, Func<PublishStyleCommand, RETURN> PublishStyleCommand, Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand)
		{
			return CreateStyleCommand(this);
		}

		public static CreateStyleCommand New(StyleId StyleId, StyleDefinition Style)
		{
			return new CreateStyleCommand(StyleId, Style);
		}

		public void Deconstruct(out StyleId StyleId, out StyleDefinition Style)
		{
			StyleId = this.StyleId;
			Style = this.Style;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue(nameof(StyleId), StyleId);
			info.AddValue(nameof(Style), Style);
		}

		public static bool operator ==(CreateStyleCommand x, CreateStyleCommand y)
		{
			if (!ReferenceEquals(x, y))
			{
				// A null x with a non-null y gives false; a non-null x defers to the
				// field-by-field Equals.
				return x?.Equals(y) ?? false;
			}
			return true;
		}

		public static bool operator !=(CreateStyleCommand x, CreateStyleCommand y)
		{
			return !(x == y);
		}

		public static bool operator >(CreateStyleCommand x, CreateStyleCommand y)
		{
			return !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
		}

		public static bool operator <(CreateStyleCommand x, CreateStyleCommand y)
		{
			return !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);
		}

		public static bool operator >=(CreateStyleCommand x, CreateStyleCommand y)
		{
			return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0);
		}

		public static bool operator <=(CreateStyleCommand x, CreateStyleCommand y)
		{
			return ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0);
		}

		public bool Equals(CreateStyleCommand other)
		{
			if (isnull(other))
			{
				return false;
			}
			if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId))
			{
				return false;
			}
			// Whether two definitions match is left entirely to the default equality of
			// StyleDefinition.
			if (!default(EqDefault<StyleDefinition>).Equals(Style, other.Style))
			{
				return false;
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			var command = obj as CreateStyleCommand;
			return !ReferenceEquals(command, null) && Equals(command);
		}

		public override bool Equals(StyleCommand obj)
		{
			var command = obj as CreateStyleCommand;
			return !ReferenceEquals(command, null) && Equals(command);
		}

		public override int CompareTo(object obj)
		{
			var command = obj as CreateStyleCommand;
			if (ReferenceEquals(command, null))
			{
				return 1;
			}
			return CompareTo(command);
		}

		public override int CompareTo(StyleCommand obj)
		{
			var command = obj as CreateStyleCommand;
			if (ReferenceEquals(command, null))
			{
				if (!ReferenceEquals(obj, null))
				{
					// Commands of other cases are ordered only by Tag, so here a
					// CreateStyleChoiceCommand gives 1.CompareTo(5), a negative value.
					return Tag.CompareTo(obj.Tag);
				}
				return 1;
			}
			return CompareTo(command);
		}

		/// <summary>
		/// Orders by StyleId first and compares Style only when the identifiers tie; a null other
		/// gives 1.
		/// </summary>
		public int CompareTo(CreateStyleCommand other)
		{
			if (isnull(other))
			{
				return 1;
			}
			int result = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
			if (result != 0)
			{
				return result;
			}
			result = default(OrdDefault<StyleDefinition>).Compare(Style, other.Style);
			if (result != 0)
			{
				return result;
			}
			return 0;
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Uses the same FNV-1a steps as the choice command, over StyleId then Style.
				int hash = -2128831035;
				hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
				hash = (default(HashableDefault<StyleDefinition>).GetHashCode(Style) ^ hash) * 16777619;
				return hash;
			}
		}

		public override string ToString()
		{
			var sb = new StringBuilder(nameof(CreateStyleCommand) + "(");
			sb.Append(isnull(StyleId) ? nameof(StyleId) + ": null" : string.Format(nameof(StyleId) + ": {0}", StyleId));
			sb.Append(Separator);
			sb.Append(isnull(Style) ? nameof(Style) + ": null" : string.Format(nameof(Style) + ": {0}", Style));
			sb.Append(')');
			return sb.ToString();
		}

		/// <summary>
		/// Either argument left null keeps its current value, so neither field can be cleared
		/// through With.
		/// </summary>
		public CreateStyleCommand With(StyleId StyleId = null, StyleDefinition Style = null)
		{
			return new CreateStyleCommand(StyleId ?? this.StyleId, Style ?? this.Style);
		}

		public static Lens<CreateStyleCommand, StyleId> styleId => LensFields.styleId;

		public static Lens<CreateStyleCommand, StyleDefinition> style => LensFields.style;

		private static class LensFields
		{
			public static readonly Lens<CreateStyleCommand, StyleId> styleId = Lens<CreateStyleCommand, StyleId>.New(
				command => command.StyleId,
				value => command => command.With(StyleId: value));

			/// <summary>
			/// Writes through With, so assigning a null definition through this lens returns a copy
			/// that keeps the old definition.
			/// </summary>
			public static readonly Lens<CreateStyleCommand, StyleDefinition> style = Lens<CreateStyleCommand, StyleDefinition>.New(
				command => command.Style,
				value => command => command.With(Style: value));
		}
	}
}
