using System;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
	/// <summary>
	/// A <see cref="StyleCommand"/> that represents the customisation command for deleting a [Custom Option].
	/// </summary>
	[Serializable]
	public sealed class DeleteStyleCustomOptionCommand : _StyleCommandBase, IEquatable<DeleteStyleCustomOptionCommand>, IComparable<DeleteStyleCustomOptionCommand>, IComparable
	{
		/// <summary>
		/// The ID of the <see cref="Style"/> to which the custom option belongs.
		/// </summary>
		public readonly StyleId StyleId;
		
		/// <summary>
		/// The check to which the custom option belongs.
		/// </summary>
		public readonly CheckId CheckId;
		
		/// <summary>
		/// The custom option that was deleted.
		/// </summary>
		public readonly StyleCustomOption CustomOption;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public DeleteStyleCustomOptionCommand(StyleId StyleId, CheckId CheckId, StyleCustomOption CustomOption)
		{
			// Arguments are stored as given with no null checks, so any of the three fields may be
			// null. ToString prints a null field as "()".
			this.StyleId = StyleId;
			this.CheckId = CheckId;
			this.CustomOption = CustomOption;
		}

		/// <summary>
		/// The runtime serializer calls this when reading. The three keys must match the ones
		/// GetObjectData writes, or stored commands stop loading.
		/// </summary>
		DeleteStyleCustomOptionCommand(SerializationInfo info, StreamingContext context)
		{
			StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
			CheckId = (CheckId)info.GetValue("CheckId", typeof(CheckId));
			CustomOption = (StyleCustomOption)info.GetValue("CustomOption", typeof(StyleCustomOption));
		}


		/// <summary>
		/// The source-generated tag that uniquely identifies this command type.
		/// </summary>
		public override int Tag => 13;

		/// <summary>
		/// Performs pattern matching and passes the data of the <see cref="DeleteStyleCustomOptionCommand"/> command to the corresponding function.
		/// </summary>
		public override RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand, Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, Func<PublishStyleCommand, RETURN> PublishStyleCommand, Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand)
			=> DeleteStyleCustomOptionCommand.Invoke(this);


		/// <summary>
		/// Constructs a new instance of the command.
		/// </summary>
		public static DeleteStyleCustomOptionCommand New(StyleId StyleId, CheckId CheckId, StyleCustomOption CustomOption)
			=> new DeleteStyleCustomOptionCommand(StyleId, CheckId, CustomOption);


		/// <summary>
		/// Deconstructs the command into its components.
		/// </summary>
		public void Deconstruct(out StyleId StyleId, out CheckId CheckId, out StyleCustomOption CustomOption)
		{
			// Supports var (styleId, checkId, option) = command. The out order follows the
			// constructor's parameter order.
			StyleId = this.StyleId;
			CheckId = this.CheckId;
			CustomOption = this.CustomOption;
		}


		/// <summary>
		/// Serializes the command as a set of key/value pairs.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Renaming any key here needs the same rename in the serialization constructor.
			info.AddValue("StyleId", StyleId);
			info.AddValue("CheckId", CheckId);
			info.AddValue("CustomOption", CustomOption);
		}

		/// <summary>
		/// Equality operator.
		/// </summary>
		public static bool operator == (DeleteStyleCustomOptionCommand x, DeleteStyleCustomOptionCommand y) => x?.Equals(y) ?? ReferenceEquals(y, x);

		/// <summary>
		/// Inequality operator.
		/// </summary>
		public static bool operator != (DeleteStyleCustomOptionCommand x, DeleteStyleCustomOptionCommand y) => !(x == y);

		/// <summary>
		/// Greater-than operator.
		/// </summary>
		public static bool operator > (DeleteStyleCustomOptionCommand x, DeleteStyleCustomOptionCommand y) => !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

		/// <summary>
		/// Less-than operator.
		/// </summary>
		public static bool operator < (DeleteStyleCustomOptionCommand x, DeleteStyleCustomOptionCommand y) => !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

		/// <summary>
		/// Greater-than-or-equal-to operator.
		/// </summary>
		public static bool operator >= (DeleteStyleCustomOptionCommand x, DeleteStyleCustomOptionCommand y) => ReferenceEquals(x, y) || (!(x is null) && !(x.CompareTo(y) < 0));

		/// <summary>
		/// Less-than-or-equal-to operator.
		/// </summary>
		public static bool operator <= (DeleteStyleCustomOptionCommand x, DeleteStyleCustomOptionCommand y) => ReferenceEquals(x, y) || (x is null && !(y is null) || !(x.CompareTo(y) > 0));


		/// <summary>
		/// Override Equals.
		/// </summary>
		public bool Equals(DeleteStyleCustomOptionCommand other)
		{
			// A null argument is never equal. Operator == settles null against null through
			// ReferenceEquals.
			if (isnull(other)) return false;
			// StyleId, CheckId and CustomOption are checked in that order, and the first mismatch
			// returns false. GetHashCode hashes the same three fields, so a field added to one
			// must be added to the other.
			if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
			if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
			if (!default(EqDefault<StyleCustomOption>).Equals(CustomOption, other.CustomOption)) return false;
			return true;
		}

		/// <summary>
		/// Override Equals.
		/// </summary>
		public override bool Equals(object obj) => obj is DeleteStyleCustomOptionCommand t && Equals(t);

		/// <summary>
		/// Override Equals for the base type <see cref="StyleCommand" />. 
		/// </summary>
		public override bool Equals(StyleCommand obj) => obj is DeleteStyleCustomOptionCommand t && Equals(t);

		/// <summary>
		/// Override CompareTo.
		/// </summary>
		public override int CompareTo(object obj) => obj is DeleteStyleCustomOptionCommand x ? CompareTo(x) : 1;

		/// <summary>
		/// Override CompareTo for the base type <see cref="StyleCommand" />. 
		/// </summary>
		public override int CompareTo(StyleCommand obj) => obj is DeleteStyleCustomOptionCommand x ? CompareTo(x) : !(obj is null) ? Tag.CompareTo(obj.Tag) : 1;

		/// <summary>
		/// Implements IComparable<DeleteStyleCustomOptionCommand>.
		/// </summary>
		public int CompareTo(DeleteStyleCustomOptionCommand other)
		{
			// Any instance sorts after null, like the base CompareTo overloads. Commands of other
			// types never reach here: the StyleCommand overload orders them by Tag. Tag 13 against
			// 19 gives a negative result, so a custom-option delete sorts before a custom-check
			// delete.
			if (isnull(other)) return 1;
			var c = 0;
			// Ordering is lexicographic. StyleId decides first, then CheckId, then CustomOption,
			// so sorted commands group by style and then by check.
			c = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
			if (c != 0) return c;
			c = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
			if (c != 0) return c;
			c = default(OrdDefault<StyleCustomOption>).Compare(CustomOption, other.CustomOption);
			if (c != 0) return c;
			return 0;
		}

		/// <summary>
		/// Override GetHashCode.
		/// Uses FNV1A hashing basis.
		/// </summary>
		public override int GetHashCode()
		{
			// 2166136261 is the 32-bit FNV offset basis. Cast unchecked, it becomes -2128831035 as
			// an int.
			var hash = unchecked((int)2166136261);
			// Each step XORs a field hash into the running value and multiplies by the FNV prime
			// 16777619, wrapping on overflow. The step order matters: hashing CheckId before
			// StyleId gives a different result.
			hash = unchecked(default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
			hash = unchecked(default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * 16777619;
			hash = unchecked(default(HashableDefault<StyleCustomOption>).GetHashCode(CustomOption) ^ hash) * 16777619;
			return hash;
		}


		/// <summary>
		/// Generates a compareable UI string describing the command.
		/// </summary>
		/// <returns>
		/// The string ["DeleteStyleCustomOptionCommand(" + this.StyleId + ", " + this.CheckId + ", " + this.CustomOption + ")"]
		/// </returns>
		public override string ToString()
		{
			var builder = new StringBuilder("DeleteStyleCustomOptionCommand");
			// A null field renders as "()" rather than as an empty slot.
			builder.Append(isnull(this.StyleId) ? "()" : $"({ this.StyleId }");
			builder.Append(", ");
			builder.Append(isnull(CheckId) ? "()" : $"({ CheckId }");
			builder.Append(", ");
			builder.Append(isnull(CustomOption) ? "()" : $"({ CustomOption }");
			builder.Append(')');
			return builder.ToString();
		}


		/// <summary>
		/// Returns a copy of this DeleteStyleCustomOptionCommand with updated values for StyleId, CheckId, CustomOption
		/// </summary>
		public DeleteStyleCustomOptionCommand With(StyleId StyleId = null, CheckId CheckId = null, StyleCustomOption CustomOption = null)
			=> new DeleteStyleCustomOptionCommand(StyleId ?? this.StyleId, CheckId ?? this.CheckId, CustomOption ?? this.CustomOption);


		/// <summary>
		/// Each lens is built once per type, and each setter goes through With.
		/// </summary>
		static class Lenses
		{
			/// <summary>
			/// With treats null as "keep", so setting any of these lenses to null returns a copy
			/// with that field unchanged.
			/// </summary>
			internal static readonly Lens<DeleteStyleCustomOptionCommand, StyleId> styleId = Lens<DeleteStyleCustomOptionCommand, StyleId>.New(
				a => a.StyleId,
				a => (DeleteStyleCustomOptionCommand b) => b.With(StyleId: a)
			);

			internal static readonly Lens<DeleteStyleCustomOptionCommand, CheckId> checkId = Lens<DeleteStyleCustomOptionCommand, CheckId>.New(
				a => a.CheckId,
				a => (DeleteStyleCustomOptionCommand b) => b.With(CheckId: a)
			);

			internal static readonly Lens<DeleteStyleCustomOptionCommand, StyleCustomOption> customOption = Lens<DeleteStyleCustomOptionCommand, StyleCustomOption>.New(
				a => a.CustomOption,
				a => (DeleteStyleCustomOptionCommand b) => b.With(CustomOption: a)
			);
		}

		/// <summary>
		/// Get lens for the field StyleId.
		/// </summary>
		public static Lens<DeleteStyleCustomOptionCommand, StyleId> styleId => Lenses.styleId;

		/// <summary>
		/// Get lens for the field CheckId.
		/// </summary>
		public static Lens<DeleteStyleCustomOptionCommand, CheckId> checkId => Lenses.checkId;

		/// <summary>
		/// Get lens for the field CustomOption.
		/// </summary>
		public static Lens<DeleteStyleCustomOptionCommand, StyleCustomOption> customOption => Lenses.customOption;

	}
}
