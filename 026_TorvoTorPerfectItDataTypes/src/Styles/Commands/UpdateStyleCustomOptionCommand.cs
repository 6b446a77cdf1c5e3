/*
 * An immutable command carrying a style id, a check id and a StyleCustomOption, dispatched through
 * the same Match over all style command kinds. With produces changed copies and also backs the
 * three static lenses. Equality, ordering and hashing all walk StyleId, CheckId and CustomOption
 * in that order, using LanguageExt's default type-class instances. Against other command kinds,
 * ordering uses Tag alone. GetObjectData and the private constructor move the three fields through
 * serialisation under matching string keys.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;
namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands {
	[Serializable]
	public sealed class UpdateStyleCustomOptionCommand : _StyleCommandBase, IEquatable<UpdateStyleCustomOptionCommand>, IComparable<UpdateStyleCustomOptionCommand>, IComparable {
		/// <summary>
		/// The fields are readonly, so altered commands come from With rather than from assignment.
		/// </summary>
		public readonly StyleId StyleId;
		public readonly CheckId CheckId;
		public readonly StyleCustomOption CustomOption;
		public UpdateStyleCustomOptionCommand(StyleId StyleId, CheckId CheckId, StyleCustomOption CustomOption) {
			this.StyleId = StyleId;
			this.CheckId = CheckId;
			this.CustomOption = CustomOption;
		}
		/// <summary>
		/// Each key read here is one written by GetObjectData. Renaming a key on only one side
		/// makes GetValue fail for that field.
		/// </summary>
		private UpdateStyleCustomOptionCommand(SerializationInfo info, StreamingContext context) {
			StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
			CheckId = (CheckId)info.GetValue("CheckId", typeof(CheckId));
			CustomOption = (StyleCustomOption)info.GetValue("CustomOption", typeof(StyleCustomOption));
		}
		/// <summary>
		/// Tag 12 is lower than UpdateStyleCustomCheckCommand's 18, so CompareTo(StyleCommand)
		/// places this command before that one.
		/// </summary>
		public override int Tag => 12;
		/// <summary>
		/// Only the UpdateStyleCustomOptionCommand handler is invoked, with this instance; the
		/// other twenty-one functions are never called.
		/// </summary>
		public override RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand, Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, Func<PublishStyleCommand, RETURN> PublishStyleCommand, Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand) => UpdateStyleCustomOptionCommand(this);
		public static UpdateStyleCustomOptionCommand New(StyleId StyleId, CheckId CheckId, StyleCustomOption CustomOption) => new UpdateStyleCustomOptionCommand(StyleId, CheckId, CustomOption);
		/// <summary>Lenses</summary>

		public static Lens<UpdateStyleCustomOptionCommand, StyleId> styleId {
			get;
		} = Lens<UpdateStyleCustomOptionCommand, StyleId>.New(a => a.StyleId, a => b => b.With(StyleId: a));

		public static Lens<UpdateStyleCustomOptionCommand, CheckId> checkId {
			// Each lens setter copies the command through With, so the other two fields carry over
			// unchanged. A null value leaves the lensed field as it was.
			get;
		} = Lens<UpdateStyleCustomOptionCommand, CheckId>.New(a => a.CheckId, a => b => b.With(CheckId: a));

		public static Lens<UpdateStyleCustomOptionCommand, StyleCustomOption> customOption {
			get;
		} = Lens<UpdateStyleCustomOptionCommand, StyleCustomOption>.New(a => a.CustomOption, a => b => b.With(CustomOption: a));

		/// <summary>Deconstruct</summary>

		public void Deconstruct(out StyleId StyleId, out CheckId CheckId, out StyleCustomOption CustomOption) {
			// The out parameters follow constructor order: style id, check id, custom option.
			StyleId = this.StyleId;
			CheckId = this.CheckId;
			CustomOption = this.CustomOption;
		}

		/// <summary>Serialisation</summary>

		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			info.AddValue("StyleId", StyleId);
			// CheckId is written as an object, like StyleId and CustomOption.
			info.AddValue("CheckId", CheckId);
			info.AddValue("CustomOption", CustomOption);
		}

		/// <summary>Equals</summary>

		public static bool operator ==(UpdateStyleCustomOptionCommand x, UpdateStyleCustomOptionCommand y) => ReferenceEquals(x, y) ? true : ReferenceEquals(x, null) ? false : x.Equals(y);

		/// <summary>
		/// Through ==, a non-null left side with a null right side ends in Equals(null), which
		/// returns false; two nulls compare equal.
		/// </summary>
		public static bool operator !=(UpdateStyleCustomOptionCommand x, UpdateStyleCustomOptionCommand y) => !(x == y);

		/// <summary>
		/// Equality stops at the first differing field. For example, commands with the same StyleId
		/// but different CheckId return false without comparing CustomOption.
		/// </summary>
		public bool Equals(UpdateStyleCustomOptionCommand other) {
			if (isnull(other)) return false;
			var cmp0 = default(EqDefault<StyleId>).Equals(StyleId, other.StyleId);
			if (!cmp0) return false;
			var cmp1 = default(EqDefault<CheckId>).Equals(CheckId, other.CheckId);
			if (!cmp1) return false;
			var cmp2 = default(EqDefault<StyleCustomOption>).Equals(CustomOption, other.CustomOption);
			if (!cmp2) return false;
			return true;
		}

		public override bool Equals(object obj) => obj is UpdateStyleCustomOptionCommand eobj && Equals(eobj);

		/// <summary>
		/// Only another UpdateStyleCustomOptionCommand can be equal under the StyleCommand
		/// overload.
		/// </summary>
		public override bool Equals(StyleCommand obj) => obj is UpdateStyleCustomOptionCommand eobj && Equals(eobj);

		/// <summary>Compare</summary>

		public static bool operator >(UpdateStyleCustomOptionCommand x, UpdateStyleCustomOptionCommand y) => ReferenceEquals(x, y) ? false : ReferenceEquals(x, null) ? false : x.CompareTo(y) > 0;

		/// <summary>
		/// When x is null and y is not, &lt; is true and &gt; is false, matching CompareTo placing
		/// null below every instance.
		/// </summary>
		public static bool operator <(UpdateStyleCustomOptionCommand x, UpdateStyleCustomOptionCommand y) => ReferenceEquals(x, y) ? false : ReferenceEquals(x, null) ? true : x.CompareTo(y) < 0;

		public static bool operator >=(UpdateStyleCustomOptionCommand x, UpdateStyleCustomOptionCommand y) => ReferenceEquals(x, y) ? true : ReferenceEquals(x, null) ? false : !(x.CompareTo(y) < 0);

		public static bool operator <=(UpdateStyleCustomOptionCommand x, UpdateStyleCustomOptionCommand y) => ReferenceEquals(x, y) ? true : ReferenceEquals(x, null) ? true : !(x.CompareTo(y) > 0);

		/// <summary>
		/// Ordering is lexicographic over StyleId, then CheckId, then CustomOption, and the first
		/// non-zero field comparison is returned as is.
		/// </summary>
		public int CompareTo(UpdateStyleCustomOptionCommand other) {
			if (isnull(other)) return 1;
			var cmp0 = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
			if (cmp0 != 0) return cmp0;
			var cmp1 = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
			if (cmp1 != 0) return cmp1;
			var cmp2 = default(OrdDefault<StyleCustomOption>).Compare(CustomOption, other.CustomOption);
			if (cmp2 != 0) return cmp2;
			return 0;
		}

		public override int CompareTo(object obj) => obj is UpdateStyleCustomOptionCommand eobj ? CompareTo(eobj) : 1;

		/// <summary>
		/// For a different kind, such as an UpdateStyleCustomCheckCommand, the result is
		/// 12.CompareTo(18), a negative number, whatever the fields hold.
		/// </summary>
		public override int CompareTo(StyleCommand obj) => obj is UpdateStyleCustomOptionCommand eobj ? CompareTo(eobj) : obj is null ? 1 : this.Tag.CompareTo(obj.Tag);

		/// <summary>GetHashCode</summary>

			public override int GetHashCode() {
				// The three field hashes are folded in declaration order, with XOR then multiply
				// at each step; unchecked makes the multiply wrap on overflow.
				unchecked {
					var final = (int)2166136261;
					final = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ final) * 16777619;
					final = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ final) * 16777619;
					final = (default(HashableDefault<StyleCustomOption>).GetHashCode(CustomOption) ^ final) * 16777619;
					return final;
				}
			}

		/// <summary>ToString</summary>

		public override string ToString() {
			// A null field prints as None. For example, a command with a null CheckId renders as
			// "(Some(...), None, Some(...))".
			var sb = new StringBuilder("(");
			sb.Append(isnull(StyleId) ? "None" : $"Some({StyleId})");
			sb.Append(", ");
			sb.Append(isnull(CheckId) ? "None" : $"Some({CheckId})");
			sb.Append(", ");
			sb.Append(isnull(CustomOption) ? "None" : $"Some({CustomOption})");
			sb.Append(')');
			return sb.ToString();
		}
		/// <summary>
		/// Passing only CheckId gives a copy with that check id and the original StyleId and
		/// CustomOption. Passing null cannot clear a field.
		/// </summary>
		public UpdateStyleCustomOptionCommand With(StyleId StyleId = null, CheckId CheckId = null, StyleCustomOption CustomOption = null) =>
			new UpdateStyleCustomOptionCommand(StyleId ?? this.StyleId, CheckId ?? this.CheckId, CustomOption ?? this.CustomOption);
	}
}
