/*
 * Holds a request to remove a custom option, for a given check, from a style as an immutable value
 * of three fields: StyleId, CheckId and CustomOption. New, With and the three lenses all create
 * fresh instances through the public constructor, and nothing changes an instance once it is
 * built. Equality, ordering and hashing all visit the fields in the same order, StyleId, CheckId,
 * then CustomOption. Serialization uses one named entry per field, and the names must agree in
 * both directions. Match always calls the DeleteStyleCustomOptionCommand handler with this
 * instance, and the other handlers are never invoked.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    /// <summary>
    /// Being sealed means the "is DeleteStyleCustomOptionCommand" tests match only this exact type.
    /// </summary>
    [Serializable]
    public sealed class DeleteStyleCustomOptionCommand
        : _StyleCommandBase
        , IEquatable<DeleteStyleCustomOptionCommand>
        , IComparable<DeleteStyleCustomOptionCommand>
        , IComparable
    {
        /// <summary>
        /// These three fields fully define the value. Two commands with equal StyleId, CheckId and
        /// CustomOption are equal, compare to 0 and are expected to share a hash code.
        /// </summary>
        public readonly StyleId StyleId;
        public readonly CheckId CheckId;
        public readonly StyleCustomOption CustomOption;
        /// <summary>
        /// Constructor
        /// </summary>
        public DeleteStyleCustomOptionCommand(StyleId StyleId, CheckId CheckId, StyleCustomOption CustomOption)
        {

            // Values are kept exactly as passed in. Nulls are accepted, and ToString later shows
            // them as "Empty".
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.CustomOption = CustomOption;
        }
        /// <summary>
        /// Constructor used for deserialisation
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        private DeleteStyleCustomOptionCommand(SerializationInfo info, StreamingContext context)
        {
            // Reads back the entries under the names GetObjectData writes. A missing or renamed
            // entry makes deserialization fail.
            this.StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
            this.CheckId = (CheckId)info.GetValue("CheckId", typeof(CheckId));
            this.CustomOption = (StyleCustomOption)info.GetValue("CustomOption", typeof(StyleCustomOption));
        }
        /// <summary>
        /// CompareTo(StyleCommand) uses this number when the other command is a different type. For
        /// example, against a command with Tag 19, 13.CompareTo(19) is negative, so this command
        /// sorts first.
        /// </summary>
        override public int Tag =>
            13;
        /// <summary>
        /// Pattern match
        /// </summary>
        public override RETURN Match<RETURN>(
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
            Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand) =>
                DeleteStyleCustomOptionCommand(this);

        /// <summary>
        /// Factory method
        /// </summary>
        public static DeleteStyleCustomOptionCommand New(StyleId StyleId, CheckId CheckId, StyleCustomOption CustomOption) =>
            new DeleteStyleCustomOptionCommand(StyleId, CheckId, CustomOption);

        /// <summary>
        /// Deconstruct for pattern-matching support
        /// </summary>
        public void Deconstruct(out StyleId StyleId, out CheckId CheckId, out StyleCustomOption CustomOption)
        {
            // Supports positional patterns such as var (styleId, checkId, option) = command.
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            CustomOption = this.CustomOption;
        }

        /// <summary>
        /// Get the object data
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Serialization context</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The entry names here must stay in step with the deserialization constructor, and
            // each value must be serializable.
            info.AddValue("StyleId", this.StyleId);
            info.AddValue("CheckId", this.CheckId);
            info.AddValue("CustomOption", this.CustomOption);
        }

        /// <summary>
        /// Equals operator
        /// </summary>
        public static bool operator ==(DeleteStyleCustomOptionCommand x, DeleteStyleCustomOptionCommand y)
        {
            // True for the same instance and for two nulls.
            if (object.ReferenceEquals(x, y))
                return true;
            // Only x is null at this point, so the operands differ. Returning here keeps Equals
            // from being called on null.
            if ((object)x == null)
                return false;
            // A null y makes Equals return false.
            return x.Equals(y);
        }

        /// <summary>
        /// Not equals operator
        /// </summary>
        public static bool operator !=(DeleteStyleCustomOptionCommand x, DeleteStyleCustomOptionCommand y) =>
            !(x == y);

        /// <summary>
        /// Greater than operator
        /// </summary>
        public static bool operator >(DeleteStyleCustomOptionCommand x, DeleteStyleCustomOptionCommand y)
        {
            // Strict comparison of a value with itself is false.
            if (object.ReferenceEquals(x, y))
                return false;
            // Null is treated as the smallest value, so it is never greater than anything.
            if ((object)x == null)
                return false;
            // If y is null, CompareTo gives 1, so non-null beats null.
            return x.CompareTo(y) > 0;
        }

        /// <summary>
        /// Less than operator
        /// </summary>
        public static bool operator <(DeleteStyleCustomOptionCommand x, DeleteStyleCustomOptionCommand y)
        {
            if (object.ReferenceEquals(x, y))
                return false;
            // Both-null was handled above, so y is non-null here and null counts as less.
            if ((object)x == null)
                return true;
            return x.CompareTo(y) < 0;
        }

        /// <summary>
        /// Greater than or equal to operator
        /// </summary>
        public static bool operator >=(DeleteStyleCustomOptionCommand x, DeleteStyleCustomOptionCommand y)
        {
            // Identical references, including both null, satisfy >=.
            if (object.ReferenceEquals(x, y))
                return true;
            // A null left side is less than a non-null right side, so >= is false.
            if ((object)x == null)
                return false;
            return x.CompareTo(y) >= 0;
        }

        /// <summary>
        /// Less than or equal to operator
        /// </summary>
        public static bool operator <=(DeleteStyleCustomOptionCommand x, DeleteStyleCustomOptionCommand y)
        {
            // Identical references, including both null, satisfy <=.
            if (object.ReferenceEquals(x, y))
                return true;
            // Null is less than or equal to any value.
            if ((object)x == null)
                return true;
            return x.CompareTo(y) <= 0;
        }

        /// <summary>
        /// Equality test
        /// </summary>
        /// <param name="other">Other item to test against</param>
        /// <returns>True if they are the same, false otherwise</returns>
        public bool Equals(DeleteStyleCustomOptionCommand other)
        {
            // Null is never equal to an instance, and this check keeps the field comparisons below
            // from reading a null other.
            if (isnull(other))
                return false;
            {
                // The fields are checked in order with their types' default equality, and the
                // first mismatch returns false without checking the rest.
                var cmp = default(EqDefault<StyleId>);
                if (!cmp.Equals(this.StyleId, other.StyleId))
                    return false;
            }
            {
                var cmp = default(EqDefault<CheckId>);
                if (!cmp.Equals(this.CheckId, other.CheckId))
                    return false;
            }
            {
                var cmp = default(EqDefault<StyleCustomOption>);
                if (!cmp.Equals(this.CustomOption, other.CustomOption))
                    return false;
            }
            // Every field matched.
            return true;
        }

        /// <summary>
        /// Equality test
        /// </summary>
        /// <param name="obj">Other items to test with</param>
        /// <returns>True if the objects are the same type and value</returns>
        public override bool Equals(object obj) =>
            obj is DeleteStyleCustomOptionCommand
                ? Equals((DeleteStyleCustomOptionCommand)obj)
                : false;

        /// <summary>
        /// Equality test
        /// </summary>
        /// <param name="obj">Other items to test with</param>
        /// <returns>True if the objects are the same type and value</returns>
        public override bool Equals(StyleCommand obj) =>
            obj is DeleteStyleCustomOptionCommand
                ? Equals((DeleteStyleCustomOptionCommand)obj)
                : false;

        /// <summary>
        /// Comparison to object
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is DeleteStyleCustomOptionCommand
                ? CompareTo((DeleteStyleCustomOptionCommand)obj)
                : 1;


        /// <summary>
        /// Comparison to object
        /// </summary>
        public override int CompareTo(StyleCommand obj) =>
            obj is DeleteStyleCustomOptionCommand
                ? CompareTo((DeleteStyleCustomOptionCommand)obj)
                : obj == null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Comparison to same type
        /// </summary>
        /// <returns>
        /// 0 if the objects are the same, 1 if obj is null, otherwise a non-zero value indicating
        /// the sort order.
        /// </returns>
        public int CompareTo(DeleteStyleCustomOptionCommand other)
        {
            // A null other sorts first, so this instance compares as greater and the method
            // returns 1.
            if (isnull(other)) return 1;
            // Holds each field's comparison result. The first non-zero result decides the order.
            var cmp = 0;
            {
                var x = default(OrdDefault<StyleId>);
                // StyleId decides first. For example, two commands with the same StyleId but
                // different CheckIds are ordered by CheckId, and CustomOption is then never
                // compared.
                cmp = x.Compare(this.StyleId, other.StyleId);
            }
            if (cmp != 0) return cmp;
            {
                var x = default(OrdDefault<CheckId>);
                cmp = x.Compare(this.CheckId, other.CheckId);
            }
            // CheckId matters only when the styles are equal.
            if (cmp != 0) return cmp;
            {
                var x = default(OrdDefault<StyleCustomOption>);
                // CustomOption is the last tie-breaker and is reached only when both ids are
                // equal.
                cmp = x.Compare(this.CustomOption, other.CustomOption);
            }
            if (cmp != 0) return cmp;
            // All three fields compare equal.
            return 0;
        }

        /// <summary>
        /// Get hash code
        /// </summary>
        public override int GetHashCode()
        {
            // Overflow in the multiply steps wraps around silently instead of throwing an
            // exception.
            unchecked
            {
                // For each field in turn, the running hash is XORed with the field's hash and then
                // multiplied by 16777619. This makes the result depend on field order as well as
                // on the field values.
                var hash = -2128831035;
                {
                    var x = default(HashableDefault<StyleId>);
                    hash = (hash ^ x.GetHashCode(this.StyleId)) * 16777619;
                }
                {
                    var x = default(HashableDefault<CheckId>);
                    hash = (hash ^ x.GetHashCode(this.CheckId)) * 16777619;
                }
                {
                    var x = default(HashableDefault<StyleCustomOption>);
                    hash = (hash ^ x.GetHashCode(this.CustomOption)) * 16777619;
                }
                // Equal commands hash alike whenever their field types hash equal values alike.
                return hash;
            }
        }

        /// <summary>
        /// To string
        /// </summary>
        public override string ToString()
        {
            // Produces text such as DeleteStyleCustomOptionCommand(s1, c2, Empty) when
            // CustomOption is null.
            var sb = new StringBuilder("DeleteStyleCustomOptionCommand(");
            sb.Append(isnull(this.StyleId) ? "Empty" : $"{ this.StyleId}");
            sb.Append(", ");
            sb.Append(isnull(this.CheckId) ? "Empty" : $"{ this.CheckId}");
            sb.Append(", ");
            sb.Append(isnull(this.CustomOption) ? "Empty" : $"{ this.CustomOption}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Return a record where the supplied values are replaced in the record
        /// </summary>
        public DeleteStyleCustomOptionCommand With(
            StyleId StyleId = null,
            CheckId CheckId = null,
            StyleCustomOption CustomOption = null
            ) =>
            new DeleteStyleCustomOptionCommand(
                StyleId ?? this.StyleId,
                CheckId ?? this.CheckId,
                CustomOption ?? this.CustomOption);
        /// <summary>
        /// Lens setters go through With, so setting a field to null through a lens leaves the old
        /// value in place.
        /// </summary>
        public static Lens<DeleteStyleCustomOptionCommand, StyleId> styleId =>
            LensFields.styleId;
        public static Lens<DeleteStyleCustomOptionCommand, CheckId> checkId =>
            LensFields.checkId;
        public static Lens<DeleteStyleCustomOptionCommand, StyleCustomOption> customOption =>
            LensFields.customOption;

        /// <summary>
        /// The lens objects are created once, when this nested class is first used, and the static
        /// properties above return the same instances each time.
        /// </summary>
        private static class LensFields
        {
            public static readonly Lens<DeleteStyleCustomOptionCommand, StyleId> styleId =
                Lens<DeleteStyleCustomOptionCommand, StyleId>.New(
                    x => x.StyleId,
                    y => x => x.With(y));
            /// <summary>
            /// Passes default for StyleId so only CheckId is replaced.
            /// </summary>
            public static readonly Lens<DeleteStyleCustomOptionCommand, CheckId> checkId =
                Lens<DeleteStyleCustomOptionCommand, CheckId>.New(
                    x => x.CheckId,
                    y => x => x.With(default, y));
            /// <summary>
            /// Passes default for both ids, so With keeps them and replaces only CustomOption.
            /// </summary>
            public static readonly Lens<DeleteStyleCustomOptionCommand, StyleCustomOption> customOption =
                Lens<DeleteStyleCustomOptionCommand, StyleCustomOption>.New(
                    x => x.CustomOption,
                    y => x => x.With(default, default, y));
        }

    }
}
