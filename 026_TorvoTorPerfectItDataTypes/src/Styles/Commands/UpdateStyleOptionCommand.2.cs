/*
 * Defines an immutable style command that carries a style id, a check id and a style option, and
 * gives it value semantics. Equals, CompareTo and GetHashCode all walk the three fields in the
 * same order (StyleId, CheckId, Option) through the LanguageExt default Eq, Ord and Hashable
 * instances, so commands that are equal compare as 0 and hash alike. Match hands this instance to
 * its own handler, and Tag orders it against other StyleCommand kinds. A changed command is a new
 * instance built by With, which the three lenses also use to set a field.
 */
using LanguageExt;
using LanguageExt.ClassInstances;
using TorvoTor.PerfectIt.DataTypes.Checks;
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Diagnostics.Contracts;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    [Serializable]
    public sealed class UpdateStyleOptionCommand : _StyleCommandBase, IEquatable<UpdateStyleOptionCommand>, IComparable<UpdateStyleOptionCommand>, IComparable
    {
        /// <summary>
        /// Fields are readonly and set only by the constructors, so an instance never changes after
        /// creation; With treats a null argument as "keep the current value", so neither With nor a
        /// lens setter can set a field to null.
        /// </summary>
        public readonly StyleId StyleId;
        public readonly CheckId CheckId;
        public readonly StyleOption Option;

        /// <summary>
        /// Stores the arguments as given with no null check; a null field later prints as "None" in
        /// ToString.
        /// </summary>
        public UpdateStyleOptionCommand(StyleId StyleId, CheckId CheckId, StyleOption Option)
        {
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.Option = Option;
        }

        /// <summary>
        /// Private deserialization constructor that reads the same keys GetObjectData writes,
        /// including "StyleOption" for the Option field, so renaming a key on only one side breaks
        /// round-tripping.
        /// </summary>
        UpdateStyleOptionCommand(SerializationInfo info, StreamingContext context)
        {
            StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
            CheckId = (CheckId)info.GetValue("CheckId", typeof(CheckId));
            Option = (StyleOption)info.GetValue("StyleOption", typeof(StyleOption));
        }

        /// <summary>
        /// Fixed kind number, equal to this kind's position (counting from 1) in the Match
        /// parameter list; CompareTo(StyleCommand) compares Tags when the other command is a
        /// different kind, e.g. against a Tag of 3 it returns a positive result, and treats a null
        /// argument as Tag 1.
        /// </summary>
        public override int Tag => 9;

        /// <summary>
        /// Invokes only the UpdateStyleOptionCommand handler, passing this instance; the other
        /// twenty-one delegates are never called.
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
            UpdateStyleOptionCommand(this);

        /// <summary>
        /// Factory equivalent to the public constructor, usable as a method group.
        /// </summary>
        public static UpdateStyleOptionCommand New(StyleId StyleId, CheckId CheckId, StyleOption Option) =>
            new UpdateStyleOptionCommand(StyleId, CheckId, Option);

        /// <summary>
        /// Enables positional deconstruction, e.g. var (style, check, option) = command;.
        /// </summary>
        public void Deconstruct(out StyleId StyleId, out CheckId CheckId, out StyleOption Option)
        {
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            Option = this.Option;
        }

        /// <summary>
        /// Sending the object across processes
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Values are added as objects, so StyleId, CheckId and StyleOption must themselves be
            // serializable by the formatter in use.
            info.AddValue("StyleId", StyleId);
            info.AddValue("CheckId", CheckId);
            info.AddValue("StyleOption", Option);
        }

        /// <summary>
        /// Two nulls or the same reference are equal; a null left side against a non-null right
        /// side is false without calling Equals, and a non-null left side delegates to Equals,
        /// which returns false for a null right side.
        /// </summary>
        public static bool operator ==(UpdateStyleOptionCommand x, UpdateStyleOptionCommand y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);

        public static bool operator !=(UpdateStyleOptionCommand x, UpdateStyleOptionCommand y) =>
            !(x == y);

        /// <summary>
        /// A null left side is never greater; otherwise the result follows CompareTo, which ranks
        /// any instance above null.
        /// </summary>
        public static bool operator >(UpdateStyleOptionCommand x, UpdateStyleOptionCommand y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts below any instance: a null x with a non-null y is true, and a non-null x with
        /// a null y is false because CompareTo(null) returns 1.
        /// </summary>
        public static bool operator <(UpdateStyleOptionCommand x, UpdateStyleOptionCommand y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// True for the same reference or when CompareTo is not negative; a null x is &gt;= only
        /// another null.
        /// </summary>
        public static bool operator >=(UpdateStyleOptionCommand x, UpdateStyleOptionCommand y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;

        /// <summary>
        /// True for the same reference, for any null x, or when CompareTo is not positive.
        /// </summary>
        public static bool operator <=(UpdateStyleOptionCommand x, UpdateStyleOptionCommand y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0);

        ////
        //// IEquatable
        ////

        /// <summary>
        /// Equality implementation
        /// </summary>
        /// <returns>True if equal</returns>
        public bool Equals(UpdateStyleOptionCommand other)
        {
            // Fields are compared in declaration order and the method stops at the first
            // difference.
            if (isnull(other)) return false;

            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
            if (!default(EqDefault<StyleOption>).Equals(Option, other.Option)) return false;
            return true;
        }


        ////
        //// Object overrides
        ////

        /// <summary>
        /// Equality implementation
        /// </summary>
        /// <returns>True if equal</returns>
        public override bool Equals(object obj) =>
            obj is UpdateStyleOptionCommand objT && Equals(objT);

        /// <summary>
        /// Equality implementation
        /// </summary>
        /// <returns>True if equal</returns>
        public override bool Equals(StyleCommand obj) =>
            obj is UpdateStyleOptionCommand objT && Equals(objT);

        /// <summary>
        /// Comparable implementation
        /// </summary>
        /// <returns>Positive if greater than obj, negative result if less than obj, 0 if equal</returns>
        public override int CompareTo(object obj) =>
            obj is UpdateStyleOptionCommand objT
                ? CompareTo(objT)
                : 1;

        /// <summary>
        /// Comparable implementation
        /// </summary>
        /// <returns>Positive if greater than obj, negative result if less than obj, 0 if equal</returns>
        public override int CompareTo(StyleCommand obj) =>
            obj is UpdateStyleOptionCommand objT
                ? CompareTo(objT)
                : Tag.CompareTo(obj?.Tag ?? 1);

        /// <summary>
        /// Comparable implementation
        /// </summary>
        /// <returns>Positive if greater than obj, negative result if less than obj, 0 if equal</returns>
        public int CompareTo(UpdateStyleOptionCommand other)
        {
            // A null other ranks below this instance, giving 1.
            if (isnull(other)) return 1;
            int cmp;
            // Lexicographic order: StyleId decides first, then CheckId, then Option; e.g. equal
            // style ids and check ids leave the result to the option comparison, and three equal
            // fields give 0.
            cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleOption>).Compare(Option, other.Option);
            if (cmp != 0) return cmp;
            return 0;
        }

        /// <summary> 
        /// Hash code
        /// </summary> 
        /// <returns>Hash code</returns> 
        public override int GetHashCode()
        {
            unchecked
            {
                // FNV-1a-style mixing: start from the FNV offset basis, then for each field XOR in
                // its hash and multiply by the FNV prime; unchecked lets the product wrap rather
                // than throw in a checked build, and the fixed field order means swapping two
                // field values changes the hash.
                int hash = (int)2166136261;
                hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
                hash = (hash ^ default(HashableDefault<CheckId>).GetHashCode(CheckId)) * 16777619;
                hash = (hash ^ default(HashableDefault<StyleOption>).GetHashCode(Option)) * 16777619;
                return hash;
            }
        }

        /// <summary>
        /// To string
        /// </summary>
        /// <returns>String representation</returns>
        public override string ToString()
        {
            // Produces e.g. UpdateStyleOptionCommand(StyleId: a, CheckId: b, Option: c), printing
            // None for any null field and otherwise the field's own ToString.
            var sb = new StringBuilder("UpdateStyleOptionCommand");
            sb.Append("(StyleId: "); sb.Append(isnull(StyleId) ? "None" : $"{StyleId}"); sb.Append(", ");
            sb.Append("CheckId: "); sb.Append(isnull(CheckId) ? "None" : $"{CheckId}"); sb.Append(", ");
            sb.Append("Option: "); sb.Append(isnull(Option) ? "None" : $"{Option}"); sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Create a copy of the object, replacing any fields passed in the arguments
        /// </summary>
        /// <returns>Updated object</returns>
        public UpdateStyleOptionCommand With(StyleId StyleId = null,
            CheckId CheckId = null,
            StyleOption Option = null) =>
            new UpdateStyleOptionCommand(StyleId ?? this.StyleId, CheckId ?? this.CheckId, Option ?? this.Option);

        /// <summary>
        /// Lens to StyleId
        /// </summary>
        [Pure]
        public static Lens<UpdateStyleOptionCommand, StyleId> styleId =>
            Lens<UpdateStyleOptionCommand, StyleId>.New(
                a => a.StyleId,
                b => a => a.With(StyleId: b));

        /// <summary>
        /// Lens to CheckId
        /// </summary>
        [Pure]
        public static Lens<UpdateStyleOptionCommand, CheckId> checkId =>
            Lens<UpdateStyleOptionCommand, CheckId>.New(
                a => a.CheckId,
                b => a => a.With(CheckId: b));

        /// <summary>
        /// Lens to Option
        /// </summary>
        [Pure]
        public static Lens<UpdateStyleOptionCommand, StyleOption> option =>
            Lens<UpdateStyleOptionCommand, StyleOption>.New(
                a => a.Option,
                b => a => a.With(Option: b));
    }
}
