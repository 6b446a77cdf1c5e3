/*
 * An immutable command carrying a style id and a custom check, and one of the cases that Match
 * dispatches over. Callers build it with the constructor or New, and With produces changed copies;
 * the two static lenses use With as their setter. Equality, ordering and hashing all walk StyleId
 * and then CustomCheck through LanguageExt's default type-class instances. When the other value is
 * a different StyleCommand kind, ordering compares only Tag. Binary serialisation writes both
 * fields under fixed keys that the private constructor reads back.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;
namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands {
	[Serializable]
	public sealed class UpdateStyleCustomCheckCommand : _StyleCommandBase, IEquatable<UpdateStyleCustomCheckCommand>, IComparable<UpdateStyleCustomCheckCommand>, IComparable {
		public readonly StyleId StyleId;
		public readonly StyleCustomCheck CustomCheck;
		public UpdateStyleCustomCheckCommand(StyleId StyleId, StyleCustomCheck CustomCheck) {
			this.StyleId = StyleId;
			this.CustomCheck = CustomCheck;
		}
		/// <summary>
		/// Deserialisation reads the keys "StyleId" and "CustomCheck". They must match the keys
		/// written in GetObjectData, or GetValue throws for the missing one.
		/// </summary>
		private UpdateStyleCustomCheckCommand(SerializationInfo info, StreamingContext context) {
			StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
			CustomCheck = (StyleCustomCheck)info.GetValue("CustomCheck", typeof(StyleCustomCheck));
		}
		/// <summary>
		/// CompareTo(StyleCommand) uses this value against other command kinds. For example,
		/// against UpdateStyleCustomOptionCommand (tag 12), 18.CompareTo(12) is positive, so this
		/// command sorts after it.
		/// </summary>
		public override int Tag => 18;
		/// <summary>
		/// Every handler except its own is ignored, and this instance is passed to that single
		/// function, whose result is returned.
		/// </summary>
		public override RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand, Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, Func<PublishStyleCommand, RETURN> PublishStyleCommand, Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand) => UpdateStyleCustomCheckCommand(this);
		public static UpdateStyleCustomCheckCommand New(StyleId StyleId, StyleCustomCheck CustomCheck) => new UpdateStyleCustomCheckCommand(StyleId, CustomCheck);
		/// <summary>Lenses</summary>

		public static Lens<UpdateStyleCustomCheckCommand, StyleId> styleId {
			// The getter reads StyleId and the setter goes through With, so setting a null style
			// id keeps the existing one instead of clearing it.
			get;
		} = Lens<UpdateStyleCustomCheckCommand, StyleId>.New(a => a.StyleId, a => b => b.With(StyleId: a));

		public static Lens<UpdateStyleCustomCheckCommand, StyleCustomCheck> customCheck {
			get;
		} = Lens<UpdateStyleCustomCheckCommand, StyleCustomCheck>.New(a => a.CustomCheck, a => b => b.With(CustomCheck: a));

		/// <summary>Deconstruct</summary>

		public void Deconstruct(out StyleId StyleId, out StyleCustomCheck CustomCheck) {
			StyleId = this.StyleId;
			CustomCheck = this.CustomCheck;
		}

		/// <summary>Serialisation</summary>

		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			info.AddValue("StyleId", StyleId);
			info.AddValue("CustomCheck", CustomCheck);
		}

		/// <summary>Equals</summary>

		public static bool operator ==(UpdateStyleCustomCheckCommand x, UpdateStyleCustomCheckCommand y) => ReferenceEquals(x, y) ? true : ReferenceEquals(x, null) ? false : x.Equals(y);

		/// <summary>
		/// != negates ==. Operator == treats two nulls as equal and a null left side as unequal to
		/// any instance; a null right side reaches Equals, which returns false.
		/// </summary>
		public static bool operator !=(UpdateStyleCustomCheckCommand x, UpdateStyleCustomCheckCommand y) => !(x == y);

		/// <summary>
		/// Fields are compared in declaration order with LanguageExt's default equality, and the
		/// method returns false at the first mismatch.
		/// </summary>
		public bool Equals(UpdateStyleCustomCheckCommand other) {
			if (isnull(other)) return false;
			var cmp0 = default(EqDefault<StyleId>).Equals(StyleId, other.StyleId);
			if (!cmp0) return false;
			var cmp1 = default(EqDefault<StyleCustomCheck>).Equals(CustomCheck, other.CustomCheck);
			if (!cmp1) return false;
			return true;
		}

		public override bool Equals(object obj) => obj is UpdateStyleCustomCheckCommand eobj && Equals(eobj);

		/// <summary>
		/// A different StyleCommand kind is never equal, even when its field values match.
		/// </summary>
		public override bool Equals(StyleCommand obj) => obj is UpdateStyleCustomCheckCommand eobj && Equals(eobj);

		/// <summary>Compare</summary>

		public static bool operator >(UpdateStyleCustomCheckCommand x, UpdateStyleCustomCheckCommand y) => ReferenceEquals(x, y) ? false : ReferenceEquals(x, null) ? false : x.CompareTo(y) > 0;

		/// <summary>
		/// Null sorts lowest: a null left side is less than any instance, and CompareTo returns 1
		/// when the right side is null.
		/// </summary>
		public static bool operator <(UpdateStyleCustomCheckCommand x, UpdateStyleCustomCheckCommand y) => ReferenceEquals(x, y) ? false : ReferenceEquals(x, null) ? true : x.CompareTo(y) < 0;

		public static bool operator >=(UpdateStyleCustomCheckCommand x, UpdateStyleCustomCheckCommand y) => ReferenceEquals(x, y) ? true : ReferenceEquals(x, null) ? false : !(x.CompareTo(y) < 0);

		public static bool operator <=(UpdateStyleCustomCheckCommand x, UpdateStyleCustomCheckCommand y) => ReferenceEquals(x, y) ? true : ReferenceEquals(x, null) ? true : !(x.CompareTo(y) > 0);

		/// <summary>
		/// Orders by StyleId first; CustomCheck decides only when the style ids compare equal.
		/// </summary>
		public int CompareTo(UpdateStyleCustomCheckCommand other) {
			if (isnull(other)) return 1;
			var cmp0 = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
			if (cmp0 != 0) return cmp0;
			var cmp1 = default(OrdDefault<StyleCustomCheck>).Compare(CustomCheck, other.CustomCheck);
			if (cmp1 != 0) return cmp1;
			return 0;
		}

		/// <summary>
		/// Any object that is not this type, including null, compares as greater (returns 1).
		/// </summary>
		public override int CompareTo(object obj) => obj is UpdateStyleCustomCheckCommand eobj ? CompareTo(eobj) : 1;

		public override int CompareTo(StyleCommand obj) => obj is UpdateStyleCustomCheckCommand eobj ? CompareTo(eobj) : obj is null ? 1 : this.Tag.CompareTo(obj.Tag);

		/// <summary>GetHashCode</summary>

			public override int GetHashCode() {
				// Each step XORs a field hash into the running value and multiplies. Unchecked
				// lets the multiply wrap instead of throwing, and swapping the two field lines
				// changes the result.
				unchecked {
					var final = (int)2166136261;
					final = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ final) * 16777619;
					final = (default(HashableDefault<StyleCustomCheck>).GetHashCode(CustomCheck) ^ final) * 16777619;
					return final;
				}
			}

		/// <summary>ToString</summary>

		public override string ToString() {
			// Fields are rendered in order as Some(value) or None. For example, a null CustomCheck
			// prints as "(Some(...), None)".
			var sb = new StringBuilder("(");
			sb.Append(isnull(StyleId) ? "None" : $"Some({StyleId})");
			sb.Append(", ");
			sb.Append(isnull(CustomCheck) ? "None" : $"Some({CustomCheck})");
			sb.Append(')');
			return sb.ToString();
		}
		/// <summary>
		/// A null argument means "keep the current value", so With(CustomCheck: x) copies StyleId
		/// unchanged, and neither field can be cleared to null this way.
		/// </summary>
		public UpdateStyleCustomCheckCommand With(StyleId StyleId = null, StyleCustomCheck CustomCheck = null) =>
			new UpdateStyleCustomCheckCommand(StyleId ?? this.StyleId, CustomCheck ?? this.CustomCheck);
	}
}
