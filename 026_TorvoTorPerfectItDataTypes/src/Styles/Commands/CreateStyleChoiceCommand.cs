/*
 * Holds one style command as an immutable object: a style id, a check id, an optional group and a
 * choice. The constructors, New and Deconstruct move these four values in and out, while With and
 * the lenses build changed copies instead of mutating. Equals, CompareTo and GetHashCode all walk
 * the fields in the same order, so commands that are equal compare as 0 and hash alike.
 * GetObjectData and the private serialization constructor share field-name keys, so a value
 * written by one can be read back by the other.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;
using static LanguageExt.TypeClass;
using static TorvoTor.PerfectIt.Properties.Resources;

using System.Collections.Immutable;
using LanguageExt;
using LanguageExt.ClassInstances;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    [Serializable]
    public sealed class CreateStyleChoiceCommand : _StyleCommandBase, IEquatable<CreateStyleChoiceCommand>, IComparable<CreateStyleChoiceCommand>, IComparable
    {
        /// <summary>
        /// All four fields are readonly and assigned only in the constructors, so any changed
        /// command is always a new instance produced by With or a lens.
        /// </summary>
        public readonly StyleId StyleId;
        public readonly CheckId CheckId;
        public readonly Option<StyleChoiceGroup> Group;
        public readonly StyleChoice Choice;

        public CreateStyleChoiceCommand(StyleId StyleId, CheckId CheckId, Option<StyleChoiceGroup> Group, StyleChoice Choice)
        {
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.Group = Group;
            this.Choice = Choice;
        }

        /// <summary>
        /// Reads each field back under the key GetObjectData wrote. The keys come from nameof, so
        /// renaming a field changes its key, and data stored under the old name no longer maps onto
        /// it.
        /// </summary>
        private CreateStyleChoiceCommand(SerializationInfo info, StreamingContext context)
        {
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            CheckId = (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId));
            Group = (Option<StyleChoiceGroup>)info.GetValue(nameof(Group), typeof(Option<StyleChoiceGroup>));
            Choice = (StyleChoice)info.GetValue(nameof(Choice), typeof(StyleChoice));
        }

        /// <summary>
        /// CompareTo(StyleCommand) uses this number to order commands of different cases, so this
        /// case (5) sorts after CreateStyleCommand (1).
        /// </summary>
        public override int Tag => 5;

        /// <summary>
        /// Of the twenty-two handlers, only the one for this case is invoked, with this instance;
        /// the other twenty-one are ignored.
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
            CreateStyleChoiceCommand(this);

        /// <summary>
        /// Does the same as the public constructor, but as a static method it can be passed where a
        /// function value is expected.
        /// </summary>
        public static CreateStyleChoiceCommand New(StyleId StyleId, CheckId CheckId, Option<StyleChoiceGroup> Group, StyleChoice Choice) =>
            new CreateStyleChoiceCommand(StyleId, CheckId, Group, Choice);

        /// <summary>
        /// Lets callers unpack a command by position, for example var (style, check, group, choice)
        /// = command, in the same order as the constructor.
        /// </summary>
        public void Deconstruct(out StyleId StyleId, out CheckId CheckId, out Option<StyleChoiceGroup> Group, out StyleChoice Choice)
        {
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            Group = this.Group;
            Choice = this.Choice;
        }

        /// <summary>
        /// Writes each field under its nameof key; these keys must stay in step with the private
        /// serialization constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(Group), Group);
            info.AddValue(nameof(Choice), Choice);
        }

        /// <summary>
        /// If both sides are the same reference, including both null, the result is true. A null
        /// left side with a non-null right gives false through the null-conditional. Otherwise the
        /// field-wise Equals decides.
        /// </summary>
        public static bool operator ==(CreateStyleChoiceCommand x, CreateStyleChoiceCommand y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(CreateStyleChoiceCommand x, CreateStyleChoiceCommand y) =>
            !(x == y);

        /// <summary>
        /// Null ranks below every instance. A null x gives false, while a non-null x with a null y
        /// reaches CompareTo, which returns 1, so x &gt; null is true.
        /// </summary>
        public static bool operator >(CreateStyleChoiceCommand x, CreateStyleChoiceCommand y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// When x is null and y is not, the result is true without calling CompareTo, so a null x
        /// is never dereferenced.
        /// </summary>
        public static bool operator <(CreateStyleChoiceCommand x, CreateStyleChoiceCommand y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        public static bool operator >=(CreateStyleChoiceCommand x, CreateStyleChoiceCommand y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;

        /// <summary>
        /// Both null gives true through ReferenceEquals, and a null x with a non-null y gives true
        /// before CompareTo runs.
        /// </summary>
        public static bool operator <=(CreateStyleChoiceCommand x, CreateStyleChoiceCommand y) =>
            ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0;

        /// <summary>
        /// Compares the fields with LanguageExt default equality in declaration order and stops at
        /// the first mismatch; a null other is never equal.
        /// </summary>
        public bool Equals(CreateStyleChoiceCommand other)
        {
            if (isnull(other)) return false;
            return default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)
                && default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)
                && default(EqDefault<Option<StyleChoiceGroup>>).Equals(Group, other.Group)
                && default(EqDefault<StyleChoice>).Equals(Choice, other.Choice);
        }

        public override bool Equals(object obj) =>
            obj is CreateStyleChoiceCommand other && Equals(other);

        /// <summary>
        /// A command of any other case is never equal to this one, even if its values look the
        /// same.
        /// </summary>
        public override bool Equals(StyleCommand obj) =>
            obj is CreateStyleChoiceCommand other && Equals(other);

        /// <summary>
        /// Any object that is not this type, null included, makes this method return 1.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is CreateStyleChoiceCommand other ? CompareTo(other) : 1;

        /// <summary>
        /// Commands of the same case compare by fields, and a null sorts below this one. A
        /// different case is ordered only by Tag, so no field values are looked at.
        /// </summary>
        public override int CompareTo(StyleCommand obj)
        {
            if (obj is CreateStyleChoiceCommand other) return CompareTo(other);
            return ReferenceEquals(obj, null) ? 1 : Tag.CompareTo(obj.Tag);
        }

        /// <summary>
        /// Orders lexicographically: StyleId first, then CheckId, Group and Choice, each reached
        /// only when all earlier fields tie. A null other yields 1, which matches the operators'
        /// rule that null is smallest.
        /// </summary>
        public int CompareTo(CreateStyleChoiceCommand other)
        {
            if (isnull(other)) return 1;
            int result = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (result != 0) return result;
            result = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if (result != 0) return result;
            result = default(OrdDefault<Option<StyleChoiceGroup>>).Compare(Group, other.Group);
            if (result != 0) return result;
            return default(OrdDefault<StyleChoice>).Compare(Choice, other.Choice);
        }

        public override int GetHashCode()
        {
            // Starts from a fixed seed. For each field, in the same order as Equals, it XORs in
            // that field's hash and then multiplies by a fixed constant. Equal commands therefore
            // get equal hashes, and the order of the fields affects the result.
            int hash = -2128831035;
            hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
            hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<StyleChoiceGroup>>).GetHashCode(Group) ^ hash) * 16777619;
            hash = (default(HashableDefault<StyleChoice>).GetHashCode(Choice) ^ hash) * 16777619;
            return hash;
        }

        public override string ToString()
        {
            // A null field prints as, for example, "CheckId: [null]" rather than going through
            // string.Format.
            var sb = new StringBuilder("CreateStyleChoiceCommand(");
            sb.Append(isnull(StyleId) ? "StyleId: [null]" : string.Format("StyleId: {0}", StyleId));
            sb.Append(", ");
            sb.Append(isnull(CheckId) ? "CheckId: [null]" : string.Format("CheckId: {0}", CheckId));
            sb.Append(", ");
            sb.Append(isnull(Group) ? "Group: [null]" : string.Format("Group: {0}", Group));
            sb.Append(", ");
            sb.Append(isnull(Choice) ? "Choice: [null]" : string.Format("Choice: {0}", Choice));
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Each argument left null keeps the current value, so With() returns an equal copy. Group
        /// is a nullable Option, so omitting it keeps the group while passing None clears it. No
        /// field can be set to null through With.
        /// </summary>
        public CreateStyleChoiceCommand With(StyleId StyleId = null, CheckId CheckId = null, Option<StyleChoiceGroup>? Group = null, StyleChoice Choice = null) =>
            new CreateStyleChoiceCommand(StyleId ?? this.StyleId, CheckId ?? this.CheckId, Group ?? this.Group, Choice ?? this.Choice);

        /// <summary>
        /// Each property returns the same cached lens from the nested Lenses class. A lens reads
        /// the field directly and sets it through With, so setting null through a lens leaves the
        /// field unchanged.
        /// </summary>
        public static Lens<CreateStyleChoiceCommand, StyleId> styleId => Lenses.styleId;
        public static Lens<CreateStyleChoiceCommand, CheckId> checkId => Lenses.checkId;
        public static Lens<CreateStyleChoiceCommand, Option<StyleChoiceGroup>> group => Lenses.group;
        public static Lens<CreateStyleChoiceCommand, StyleChoice> choice => Lenses.choice;

        private static class Lenses
        {
            public static readonly Lens<CreateStyleChoiceCommand, StyleId> styleId =
                Lens<CreateStyleChoiceCommand, StyleId>.New(
                    a => a.StyleId,
                    StyleId => a => a.With(StyleId: StyleId)
                );
            public static readonly Lens<CreateStyleChoiceCommand, CheckId> checkId =
                Lens<CreateStyleChoiceCommand, CheckId>.New(
                    a => a.CheckId,
                    CheckId => a => a.With(CheckId: CheckId)
                );
            public static readonly Lens<CreateStyleChoiceCommand, Option<StyleChoiceGroup>> group =
                Lens<CreateStyleChoiceCommand, Option<StyleChoiceGroup>>.New(
                    a => a.Group,
                    Group => a => a.With(Group: Group)
                );
            public static readonly Lens<CreateStyleChoiceCommand, StyleChoice> choice =
                Lens<CreateStyleChoiceCommand, StyleChoice>.New(
                    a => a.Choice,
                    Choice => a => a.With(Choice: Choice)
                );
        }
    }
}
