/*
 * Defines an immutable command that asks for a whole style to be deleted and carries only its
 * StyleId. That single field feeds equality, ordering, hashing, string output, serialisation and
 * the styleId lens. Match always calls the DeleteStyleCommand handler with this instance. Tag 3 is
 * used to order it against other command kinds. With and the lens return a new instance, and
 * because With treats null as "keep the current value", neither of them can set StyleId to null.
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
    /// Delete style command
    /// </summary>
    [Serializable]
    public sealed class DeleteStyleCommand :
        _StyleCommandBase,
        IEquatable<DeleteStyleCommand>,
        IComparable<DeleteStyleCommand>,
        IComparable
    {
        /// <summary>
        /// Style ID.
        /// </summary>
        public readonly StyleId StyleId;

        /// <summary>
        /// Delete style command
        /// </summary>
        public DeleteStyleCommand(
            StyleId StyleId)
        {
            // The value is stored as given, with no null check, so a null StyleId can exist;
            // ToString prints null for it.
            this.StyleId = StyleId;
        }

        /// <summary>
        /// Deserialisation constructor
        /// </summary>
        private DeleteStyleCommand(SerializationInfo info, StreamingContext context)
        {
            // Reads the value under the nameof key that GetObjectData writes, so renaming the
            // field would stop older stored data from being found.
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
        }

        /// <summary>
        /// Case tag
        /// </summary>
        public override int Tag => 3;
    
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
            DeleteStyleCommand(this);

        /// <summary>
        /// Construct a DeleteStyleCommand
        /// </summary>
        public static DeleteStyleCommand New(
            StyleId StyleId) =>
            new DeleteStyleCommand(StyleId);

        /// <summary>
        /// Deconstruct
        /// </summary>
        public void Deconstruct(
            out StyleId StyleId)
        {
            // With a single out parameter, this method is mainly useful in positional patterns
            // such as command is DeleteStyleCommand(var id).
            StyleId = this.StyleId;
        }

        /// <summary>
        /// Custom serialiser
        /// </summary>
        public void GetObjectData(
            SerializationInfo info,
            StreamingContext context)
        {
            // Writes StyleId under the same nameof key that the private deserialisation
            // constructor reads.
            info.AddValue(nameof(StyleId), StyleId);
        }

        /// <summary>
        /// Equality operator override
        /// </summary>
        public static bool operator ==(DeleteStyleCommand x, DeleteStyleCommand y) =>
            ReferenceEquals(x, y) ? true : (x?.Equals(y) ?? false);

        /// <summary>
        /// Non-equality operator override
        /// </summary>
        public static bool operator !=(DeleteStyleCommand x, DeleteStyleCommand y) =>
            !(x == y);

        /// <summary>
        /// Greater than operator
        /// </summary>
        public static bool operator >(DeleteStyleCommand x, DeleteStyleCommand y) =>
            ReferenceEquals(x, y) ? false : (x == null ? false : x.CompareTo(y) > 0);

        /// <summary>
        /// Less than operator
        /// </summary>
        public static bool operator <(DeleteStyleCommand x, DeleteStyleCommand y) =>
            ReferenceEquals(x, y) ? false : (x == null ? y != null : x.CompareTo(y) < 0);

        /// <summary>
        /// Greater than or equal to operator
        /// </summary>
        public static bool operator >=(DeleteStyleCommand x, DeleteStyleCommand y) =>
            ReferenceEquals(x, y) ? true : (x == null ? false : !(x.CompareTo(y) < 0));

        /// <summary>
        /// Less than or equal to operator
        /// </summary>
        public static bool operator <=(DeleteStyleCommand x, DeleteStyleCommand y) =>
            ReferenceEquals(x, y) ? true : (x == null ? y != null : !(x.CompareTo(y) > 0));

        /// <summary>
        /// Equality override
        /// </summary>
        public bool Equals(DeleteStyleCommand other)
        {
            // Equality rests on StyleId alone, under the library's default equality. A null other
            // is never equal; == handles two nulls by reference before this method is reached.
            if (isnull(other)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId )) return false;
            return true;
        }
    
        /// <summary>
        /// Equality override
        /// </summary>
        public override bool Equals(object obj) =>
            obj is DeleteStyleCommand dc && Equals(dc);

        /// <summary>
        /// Equality override
        /// </summary>
        public override bool Equals(StyleCommand obj) =>
            obj is DeleteStyleCommand dc && Equals(dc);

        /// <summary>
        /// CompareTo override
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is DeleteStyleCommand dc ? CompareTo(dc) : 1;

        /// <summary>
        /// CompareTo override
        /// </summary>
        public override int CompareTo(StyleCommand obj) =>
            obj is DeleteStyleCommand dc ? CompareTo(dc) : obj == null ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// CompareTo implementation for deterministic ordering.
        /// </summary>
        public int CompareTo(DeleteStyleCommand other)
        {
            // A null other returns 1, so null sorts first; otherwise the order is the StyleId
            // order. Against another command kind, the StyleCommand overload compares Tag instead.
            // For example, a DeleteStyleCommand (3) sorts before a DeleteStyleChoiceCommand (7),
            // because 3.CompareTo(7) is negative.
            if (isnull(other)) return 1;
            var cmp = 0;
            cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (cmp != 0) return cmp;
            // Reaching this point means the two StyleIds compared as equal.
            return 0;
        }

        /// <summary>
        /// Get hash code
        /// </summary>
        public override int GetHashCode()
        {
            // The multiplication is expected to overflow, so unchecked keeps it wrapping instead
            // of throwing in a checked build.
            unchecked
            {
                // A single FNV-style round: the offset basis is XORed with the StyleId hash and
                // then multiplied by the FNV prime, so commands that are equal under Equals get
                // the same hash.
                int hash = -2128831035;
                hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
                return hash;
            }
        }

        /// <summary>
        /// To string
        /// </summary>
        public override string ToString()
        {
            // The output takes the form DeleteStyleCommand(x), where x is the StyleId's own text
            // or the word null.
            var sb = new StringBuilder("DeleteStyleCommand(");
            sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// With
        /// </summary>
        public DeleteStyleCommand With(
            StyleId StyleId = null) =>
            new DeleteStyleCommand(
                StyleId ?? this.StyleId);

        /// <summary>
        /// Lens Style ID.
        /// </summary>
        static class lens__styleId_1
        {
            /// <summary>
            /// Built once and exposed through the styleId property. Setting goes through With, so a
            /// null value keeps the existing StyleId and the source command is left unchanged.
            /// </summary>
            public static readonly Lens<DeleteStyleCommand, StyleId> Lens =
                Lens<DeleteStyleCommand, StyleId>.New(
                    a => a.StyleId,
                    a => b => b.With(StyleId: a));
        }

        /// <summary>
        /// Lens Style ID.
        /// </summary>
        public static Lens<DeleteStyleCommand, StyleId> styleId => lens__styleId_1.Lens;
    }
}
