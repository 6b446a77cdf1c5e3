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
	/// A <see cref="StyleCommand"/> that represents the customisation command for deleting a [Custom Check].
	/// </summary>
	[Serializable]
	public sealed class DeleteStyleCustomCheckCommand : _StyleCommandBase, IEquatable<DeleteStyleCustomCheckCommand>, IComparable<DeleteStyleCustomCheckCommand>, IComparable
	{
		/// <summary>
		/// The ID of the <see cref="Style"/> to which the custom check belongs.
		/// </summary>
		public readonly StyleId StyleId;
		
		/// <summary>
		/// The custom check that was deleted.
		/// </summary>
		public readonly StyleCustomCheck CustomCheck;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public DeleteStyleCustomCheckCommand(StyleId StyleId, StyleCustomCheck CustomCheck)
		{
			// Arguments are stored as given with no null checks, so either field may be null.
			// ToString prints a null field as "()".
			this.StyleId = StyleId;
			this.CustomCheck = CustomCheck;
		}

		/// <summary>
		/// The runtime serializer calls this when reading. The keys read here must match the ones
		/// written in GetObjectData, or stored commands stop loading.
		/// </summary>
		DeleteStyleCustomCheckCommand(SerializationInfo info, StreamingContext context)
		{
			StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
			CustomCheck = (StyleCustomCheck)info.GetValue("CustomCheck", typeof(StyleCustomCheck));
		}


		/// <summary>
		/// The source-generated tag that uniquely identifies this command type.
		/// </summary>
		public override int Tag => 19;

		/// <summary>
		/// Performs pattern matching and passes the data of the <see cref="DeleteStyleCustomCheckCommand"/> command to the corresponding function.
		/// </summary>
		public override RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand, Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, Func<PublishStyleCommand, RETURN> PublishStyleCommand, Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand)
			=> DeleteStyleCustomCheckCommand.Invoke(this);


		/// <summary>
		/// Constructs a new instance of the command.
		/// </summary>
		public static DeleteStyleCustomCheckCommand New(StyleId StyleId, StyleCustomCheck CustomCheck)
			=> new DeleteStyleCustomCheckCommand(StyleId, CustomCheck);


		/// <summary>
		/// Deconstructs the command into its components.
		/// </summary>
		public void Deconstruct(out StyleId StyleId, out StyleCustomCheck CustomCheck)
		{
			// Supports var (styleId, check) = command. The out order follows the constructor's
			// parameter order.
			StyleId = this.StyleId;
			CustomCheck = this.CustomCheck;
		}


		/// <summary>
		/// Serializes the command as a set of key/value pairs.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Renaming a key here needs the same rename in the serialization constructor.
			info.AddValue("StyleId", StyleId);
			info.AddValue("CustomCheck", CustomCheck);
		}

		/// <summary>
		/// Equality operator.
		/// </summary>
		public static bool operator == (DeleteStyleCustomCheckCommand x, DeleteStyleCustomCheckCommand y) => x?.Equals(y) ?? ReferenceEquals(y, x);

		/// <summary>
		/// Inequality operator.
		/// </summary>
		public static bool operator != (DeleteStyleCustomCheckCommand x, DeleteStyleCustomCheckCommand y) => !(x == y);

		/// <summary>
		/// Greater-than operator.
		/// </summary>
		public static bool operator > (DeleteStyleCustomCheckCommand x, DeleteStyleCustomCheckCommand y) => !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

		/// <summary>
		/// Less-than operator.
		/// </summary>
		public static bool operator < (DeleteStyleCustomCheckCommand x, DeleteStyleCustomCheckCommand y) => !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

		/// <summary>
		/// Greater-than-or-equal-to operator.
		/// </summary>
		public static bool operator >= (DeleteStyleCustomCheckCommand x, DeleteStyleCustomCheckCommand y) => ReferenceEquals(x, y) || (!(x is null) && !(x.CompareTo(y) < 0));

		/// <summary>
		/// Less-than-or-equal-to operator.
		/// </summary>
		public static bool operator <= (DeleteStyleCustomCheckCommand x, DeleteStyleCustomCheckCommand y) => ReferenceEquals(x, y) || (x is null && !(y is null) || !(x.CompareTo(y) > 0));


		/// <summary>
		/// Override Equals.
		/// </summary>
		public bool Equals(DeleteStyleCustomCheckCommand other)
		{
			// A null argument is never equal. Operator == settles null against null through
			// ReferenceEquals.
			if (isnull(other)) return false;
			// Fields are checked in declaration order, and the first mismatch returns false.
			// GetHashCode hashes the same fields, so a field added to one must be added to the
			// other.
			if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
			if (!default(EqDefault<StyleCustomCheck>).Equals(CustomCheck, other.CustomCheck)) return false;
			return true;
		}

		/// <summary>
		/// Override Equals.
		/// </summary>
		public override bool Equals(object obj) => obj is DeleteStyleCustomCheckCommand t && Equals(t);

		/// <summary>
		/// Override Equals for the base type <see cref="StyleCommand" />. 
		/// </summary>
		public override bool Equals(StyleCommand obj) => obj is DeleteStyleCustomCheckCommand t && Equals(t);

		/// <summary>
		/// Override CompareTo.
		/// </summary>
		public override int CompareTo(object obj) => obj is DeleteStyleCustomCheckCommand x ? CompareTo(x) : 1;

		/// <summary>
		/// Override CompareTo for the base type <see cref="StyleCommand" />. 
		/// </summary>
		public override int CompareTo(StyleCommand obj) => obj is DeleteStyleCustomCheckCommand x ? CompareTo(x) : !(obj is null) ? Tag.CompareTo(obj.Tag) : 1;

		/// <summary>
		/// Implements IComparable<DeleteStyleCustomCheckCommand>.
		/// </summary>
		public int CompareTo(DeleteStyleCustomCheckCommand other)
		{
			// Any instance sorts after null, like the base CompareTo overloads, which also return
			// 1 for null. Commands of other types never reach here: the StyleCommand overload
			// orders them by Tag. With tags 19 and 13, a custom-check delete sorts after a
			// custom-option delete.
			if (isnull(other)) return 1;
			var c = 0;
			// Ordering is lexicographic. StyleId decides first and CustomCheck only breaks ties,
			// so sorted commands group by style.
			c = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
			if (c != 0) return c;
			c = default(OrdDefault<StyleCustomCheck>).Compare(CustomCheck, other.CustomCheck);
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
			// 16777619, wrapping on overflow. Swapping the two steps changes the result.
			hash = unchecked(default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
			hash = unchecked(default(HashableDefault<StyleCustomCheck>).GetHashCode(CustomCheck) ^ hash) * 16777619;
			return hash;
		}


		/// <summary>
		/// Generates a compareable UI string describing the command.
		/// </summary>
		/// <returns>
		/// The string ["DeleteStyleCustomCheckCommand(" + this.StyleId + ", " + this.CustomCheck + ")"]
		/// </returns>
		public override string ToString()
		{
			var builder = new StringBuilder("DeleteStyleCustomCheckCommand");
			// A null field renders as "()" rather than as an empty slot.
			builder.Append(isnull(this.StyleId) ? "()" : $"({ this.StyleId }");
			builder.Append(", ");
			builder.Append(isnull(CustomCheck) ? "()" : $"({ CustomCheck }");
			builder.Append(')');
			return builder.ToString();
		}


		/// <summary>
		/// Returns a copy of this DeleteStyleCustomCheckCommand with updated values for StyleId, CustomCheck
		/// </summary>
		public DeleteStyleCustomCheckCommand With(StyleId StyleId = null, StyleCustomCheck CustomCheck = null)
			=> new DeleteStyleCustomCheckCommand(StyleId ?? this.StyleId, CustomCheck ?? this.CustomCheck);


		/// <summary>
		/// Each lens is built once per type, and each setter goes through With.
		/// </summary>
		static class Lenses
		{
			/// <summary>
			/// With treats null as "keep", so setting this lens to null returns a copy with StyleId
			/// unchanged.
			/// </summary>
			internal static readonly Lens<DeleteStyleCustomCheckCommand, StyleId> styleId = Lens<DeleteStyleCustomCheckCommand, StyleId>.New(
				a => a.StyleId,
				a => (DeleteStyleCustomCheckCommand b) => b.With(StyleId: a)
			);

			internal static readonly Lens<DeleteStyleCustomCheckCommand, StyleCustomCheck> customCheck = Lens<DeleteStyleCustomCheckCommand, StyleCustomCheck>.New(
				a => a.CustomCheck,
				a => (DeleteStyleCustomCheckCommand b) => b.With(CustomCheck: a)
			);
		}

		/// <summary>
		/// Get lens for the field StyleId.
		/// </summary>
		public static Lens<DeleteStyleCustomCheckCommand, StyleId> styleId => Lenses.styleId;

		/// <summary>
		/// Get lens for the field CustomCheck.
		/// </summary>
		public static Lens<DeleteStyleCustomCheckCommand, StyleCustomCheck> customCheck => Lenses.customCheck;

	}
}
