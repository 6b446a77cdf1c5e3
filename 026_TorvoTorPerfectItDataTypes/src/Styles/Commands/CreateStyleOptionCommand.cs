/*
 * Defines an immutable command that carries a style id, a check id and a style option, and is one
 * case of the style command union, identified by tag 8. Values are compared, ordered and hashed
 * field by field, in declaration order. Copies come from With, which the cached lenses also use as
 * their setters. A value round-trips through runtime serialization under the keys "StyleId",
 * "CheckId" and "Option", which the writer and the reader must keep identical.
 */
using System;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    /// <summary>
    /// Marked serializable so runtime formatters can store the command, through GetObjectData when
    /// writing and the private constructor when reading.
    /// </summary>
    [Serializable]
    public sealed class CreateStyleOptionCommand : _StyleCommandBase, IEquatable<CreateStyleOptionCommand>, IComparable<CreateStyleOptionCommand>, IComparable
    {
        /// <summary>
        /// Readonly fields make every instance immutable, so changes are made through With or the
        /// lenses, which build new instances.
        /// </summary>
        public readonly StyleId StyleId;
        public readonly CheckId CheckId;
        public readonly StyleOption Option;

        /// <summary>
        /// Stores the arguments as given, null included; nothing here checks them.
        /// </summary>
        public CreateStyleOptionCommand(StyleId StyleId, CheckId CheckId, StyleOption Option)
        {
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.Option = Option;
        }

        /// <summary>
        /// Deserialization constructor that reads each field back by the same key GetObjectData
        /// wrote, so renaming a key on one side alone breaks round-tripping.
        /// </summary>
        private CreateStyleOptionCommand(SerializationInfo info, StreamingContext context)
        {
            StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
            CheckId = (CheckId)info.GetValue("CheckId", typeof(CheckId));
            Option = (StyleOption)info.GetValue("Option", typeof(StyleOption));
        }

        /// <summary>
        /// The union tag sets the order between different command cases in CompareTo(StyleCommand).
        /// </summary>
        public override int Tag => 8;

        /// <summary>
        /// Pattern match over every command case; this case invokes only its own handler with
        /// itself, and the other handlers are never called.
        /// </summary>
        public override RETURN
            Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand,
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
            CreateStyleOptionCommand(this);

        /// <summary>
        /// Construct a CreateStyleOptionCommand
        /// </summary>
        public static CreateStyleOptionCommand New(StyleId StyleId, CheckId CheckId, StyleOption Option) =>
            new CreateStyleOptionCommand(StyleId, CheckId, Option);

        /// <summary>
        /// Supports positional deconstruction, for example var (style, check, option) = command, in
        /// field order.
        /// </summary>
        public void Deconstruct(out StyleId StyleId, out CheckId CheckId, out StyleOption Option)
        {
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            Option = this.Option;
        }

        /// <summary>
        /// Construct a new record that's a clone of this one (with the provided mutations)
        /// </summary>
        public CreateStyleOptionCommand With(StyleId StyleId = null, CheckId CheckId = null, StyleOption Option = null) =>
            new CreateStyleOptionCommand(StyleId ?? this.StyleId, CheckId ?? this.CheckId, Option ?? this.Option);

        /// <summary>
        /// Writes the three fields under fixed keys that the private constructor reads back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("StyleId", StyleId);
            info.AddValue("CheckId", CheckId);
            info.AddValue("Option", Option);
        }

        /// <summary>
        /// Two nulls or the same reference compare equal. A null left side with a non-null right
        /// side gives false, because x?.Equals yields null and falls back to false.
        /// </summary>
        public static bool operator ==(CreateStyleOptionCommand x, CreateStyleOptionCommand y) =>
            ReferenceEquals(x, y) ? true : (x?.Equals(y) ?? false);

        public static bool operator !=(CreateStyleOptionCommand x, CreateStyleOptionCommand y) =>
            !(x == y);

        /// <summary>
        /// Null never sorts above anything, and identical references are never greater than each
        /// other.
        /// </summary>
        public static bool operator >(CreateStyleOptionCommand x, CreateStyleOptionCommand y) =>
            !ReferenceEquals(x, y) && !(x is null) && (x.CompareTo(y) > 0);

        /// <summary>
        /// A null left side is less than any non-null right side. When x is non-null and y is null,
        /// CompareTo returns 1, so the result is false.
        /// </summary>
        public static bool operator <(CreateStyleOptionCommand x, CreateStyleOptionCommand y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || (x.CompareTo(y) < 0));

        /// <summary>
        /// Holds for the same reference, or for a non-null x that does not compare below y. A null
        /// x against a non-null y is therefore false.
        /// </summary>
        public static bool operator >=(CreateStyleOptionCommand x, CreateStyleOptionCommand y) =>
            ReferenceEquals(x, y) || (!(x is null) && !(x.CompareTo(y) < 0));

        public static bool operator <=(CreateStyleOptionCommand x, CreateStyleOptionCommand y) =>
            ReferenceEquals(x, y) || ((x is null && !(y is null)) || !(x.CompareTo(y) > 0));

        /// <summary>
        /// Equality test
        /// </summary>
        public bool Equals(CreateStyleOptionCommand other)
        {
            // Null is never equal to an instance; when both sides are null, the == operator
            // handles that before reaching here.
            if (isnull(other)) return false;

            // Fields are checked in declaration order, and the first mismatch returns early.
            if(!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;

            if(!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;

            if(!default(EqDefault<StyleOption>).Equals(Option, other.Option)) return false;

            return true;
        }

        public override bool Equals(object obj) =>
            obj is CreateStyleOptionCommand x && Equals(x);

        /// <summary>
        /// Equality against another union case is always false, because only this exact type can
        /// match.
        /// </summary>
        public override bool Equals(StyleCommand obj) =>
            obj is CreateStyleOptionCommand x && Equals(x);

        /// <summary>
        /// Any other type, or null, reports this instance as greater.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (!(obj is CreateStyleOptionCommand x)) return 1;

            return CompareTo(x);
        }

        public override int CompareTo(StyleCommand obj)
        {
            // For a different case, order follows the tags. A case with tag 3 gives 8.CompareTo(3)
            // = 1, so this command sorts after it. Null sorts before.
            if (!(obj is CreateStyleOptionCommand x)) return obj is null ? 1 : Tag.CompareTo(obj.Tag);

            return CompareTo(x);
        }

        /// <summary>
        /// Order test
        /// </summary>
        public int CompareTo(CreateStyleOptionCommand other)
        {
            // An instance is greater than null, which matches the operators treating null as the
            // smallest value.
            if (isnull(other)) return 1;

            // Order is lexicographic: the style id decides first, then the check id, then the
            // option.
            var cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (cmp != 0) return cmp;

            var cmp1 = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if (cmp1 != 0) return cmp1;

            var cmp2 = default(OrdDefault<StyleOption>).Compare(Option, other.Option);
            if (cmp2 != 0) return cmp2;

            return 0;
        }

        public override int GetHashCode()
        {
            // Uses the FNV-1a offset basis and prime to fold the field hashes in order.
            int hash = -2128831035;

            // Because each step XORs and then multiplies, the same values placed in different
            // fields give different hashes.
            hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;

            hash = (hash ^ default(HashableDefault<CheckId>).GetHashCode(CheckId)) * 16777619;

            hash = (hash ^ default(HashableDefault<StyleOption>).GetHashCode(Option)) * 16777619;

            return hash;
        }

        #region String conversion
        /// <summary>
        /// Renders the command as "(style, check, option)", using each field's own ToString.
        /// </summary>
        public override string ToString()
        {
            var s = new System.Text.StringBuilder("(");

            // A missing field is written as the word null rather than as an empty string.
            s.Append(isnull(StyleId) ? "null" : $"{StyleId}");

            s.Append(", ");

            s.Append(isnull(CheckId) ? "null" : $"{CheckId}");

            s.Append(", ");

            s.Append(isnull(Option) ? "null" : $"{Option}");

            s.Append(')');

            return s.ToString();
        }
        #endregion

        #region Lenses
        /// <summary>
        /// Returns a cached lens, so repeated access does not allocate a new one.
        /// </summary>
        public static Lens<CreateStyleOptionCommand, StyleId> styleId =>
            LensCache.StyleIdLens;

        public static Lens<CreateStyleOptionCommand, CheckId> checkId =>
            LensCache.CheckIdLens;

        public static Lens<CreateStyleOptionCommand, StyleOption> option =>
            LensCache.OptionLens;

        /// <summary>
        /// Holds the lens instances in static readonly fields, created once for the type.
        /// </summary>
        private static class LensCache
        {
            /// <summary>
            /// The setter goes through With, so setting a null value keeps the current field
            /// instead of clearing it.
            /// </summary>
            public static readonly Lens<CreateStyleOptionCommand, StyleId> StyleIdLens =
                Lens<CreateStyleOptionCommand, StyleId>.New(
                        a => a.StyleId,
                        value => a => a.With(StyleId: value)
                    );

            public static readonly Lens<CreateStyleOptionCommand, CheckId> CheckIdLens =
                Lens<CreateStyleOptionCommand, CheckId>.New(
                        a => a.CheckId,
                        value => a => a.With(CheckId: value)
                    );

            public static readonly Lens<CreateStyleOptionCommand, StyleOption> OptionLens =
                Lens<CreateStyleOptionCommand, StyleOption>.New(
                        a => a.Option,
                        value => a => a.With(Option: value)
                    );
        }
        #endregion
    }
}
