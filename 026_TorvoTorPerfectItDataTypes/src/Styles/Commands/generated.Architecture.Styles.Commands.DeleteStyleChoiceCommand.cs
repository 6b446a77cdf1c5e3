/*
 * Defines an immutable command value that names a style choice to delete by style ID, check ID,
 * optional group and the choice itself. The constructors set the four fields once. Equality,
 * ordering, hashing, string output, serialisation and the lenses then read them, all in the same
 * field order. Match always calls the DeleteStyleChoiceCommand handler with this instance. Tag 7
 * lets a comparison against another command kind fall back to ordering by kind. Changes go through
 * With or the lenses, which build a new instance rather than altering this one.
 */
#pragma warning disable
using System;
using System.Runtime.Serialization;
using System.Text;
using LanguageExt;
using static LanguageExt.Prelude;
using LanguageExt.ClassInstances;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    /// <summary>
    /// Delete style choice command
    /// </summary>
    [Serializable]
    public sealed class DeleteStyleChoiceCommand :
        _StyleCommandBase,
        IEquatable<DeleteStyleChoiceCommand>,
        IComparable<DeleteStyleChoiceCommand>,
        IComparable
    {
        /// <summary>
        /// Style ID.
        /// </summary>
        public readonly StyleId StyleId;

        /// <summary>
        /// Check ID.
        /// </summary>
        public readonly Checks.CheckId CheckId;

        /// <summary>
        /// Group (if applicable).
        /// </summary>
        public readonly Option<StyleChoiceGroup> Group;

        /// <summary>
        /// Choice to delete.
        /// </summary>
        public readonly StyleChoice Choice;

        /// <summary>
        /// Delete style choice command
        /// </summary>
        public DeleteStyleChoiceCommand(
            StyleId StyleId,
            Checks.CheckId CheckId,
            Option<StyleChoiceGroup> Group,
            StyleChoice Choice)
        {
            // Fields are stored as given, with no null check or validation, so any rule about
            // which values are allowed has to be enforced by callers.
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.Group = Group;
            this.Choice = Choice;
        }

        /// <summary>
        /// Deserialisation constructor
        /// </summary>
        private DeleteStyleChoiceCommand(SerializationInfo info, StreamingContext context)
        {
            // Each value is read back under its field's nameof key, which must match the key
            // GetObjectData writes; renaming a field changes both keys, and data stored under the
            // old name would no longer be found.
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            CheckId = (Checks.CheckId)info.GetValue(nameof(CheckId), typeof(Checks.CheckId));
            // Group is read back as the Option value itself, so a stored None comes back as None
            // rather than as a null reference.
            Group = (Option<StyleChoiceGroup>)info.GetValue(nameof(Group), typeof(Option<StyleChoiceGroup>));
            Choice = (StyleChoice)info.GetValue(nameof(Choice), typeof(StyleChoice));
        }

        /// <summary>
        /// Case tag
        /// </summary>
        public override int Tag => 7;
    
        /// <summary>
        /// Pattern matching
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
            DeleteStyleChoiceCommand(this);

        /// <summary>
        /// Construct a DeleteStyleChoiceCommand
        /// </summary>
        public static DeleteStyleChoiceCommand New(
            StyleId StyleId,
            Checks.CheckId CheckId,
            Option<StyleChoiceGroup> Group,
            StyleChoice Choice) =>
            new DeleteStyleChoiceCommand(StyleId, CheckId, Group, Choice);

        /// <summary>
        /// Deconstruct
        /// </summary>
        public void Deconstruct(
            out StyleId StyleId,
            out Checks.CheckId CheckId,
            out Option<StyleChoiceGroup> Group,
            out StyleChoice Choice)
        {
            // The out parameters follow the constructor's order, so var (styleId, checkId, group,
            // choice) = command gives the fields in declaration order.
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            Group = this.Group;
            Choice = this.Choice;
        }

        /// <summary>
        /// Custom serialiser
        /// </summary>
        public void GetObjectData(
            SerializationInfo info,
            StreamingContext context)
        {
            // Writes each field under the same nameof key that the private deserialisation
            // constructor reads, and in the same order.
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(Group), Group);
            info.AddValue(nameof(Choice), Choice);
        }

        /// <summary>
        /// Equality operator override
        /// </summary>
        public static bool operator ==(DeleteStyleChoiceCommand x, DeleteStyleChoiceCommand y) =>
            ReferenceEquals(x, y) ? true : (x?.Equals(y) ?? false);

        /// <summary>
        /// Non-equality operator override
        /// </summary>
        public static bool operator !=(DeleteStyleChoiceCommand x, DeleteStyleChoiceCommand y) =>
            !(x == y);

        /// <summary>
        /// Greater than operator
        /// </summary>
        public static bool operator >(DeleteStyleChoiceCommand x, DeleteStyleChoiceCommand y) =>
            ReferenceEquals(x, y) ? false : (x == null ? false : x.CompareTo(y) > 0);

        /// <summary>
        /// Less than operator
        /// </summary>
        public static bool operator <(DeleteStyleChoiceCommand x, DeleteStyleChoiceCommand y) =>
            ReferenceEquals(x, y) ? false : (x == null ? y != null : x.CompareTo(y) < 0);

        /// <summary>
        /// Greater than or equal to operator
        /// </summary>
        public static bool operator >=(DeleteStyleChoiceCommand x, DeleteStyleChoiceCommand y) =>
            ReferenceEquals(x, y) ? true : (x == null ? false : !(x.CompareTo(y) < 0));

        /// <summary>
        /// Less than or equal to operator
        /// </summary>
        public static bool operator <=(DeleteStyleChoiceCommand x, DeleteStyleChoiceCommand y) =>
            ReferenceEquals(x, y) ? true : (x == null ? y != null : !(x.CompareTo(y) > 0));

        /// <summary>
        /// Equality override
        /// </summary>
        public bool Equals(DeleteStyleChoiceCommand other)
        {
            // Two commands are equal only when all four fields are equal under the library's
            // default equality, checked in declaration order and stopping at the first mismatch. A
            // null other is never equal, while == handles two nulls through ReferenceEquals before
            // calling this method.
            if (isnull(other)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId )) return false;
            if (!default(EqDefault<Checks.CheckId>).Equals(CheckId, other.CheckId )) return false;
            if (!default(EqDefault<Option<StyleChoiceGroup>>).Equals(Group, other.Group )) return false;
            if (!default(EqDefault<StyleChoice>).Equals(Choice, other.Choice )) return false;
            return true;
        }
    
        /// <summary>
        /// Equality override
        /// </summary>
        public override bool Equals(object obj) =>
            obj is DeleteStyleChoiceCommand dc && Equals(dc);

        /// <summary>
        /// Equality override
        /// </summary>
        public override bool Equals(StyleCommand obj) =>
            obj is DeleteStyleChoiceCommand dc && Equals(dc);

        /// <summary>
        /// CompareTo override
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is DeleteStyleChoiceCommand dc ? CompareTo(dc) : 1;

        /// <summary>
        /// CompareTo override
        /// </summary>
        public override int CompareTo(StyleCommand obj) =>
            obj is DeleteStyleChoiceCommand dc ? CompareTo(dc) : obj == null ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// CompareTo implementation for deterministic ordering.
        /// </summary>
        public int CompareTo(DeleteStyleChoiceCommand other)
        {
            // A null other returns 1, which places null before every instance; the < and <=
            // operators keep the same rule by treating a null left side as smallest.
            if (isnull(other)) return 1;
            var cmp = 0;
            // Fields are compared lexicographically: StyleId first, then CheckId, Group and
            // Choice. For example, two commands with equal StyleId but different CheckId are
            // ordered by CheckId alone, whatever their groups and choices.
            cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Checks.CheckId>).Compare(CheckId, other.CheckId);
            if (cmp != 0) return cmp;
            // Group is compared using the library's default Option ordering, and only when StyleId
            // and CheckId have tied.
            cmp = default(OrdDefault<Option<StyleChoiceGroup>>).Compare(Group, other.Group);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleChoice>).Compare(Choice, other.Choice);
            if (cmp != 0) return cmp;
            // Reaching this point means every field compared as equal.
            return 0;
        }

        /// <summary>
        /// Get hash code
        /// </summary>
        public override int GetHashCode()
        {
            // The multiplications are expected to overflow, so unchecked keeps the arithmetic
            // wrapping instead of throwing in a checked build.
            unchecked
            {
                // Starts from the 32-bit FNV offset basis written as a signed int. For each field
                // it XORs in that field's hash and then multiplies by the FNV prime, visiting the
                // fields in the same order as Equals so that equal commands hash alike.
                int hash = -2128831035;
                hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
                hash = (hash ^ default(HashableDefault<Checks.CheckId>).GetHashCode(CheckId)) * 16777619;
                hash = (hash ^ default(HashableDefault<Option<StyleChoiceGroup>>).GetHashCode(Group)) * 16777619;
                hash = (hash ^ default(HashableDefault<StyleChoice>).GetHashCode(Choice)) * 16777619;
                return hash;
            }
        }

        /// <summary>
        /// To string
        /// </summary>
        public override string ToString()
        {
            // The result reads DeleteStyleChoiceCommand( followed by the four fields, separated by
            // a comma and space, with the text null in place of any field that is null.
            var sb = new StringBuilder("DeleteStyleChoiceCommand(");
            sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
            sb.Append(", ");
            sb.Append(isnull(CheckId) ? "null" : $"{CheckId}");
            sb.Append(", ");
            // Group is an Option, so its own text shows whether a group is present.
            sb.Append(isnull(Group) ? "null" : $"{Group}");
            sb.Append(", ");
            sb.Append(isnull(Choice) ? "null" : $"{Choice}");
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// With
        /// </summary>
        public DeleteStyleChoiceCommand With(
            StyleId StyleId = null,
            Checks.CheckId CheckId = null,
            Option<StyleChoiceGroup>? Group = default,
            StyleChoice Choice = null) =>
            new DeleteStyleChoiceCommand(
                StyleId ?? this.StyleId,
                CheckId ?? this.CheckId,
                Group ?? this.Group,
                Choice ?? this.Choice);

        /// <summary>
        /// Lens Style ID.
        /// </summary>
        static class lens__styleId_1
        {
            /// <summary>
            /// The getter reads the field and the setter rebuilds the command through With, so
            /// setting a null StyleId through this lens leaves the old value in place.
            /// </summary>
            public static readonly Lens<DeleteStyleChoiceCommand, StyleId> Lens =
                Lens<DeleteStyleChoiceCommand, StyleId>.New(
                    a => a.StyleId,
                    a => b => b.With(StyleId: a));
        }

        /// <summary>
        /// Lens Style ID.
        /// </summary>
        public static Lens<DeleteStyleChoiceCommand, StyleId> styleId => lens__styleId_1.Lens;

        /// <summary>
        /// Lens Check ID.
        /// </summary>
        static class lens__checkId_1
        {
            /// <summary>
            /// Built once in this nested class and handed out by the checkId property; an update
            /// returns a new command and leaves the source unchanged.
            /// </summary>
            public static readonly Lens<DeleteStyleChoiceCommand, Checks.CheckId> Lens =
                Lens<DeleteStyleChoiceCommand, Checks.CheckId>.New(
                    a => a.CheckId,
                    a => b => b.With(CheckId: a));
        }

        /// <summary>
        /// Lens Check ID.
        /// </summary>
        public static Lens<DeleteStyleChoiceCommand, Checks.CheckId> checkId => lens__checkId_1.Lens;

        /// <summary>
        /// Lens Group (if applicable).
        /// </summary>
        static class lens__group_1
        {
            /// <summary>
            /// In With, the Option passed here becomes a nullable with a value, so this lens always
            /// replaces the group, including when setting it to None.
            /// </summary>
            public static readonly Lens<DeleteStyleChoiceCommand, Option<StyleChoiceGroup>> Lens =
                Lens<DeleteStyleChoiceCommand, Option<StyleChoiceGroup>>.New(
                    a => a.Group,
                    a => b => b.With(Group: a));
        }

        /// <summary>
        /// Lens Group (if applicable).
        /// </summary>
        public static Lens<DeleteStyleChoiceCommand, Option<StyleChoiceGroup>> group => lens__group_1.Lens;

        /// <summary>
        /// Lens Choice to delete.
        /// </summary>
        static class lens__choice_1
        {
            /// <summary>
            /// Like the other lenses, it builds a new command when setting; a null choice is
            /// ignored by With and the current choice is kept.
            /// </summary>
            public static readonly Lens<DeleteStyleChoiceCommand, StyleChoice> Lens =
                Lens<DeleteStyleChoiceCommand, StyleChoice>.New(
                    a => a.Choice,
                    a => b => b.With(Choice: a));
        }

        /// <summary>
        /// Lens Choice to delete.
        /// </summary>
        public static Lens<DeleteStyleChoiceCommand, StyleChoice> choice => lens__choice_1.Lens;
    }
}
