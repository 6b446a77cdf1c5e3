/*
 * Holds a request to remove one custom check from a style as an immutable value made of a style id
 * and the check itself. The public constructor, New, With and the two lenses all produce new
 * instances through that constructor, so no instance is ever changed after it is built. Equals,
 * CompareTo and GetHashCode visit the fields in the same order, StyleId then CustomCheck, so equal
 * values compare to 0 and hash alike as long as the field types agree with themselves on these.
 * GetObjectData and the private constructor write and read the same two named entries. Match
 * passes this instance to the one handler for its case and ignores every other handler.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

using TorvoTor.PerfectIt.DataTypes;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    /// <summary>
    /// The class is sealed, so the type tests in Equals and CompareTo succeed only for exactly this
    /// type.
    /// </summary>
    [Serializable]
    public sealed class DeleteStyleCustomCheckCommand
        : _StyleCommandBase
        , IEquatable<DeleteStyleCustomCheckCommand>
        , IComparable<DeleteStyleCustomCheckCommand>
        , IComparable
    {
        /// <summary>
        /// Neither field is checked for null. ToString prints a null field as "Empty", and With
        /// cannot set a field back to null because it treats null as "keep the current value".
        /// </summary>
        public readonly StyleId StyleId;
        public readonly StyleCustomCheck CustomCheck;
        /// <summary>
        /// Constructor
        /// </summary>
        public DeleteStyleCustomCheckCommand(StyleId StyleId, StyleCustomCheck CustomCheck)
        {

            // The arguments are stored as given, with no validation.
            this.StyleId = StyleId;
            this.CustomCheck = CustomCheck;
        }
        /// <summary>
        /// Constructor used for deserialisation
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        private DeleteStyleCustomCheckCommand(SerializationInfo info, StreamingContext context)
        {
            // The keys read here must be the same as those written in GetObjectData. Renaming
            // either side stops stored data from being read back.
            this.StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
            this.CustomCheck = (StyleCustomCheck)info.GetValue("CustomCheck", typeof(StyleCustomCheck));
        }
        /// <summary>
        /// CompareTo(StyleCommand) uses this number to order this command against other command
        /// types. For example, against a command whose Tag is 13, 19.CompareTo(13) is positive, so
        /// this command sorts after it. Changing the number changes that order.
        /// </summary>
        override public int Tag =>
            19;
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
                DeleteStyleCustomCheckCommand(this);

        /// <summary>
        /// Factory method
        /// </summary>
        public static DeleteStyleCustomCheckCommand New(StyleId StyleId, StyleCustomCheck CustomCheck) =>
            new DeleteStyleCustomCheckCommand(StyleId, CustomCheck);

        /// <summary>
        /// Deconstruct for pattern-matching support
        /// </summary>
        public void Deconstruct(out StyleId StyleId, out StyleCustomCheck CustomCheck)
        {
            // Lets callers write var (styleId, check) = command.
            StyleId = this.StyleId;
            CustomCheck = this.CustomCheck;
        }

        /// <summary>
        /// Get the object data
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Serialization context</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Each value is stored under its field name, and each must itself be serializable for
            // the data to be written.
            info.AddValue("StyleId", this.StyleId);
            info.AddValue("CustomCheck", this.CustomCheck);
        }

        /// <summary>
        /// Equals operator
        /// </summary>
        public static bool operator ==(DeleteStyleCustomCheckCommand x, DeleteStyleCustomCheckCommand y)
        {
            // Also catches two nulls, which count as equal.
            if (object.ReferenceEquals(x, y))
                return true;
            // Here x is null and y is not, so they differ. The check also keeps Equals from being
            // called on null.
            if ((object)x == null)
                return false;
            // Equals returns false for a null y, so a non-null x never equals null.
            return x.Equals(y);
        }

        /// <summary>
        /// Not equals operator
        /// </summary>
        public static bool operator !=(DeleteStyleCustomCheckCommand x, DeleteStyleCustomCheckCommand y) =>
            !(x == y);

        /// <summary>
        /// Greater than operator
        /// </summary>
        public static bool operator >(DeleteStyleCustomCheckCommand x, DeleteStyleCustomCheckCommand y)
        {
            // A value is never greater than itself.
            if (object.ReferenceEquals(x, y))
                return false;
            // Null sorts below everything, so a null left side is never greater.
            if ((object)x == null)
                return false;
            // If y is null, CompareTo returns 1, so any non-null x is greater than null.
            return x.CompareTo(y) > 0;
        }

        /// <summary>
        /// Less than operator
        /// </summary>
        public static bool operator <(DeleteStyleCustomCheckCommand x, DeleteStyleCustomCheckCommand y)
        {
            if (object.ReferenceEquals(x, y))
                return false;
            // This is reached only when y is non-null, because two nulls were caught above. So
            // null is less than any value.
            if ((object)x == null)
                return true;
            return x.CompareTo(y) < 0;
        }

        /// <summary>
        /// Greater than or equal to operator
        /// </summary>
        public static bool operator >=(DeleteStyleCustomCheckCommand x, DeleteStyleCustomCheckCommand y)
        {
            // The same reference, including two nulls, is equal and so satisfies >=.
            if (object.ReferenceEquals(x, y))
                return true;
            // null >= non-null is false, which matches null sorting first.
            if ((object)x == null)
                return false;
            return x.CompareTo(y) >= 0;
        }

        /// <summary>
        /// Less than or equal to operator
        /// </summary>
        public static bool operator <=(DeleteStyleCustomCheckCommand x, DeleteStyleCustomCheckCommand y)
        {
            if (object.ReferenceEquals(x, y))
                return true;
            // A null left side is below or equal to anything.
            if ((object)x == null)
                return true;
            return x.CompareTo(y) <= 0;
        }

        /// <summary>
        /// Equality test
        /// </summary>
        /// <param name="other">Other item to test against</param>
        /// <returns>True if they are the same, false otherwise</returns>
        public bool Equals(DeleteStyleCustomCheckCommand other)
        {
            // Null never equals an instance. The check also keeps the field comparisons below from
            // reading fields of a null other.
            if (isnull(other))
                return false;
            {
                // Each field uses the default equality for its type, and the method returns false
                // at the first field that differs.
                var cmp = default(EqDefault<StyleId>);
                if (!cmp.Equals(this.StyleId, other.StyleId))
                    return false;
            }
            {
                var cmp = default(EqDefault<StyleCustomCheck>);
                if (!cmp.Equals(this.CustomCheck, other.CustomCheck))
                    return false;
            }
            // Reached only when both fields match.
            return true;
        }

        /// <summary>
        /// Equality test
        /// </summary>
        /// <param name="obj">Other items to test with</param>
        /// <returns>True if the objects are the same type and value</returns>
        public override bool Equals(object obj) =>
            obj is DeleteStyleCustomCheckCommand
                ? Equals((DeleteStyleCustomCheckCommand)obj)
                : false;

        /// <summary>
        /// Equality test
        /// </summary>
        /// <param name="obj">Other items to test with</param>
        /// <returns>True if the objects are the same type and value</returns>
        public override bool Equals(StyleCommand obj) =>
            obj is DeleteStyleCustomCheckCommand
                ? Equals((DeleteStyleCustomCheckCommand)obj)
                : false;

        /// <summary>
        /// Comparison to object
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is DeleteStyleCustomCheckCommand
                ? CompareTo((DeleteStyleCustomCheckCommand)obj)
                : 1;


        /// <summary>
        /// Comparison to object
        /// </summary>
        public override int CompareTo(StyleCommand obj) =>
            obj is DeleteStyleCustomCheckCommand
                ? CompareTo((DeleteStyleCustomCheckCommand)obj)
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
        public int CompareTo(DeleteStyleCustomCheckCommand other)
        {
            // A null other returns 1, so null sorts first, the same as in the operators.
            if (isnull(other)) return 1;
            var cmp = 0;
            {
                // StyleId is compared first, and CustomCheck only breaks ties between commands for
                // the same style. For example, two commands for different styles are ordered by
                // style alone, whatever their checks.
                var x = default(OrdDefault<StyleId>);
                cmp = x.Compare(this.StyleId, other.StyleId);
            }
            if (cmp != 0) return cmp;
            {
                var x = default(OrdDefault<StyleCustomCheck>);
                cmp = x.Compare(this.CustomCheck, other.CustomCheck);
            }
            if (cmp != 0) return cmp;
            // Both fields compared equal, so the commands sort together.
            return 0;
        }

        /// <summary>
        /// Get hash code
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiplications wrap around on overflow instead of throwing an
            // exception.
            unchecked
            {
                // Each field's hash is combined into the running value with XOR, and the result is
                // multiplied by 16777619. Because of this the field order matters: the same two
                // hashes in the other order normally give a different result.
                var hash = -2128831035;
                {
                    var x = default(HashableDefault<StyleId>);
                    hash = (hash ^ x.GetHashCode(this.StyleId)) * 16777619;
                }
                {
                    var x = default(HashableDefault<StyleCustomCheck>);
                    hash = (hash ^ x.GetHashCode(this.CustomCheck)) * 16777619;
                }
                // Equal commands give equal hashes, provided the field types hash equal values
                // alike.
                return hash;
            }
        }

        /// <summary>
        /// To string
        /// </summary>
        public override string ToString()
        {
            // Produces text such as DeleteStyleCustomCheckCommand(s1, Empty) when CustomCheck is
            // null.
            var sb = new StringBuilder("DeleteStyleCustomCheckCommand(");
            sb.Append(isnull(this.StyleId) ? "Empty" : $"{ this.StyleId}");
            sb.Append(", ");
            sb.Append(isnull(this.CustomCheck) ? "Empty" : $"{ this.CustomCheck}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Return a record where the supplied values are replaced in the record
        /// </summary>
        public DeleteStyleCustomCheckCommand With(
            StyleId StyleId = null,
            StyleCustomCheck CustomCheck = null
            ) =>
            new DeleteStyleCustomCheckCommand(
                StyleId ?? this.StyleId,
                CustomCheck ?? this.CustomCheck);
        /// <summary>
        /// This lens's setter goes through With, so setting null keeps the existing StyleId rather
        /// than clearing it.
        /// </summary>
        public static Lens<DeleteStyleCustomCheckCommand, StyleId> styleId =>
            LensFields.styleId;
        public static Lens<DeleteStyleCustomCheckCommand, StyleCustomCheck> customCheck =>
            LensFields.customCheck;

        /// <summary>
        /// Each lens is built once here, when the nested class is first used, and shared by the
        /// static properties above.
        /// </summary>
        private static class LensFields
        {
            public static readonly Lens<DeleteStyleCustomCheckCommand, StyleId> styleId =
                Lens<DeleteStyleCustomCheckCommand, StyleId>.New(
                    x => x.StyleId,
                    y => x => x.With(y));
            /// <summary>
            /// Passes default for StyleId, so With keeps the current style and replaces only the
            /// check.
            /// </summary>
            public static readonly Lens<DeleteStyleCustomCheckCommand, StyleCustomCheck> customCheck =
                Lens<DeleteStyleCustomCheckCommand, StyleCustomCheck>.New(
                    x => x.CustomCheck,
                    y => x => x.With(default, y));
        }

    }
}
