/*
 * Defines an immutable command record, one variant among the style commands, that carries a style
 * id, a check id and the new fine tuning to apply. Callers build it with the constructor or New,
 * then dispatch on it through Match, which ignores every handler except the one for this variant
 * and passes the instance to that handler. Equality, ordering and hashing are structural over the
 * three fields, in declaration order. Against a different command variant, ordering falls back to
 * comparing Tag values, so this variant (Tag 15) sorts before one with Tag 21. Binary
 * serialization writes and reads the fields under fixed names, and With and the static lenses
 * return modified copies instead of mutating the instance.
 */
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
    /// Command to update a fine tuning's entry.
    /// </summary>
    [Serializable]
    public sealed class UpdateStyleFineTuningCommand : _StyleCommandBase, IEquatable<UpdateStyleFineTuningCommand>, IComparable<UpdateStyleFineTuningCommand>, IComparable
    {
        /// <summary>
        /// Readonly and assigned only in the two constructors; the order of these fields is the
        /// order used by Equals, CompareTo, GetHashCode and ToString.
        /// </summary>
        public readonly StyleId StyleId;
        public readonly CheckId CheckId;
        /// <summary>
        /// The updated settings for the check; With treats a null argument as keep the current
        /// value, so this field cannot be set to null through With or the lenses.
        /// </summary>
        public readonly StyleFineTuning FineTuning;

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdateStyleFineTuningCommand(StyleId StyleId, CheckId CheckId, StyleFineTuning FineTuning)
        {
            // Arguments are stored as given, without checks.
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.FineTuning = FineTuning;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private UpdateStyleFineTuningCommand(SerializationInfo info, StreamingContext context)
        {
            // Deserialization constructor used by the serializer; each key must match the name
            // written in GetObjectData, or GetValue will not find the entry.
            StyleId = (StyleId)info.GetValue(@"StyleId", typeof(StyleId));
            CheckId = (CheckId)info.GetValue(@"CheckId", typeof(CheckId));
            FineTuning = (StyleFineTuning)info.GetValue(@"FineTuning", typeof(StyleFineTuning));
        }

        /// <summary>
        /// Field tag
        /// </summary>
        public override Int32 Tag => 15;

        /// <summary>
        /// Pattern matching
        /// </summary>
        public override RETURN Match<RETURN>
        (
            // Commands
            Func<CreateStyleCommand, RETURN> CreateStyleCommand,
            Func<UpdateStyleCommand, RETURN> UpdateStyleCommand,
            Func<DeleteStyleCommand, RETURN> DeleteStyleCommand,
            Func<PublishStyleCommand, RETURN> PublishStyleCommand,
            Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand,
            Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand,
            Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand,
            Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand,
            Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand,
            Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand,
            Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand,
            Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand,
            Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand,
            Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand,
            Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand,
            Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand,
            Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand,
            Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand,
            Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand,
            Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand,
            Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand,
            Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand
        ) => UpdateStyleFineTuningCommand(this);

        /// <summary>
        /// Constructor function.
        /// 
        /// Captures a command to update a fine tuning's entry.
        /// </summary>
        /// <param name="StyleId">Target Style Id</param>
        /// <param name="CheckId">Check</param>
        /// <param name="FineTuning">New fine tuning settings</param>
        public static UpdateStyleFineTuningCommand New(StyleId StyleId, CheckId CheckId,
            StyleFineTuning FineTuning) =>
            new UpdateStyleFineTuningCommand(StyleId, CheckId, FineTuning);

        /// <summary>
        /// Deconstruct pattern-match into the fields of the record
        /// </summary>
        /// <param name="StyleId">Target Style Id</param>
        /// <param name="CheckId">Check</param>
        /// <param name="FineTuning">New fine tuning settings</param>
        public void Deconstruct(out StyleId StyleId, out CheckId CheckId, out StyleFineTuning FineTuning)
        {
            // Lets callers write var (styleId, checkId, fineTuning) = command; the outputs follow
            // the constructor's parameter order.
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            FineTuning = this.FineTuning;
        }

        /// <summary>
        /// GetObjectData is required by the ISerializable interface and can be used to control
        /// custom serialization, but can alternatively be ignored as the [<Serializable>] attribute
        /// ensures that all fields are serialized by default..
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes each field under the same name that the private constructor reads back, so
            // renaming a key on one side only breaks round-tripping.
            info.AddValue(@"StyleId", StyleId);
            info.AddValue(@"CheckId", CheckId);
            info.AddValue(@"FineTuning", FineTuning);
        }

        /// <summary>
        /// Equality operator
        /// </summary>
        public static bool operator ==(UpdateStyleFineTuningCommand x, UpdateStyleFineTuningCommand y) =>
            ReferenceEquals(x, y) || ( x?.Equals(y) ?? false );

        /// <summary>
        /// Inequality operator
        /// </summary>
        public static bool operator !=(UpdateStyleFineTuningCommand x, UpdateStyleFineTuningCommand y) => !(x == y);

        /// <summary>
        /// Greater than operator
        /// </summary>
        public static bool operator >(UpdateStyleFineTuningCommand x, UpdateStyleFineTuningCommand y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Less than operator
        /// </summary>
        public static bool operator <(UpdateStyleFineTuningCommand x, UpdateStyleFineTuningCommand y) =>
            !ReferenceEquals(x, y) && ( x is null || x.CompareTo(y) < 0 );

        /// <summary>
        /// Greater than or equal operator
        /// </summary>
        public static bool operator >=(UpdateStyleFineTuningCommand x, UpdateStyleFineTuningCommand y) =>
            ReferenceEquals(x, y) || ( !(x is null) && x.CompareTo(y) >= 0 );

        /// <summary>
        /// Less than or equal operator
        /// </summary>
        public static bool operator <=(UpdateStyleFineTuningCommand x, UpdateStyleFineTuningCommand y) =>
            ReferenceEquals(x, y) || ( x is null || x.CompareTo(y) <= 0 );

        /// <summary>
        /// Equality test.
        /// </summary>
        public bool Equals(UpdateStyleFineTuningCommand other)
        {
            // A null other is never equal; the field checks stop at the first mismatch and run in
            // the order StyleId, CheckId, then FineTuning.
            if (isnull(other)) return false;
            if (!(default(EqDefault<StyleId>).Equals(StyleId, other.StyleId))) return false;
            if (!(default(EqDefault<CheckId>).Equals(CheckId, other.CheckId))) return false;
            if (!(default(EqDefault<StyleFineTuning>).Equals(FineTuning, other.FineTuning))) return false;

            // Reached only when all three fields are equal under their default equality.
            return true;
        }

        /// <summary>
        /// Equality override
        /// </summary>
        public override bool Equals(object obj) => obj is UpdateStyleFineTuningCommand objT && Equals(objT);

        /// <summary>
        /// Equality override
        /// </summary>
        public override bool Equals(StyleCommand obj) => obj is UpdateStyleFineTuningCommand objT && Equals(objT);

        /// <summary>
        /// Object value comparison
        /// </summary>
        public override Int32 CompareTo(object obj) => obj is UpdateStyleFineTuningCommand objT
            ? CompareTo(objT)
            : 1;

        /// <summary>
        /// Object value comparison
        /// </summary>
        public override Int32 CompareTo(StyleCommand obj) => obj is UpdateStyleFineTuningCommand objT
            ? CompareTo(objT)
            : obj is null
                ? 1
                : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Comparison
        /// </summary>
        public Int32 CompareTo(UpdateStyleFineTuningCommand other)
        {
            // A null other sorts before this instance, so the result is 1.
            if (isnull(other)) return 1;
            var res = 0;
            // Lexicographic order with StyleId first: if the style ids differ, that result is
            // returned at once and neither CheckId nor FineTuning is looked at.
            res = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (res != 0) return res;
            // CheckId decides only when the style ids tie.
            res = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if (res != 0) return res;
            // FineTuning is compared only when both ids tie.
            res = default(OrdDefault<StyleFineTuning>).Compare(FineTuning, other.FineTuning);
            if (res != 0) return res;
            // Zero means every field tied.
            return 0;
        }

        /// <summary>
        /// Get hash code
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiplications wrap on overflow instead of throwing when the
            // project compiles with overflow checking on.
            unchecked
            {
                // FNV-1a-style fold: it starts from the offset basis, then for each field XORs in
                // that field's hash and multiplies by the FNV prime. Because each step depends on
                // the one before, the field order matters, and swapping values between fields
                // generally gives a different hash.
                int hash = -2128831035;
                hash = ( hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId) ) * 16777619;
                hash = ( hash ^ default(HashableDefault<CheckId>).GetHashCode(CheckId) ) * 16777619;
                hash = ( hash ^ default(HashableDefault<StyleFineTuning>).GetHashCode(FineTuning) ) * 16777619;
                // The result may be negative, since the arithmetic wraps within a signed 32-bit
                // int.
                return hash;
            }
        }

        /// <summary>
        /// To string override
        /// </summary>
        public override string ToString()
        {
            // The output looks like StyleCommand.UpdateStyleFineTuningCommand (s,c,f), using each
            // field's own ToString, with no space after the commas.
            var sb = new StringBuilder("StyleCommand.UpdateStyleFineTuningCommand (");
            // A null field is rendered as the word null, so the three-slot shape of the text stays
            // the same.
            sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
            sb.Append(@",");
            sb.Append(isnull(CheckId) ? "null" : $"{CheckId}");
            sb.Append(@",");
            sb.Append(isnull(FineTuning) ? "null" : $"{FineTuning}");
            // The closing parenthesis is appended as a char after the last field.
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Construct a new record from the current one overriding any field that's
        /// passed in as non-null
        /// </summary>
        public UpdateStyleFineTuningCommand With(StyleId StyleId = null, CheckId CheckId = null, StyleFineTuning FineTuning = null) =>
            new UpdateStyleFineTuningCommand(StyleId ?? this.StyleId, CheckId ?? this.CheckId, FineTuning ?? this.FineTuning);

        /// <summary>
        /// Lens to StyleId
        /// </summary>
        public static Lens<UpdateStyleFineTuningCommand, StyleId> styleId => LensStatics.styleId;

        /// <summary>
        /// Lens to CheckId
        /// </summary>
        public static Lens<UpdateStyleFineTuningCommand, CheckId> checkId => LensStatics.checkId;

        /// <summary>
        /// Lens to FineTuning
        /// </summary>
        public static Lens<UpdateStyleFineTuningCommand, StyleFineTuning> fineTuning => LensStatics.fineTuning;

        /// <summary>
        /// The nested static class holds the lens instances, so each lens is built once and shared
        /// by every access through the public lens properties.
        /// </summary>
        private static class LensStatics
        {
            /// <summary>
            /// The getter reads the field. The setter takes the new value b and returns a function
            /// that copies a through With. Because With keeps the old value when given null,
            /// setting a null StyleId through this lens leaves the existing one in place.
            /// </summary>
            public static readonly Lens<UpdateStyleFineTuningCommand, StyleId> styleId =
                Lens<UpdateStyleFineTuningCommand, StyleId>.New(
                    a => a.StyleId,
                    b => a => a.With(StyleId: b)
                );

            /// <summary>
            /// Same shape as styleId, replacing only CheckId in the copy and keeping StyleId and
            /// FineTuning from the source.
            /// </summary>
            public static readonly Lens<UpdateStyleFineTuningCommand, CheckId> checkId =
                Lens<UpdateStyleFineTuningCommand, CheckId>.New(
                    a => a.CheckId,
                    b => a => a.With(CheckId: b)
                );

            /// <summary>
            /// Same shape as the other two lenses; passing null to this setter also keeps the old
            /// FineTuning, because it goes through With.
            /// </summary>
            public static readonly Lens<UpdateStyleFineTuningCommand, StyleFineTuning> fineTuning =
                Lens<UpdateStyleFineTuningCommand, StyleFineTuning>.New(
                    a => a.FineTuning,
                    b => a => a.With(FineTuning: b)
                );
        }
    }
}
