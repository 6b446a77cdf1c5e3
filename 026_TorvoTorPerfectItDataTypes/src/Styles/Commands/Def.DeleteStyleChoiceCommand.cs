/*
 * Describes one immutable request to remove a choice from a style, carrying the style, check,
 * optional group and choice that identify it. Instances are built through the constructor or New
 * and never change; With and the four static lenses return new copies instead. Equality, ordering,
 * hashing and ToString all walk the same four fields in the same order, so equal commands hash
 * alike. Match sends this case to its own handler. Tag and the StyleCommand overloads let it be
 * compared with other command kinds.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    /// <summary>
    /// The Delete Style Choice command deletes an existing choice in an existing style.
    /// </summary>
    [Serializable]
    public sealed class DeleteStyleChoiceCommand : _StyleCommandBase, IEquatable<DeleteStyleChoiceCommand>, IComparable<DeleteStyleChoiceCommand>, IComparable
    {
        /// <summary>
        /// Style from which the choice is removed; it is also the first key that CompareTo uses.
        /// </summary>
        public readonly StyleId StyleId;
        /// <summary>
        /// The full identity of the check.
        /// </summary>
        public readonly CheckId CheckId;
        /// <summary>
        /// The group that the choice belongs to, if any.
        /// </summary>
        public readonly Option<StyleChoiceGroup> Group;
        /// <summary>
        /// The identity of the choice being deleted
        /// </summary>
        public readonly StyleChoice Choice;

        /// <summary>
        /// The Delete Style Choice command deletes an existing choice in an existing style.
        /// </summary>
        public DeleteStyleChoiceCommand(StyleId StyleId, CheckId CheckId, Option<StyleChoiceGroup> Group, StyleChoice Choice)
        {
            // No field is checked for null here; values are stored as given, so a null only shows
            // up later, for example as "null" in ToString.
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
            // Each key read here must match the name written by GetObjectData, which uses the same
            // nameof expressions; data stored under a different name would not be found.
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            CheckId = (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId));
            Group = (Option<StyleChoiceGroup>)info.GetValue(nameof(Group), typeof(Option<StyleChoiceGroup>));
            Choice = (StyleChoice)info.GetValue(nameof(Choice), typeof(StyleChoice));
        }

        /// <summary>
        /// Fixed case number for this command kind; CompareTo(StyleCommand) orders commands of
        /// different kinds by it, so this one sorts after any kind with a lower tag.
        /// </summary>
        public override int Tag =>
            7;

        /// <summary>
        /// Calls only the DeleteStyleChoiceCommand handler, passing this instance; every other
        /// handler argument is ignored.
        /// </summary>
        public override RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand, Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, Func<PublishStyleCommand, RETURN> PublishStyleCommand, Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand) =>
            DeleteStyleChoiceCommand(this);

        public static DeleteStyleChoiceCommand New(StyleId StyleId, CheckId CheckId, Option<StyleChoiceGroup> Group, StyleChoice Choice) =>
            new DeleteStyleChoiceCommand(StyleId, CheckId, Group, Choice);

        /// <summary>
        /// Supports positional deconstruction such as var (style, check, group, choice) = command,
        /// with the out parameters in the constructor's order.
        /// </summary>
        public void Deconstruct(out StyleId StyleId, out CheckId CheckId, out Option<StyleChoiceGroup> Group, out StyleChoice Choice)
        {
            StyleId  = this.StyleId;
            CheckId  = this.CheckId;
            Group    = this.Group;
            Choice   = this.Choice;
        }

        /// <summary>
        /// Serialisation
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the four fields under their own names, the same keys the private
            // deserialisation constructor reads back.
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(Group), Group);
            info.AddValue(nameof(Choice), Choice);
        }

        /// <summary>
        /// The same instance, or two nulls, are equal; a null left side against a non-null right
        /// gives false, because x?.Equals(y) is then null rather than true.
        /// </summary>
        public static bool operator == (DeleteStyleChoiceCommand x, DeleteStyleChoiceCommand y) =>
            ReferenceEquals(x, y) || x?.Equals(y) == true;

        public static bool operator != (DeleteStyleChoiceCommand x, DeleteStyleChoiceCommand y) =>
            !(x == y);

        /// <summary>
        /// A null left side is never greater; a non-null x against a null y is greater because
        /// CompareTo returns 1 for a null argument.
        /// </summary>
        public static bool operator > (DeleteStyleChoiceCommand x, DeleteStyleChoiceCommand y) =>
            !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts before any instance: a null x with a non-null y is less, and the same
        /// reference or two nulls are never less.
        /// </summary>
        public static bool operator < (DeleteStyleChoiceCommand x, DeleteStyleChoiceCommand y) =>
            !ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);

        public static bool operator >= (DeleteStyleChoiceCommand x, DeleteStyleChoiceCommand y) =>
            ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0;

        /// <summary>
        /// Like the &lt; operator, but also true for the same reference; a non-null x against a
        /// null y gives false because CompareTo returns 1.
        /// </summary>
        public static bool operator <= (DeleteStyleChoiceCommand x, DeleteStyleChoiceCommand y) =>
            ReferenceEquals(x, y) || x == null && y != null || x.CompareTo(y) <= 0;

        /// <summary>
        /// Compares each field with its type's default equality, so Group values match when both
        /// are None or both hold equal groups.
        /// </summary>
        public bool Equals(DeleteStyleChoiceCommand other) =>
            isnull(other)
                ? false
                : default(EqDefault<StyleId>).Equals(this.StyleId, other.StyleId) && default(EqDefault<CheckId>).Equals(CheckId, other.CheckId) && default(EqDefault<Option<StyleChoiceGroup>>).Equals(Group, other.Group) && default(EqDefault<StyleChoice>).Equals(Choice, other.Choice);

        public override bool Equals(object obj) =>
            obj is DeleteStyleChoiceCommand c && Equals(c);

        public override bool Equals(StyleCommand obj) =>
            obj is DeleteStyleChoiceCommand c && Equals(c);

        /// <summary>
        /// Anything that is not a DeleteStyleChoiceCommand, including null, ranks below this
        /// instance.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is DeleteStyleChoiceCommand c ? CompareTo(c) : 1;

        /// <summary>
        /// A different command kind is ordered by Tag alone: against a DeleteStyleCommand, tag 3,
        /// this compares 7 with 3 and gives a positive result.
        /// </summary>
        public override int CompareTo(StyleCommand obj) =>
            obj is DeleteStyleChoiceCommand c ? CompareTo(c) : obj == null ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Lexicographic over StyleId, CheckId, Group and Choice: the first field that differs
        /// decides, so two commands for the same style and check are ordered by group, then by
        /// choice.
        /// </summary>
        public int CompareTo(DeleteStyleChoiceCommand other) 
        {
            if(isnull(other)) return 1;
            var c = 0;
            c = default(OrdDefault<StyleId>).Compare(this.StyleId, other.StyleId);
            if(c != 0) return c;
            c = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if(c != 0) return c;
            c = default(OrdDefault<Option<StyleChoiceGroup>>).Compare(Group, other.Group);
            if(c != 0) return c;
            c = default(OrdDefault<StyleChoice>).Compare(Choice, other.Choice);
            if(c != 0) return c;
            return 0;
        }

        /// <summary>
        /// Folds each field's hash into a running value by XOR then multiply, in the same field
        /// order as Equals; equal commands therefore hash alike, and swapping two field values
        /// usually changes the result.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = -2128831035;
            hash = (default(HashableDefault<StyleId>).GetHashCode(this.StyleId) ^ hash) * 16777619;
            hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<StyleChoiceGroup>>).GetHashCode(Group) ^ hash) * 16777619;
            hash = (default(HashableDefault<StyleChoice>).GetHashCode(Choice) ^ hash) * 16777619;
            return hash;
        }
        public override string ToString() 
        {
            // Produces text of the form DeleteStyleChoiceCommand(style,check,group,choice),
            // writing null for any field that isnull reports as null.
            var sb = new StringBuilder(nameof(DeleteStyleChoiceCommand));
            sb.Append("(");
            sb.Append(isnull(StyleId) ? "null" : String.Format("{0}", StyleId));
            sb.Append(",");
            sb.Append(isnull(CheckId) ? "null" : String.Format("{0}", CheckId));
            sb.Append(",");
            sb.Append(isnull(Group) ? "null" : String.Format("{0}", Group));
            sb.Append(",");
            sb.Append(isnull(Choice) ? "null" : String.Format("{0}", Choice));
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Return a new object with the given fields changed
        /// </summary>
        public DeleteStyleChoiceCommand With(
            StyleId StyleId = null, 
            CheckId CheckId = null, 
            Option<StyleChoiceGroup>? Group = default, 
            StyleChoice Choice = null) =>
            new DeleteStyleChoiceCommand(
                StyleId ?? this.StyleId, 
                CheckId ?? this.CheckId, 
                Group ?? this.Group, 
                Choice ?? this.Choice);

        /// <summary>
        /// Each lens reads one field and writes through With, so the setter returns a new command
        /// and leaves the original unchanged; because With treats null as keep-current, setting
        /// null through a lens keeps the old value.
        /// </summary>
        public static Lens<DeleteStyleChoiceCommand, StyleId> styleId =>
            Lens<DeleteStyleChoiceCommand, StyleId>.New(a => a.StyleId, a => b => b.With(StyleId: a));

        public static Lens<DeleteStyleChoiceCommand, CheckId> checkId =>
            Lens<DeleteStyleChoiceCommand, CheckId>.New(a => a.CheckId, a => b => b.With(CheckId: a));

        /// <summary>
        /// With takes Group as a nullable Option, so a None given through this lens is a real value
        /// and replaces the current group, unlike a null for the other fields.
        /// </summary>
        public static Lens<DeleteStyleChoiceCommand, Option<StyleChoiceGroup>> group =>
            Lens<DeleteStyleChoiceCommand, Option<StyleChoiceGroup>>.New(a => a.Group, a => b => b.With(Group: a));

        public static Lens<DeleteStyleChoiceCommand, StyleChoice> choice =>
            Lens<DeleteStyleChoiceCommand, StyleChoice>.New(a => a.Choice, a => b => b.With(Choice: a));

    }
}
