/*
 * An immutable value carrying a style id, a check id and a style option, forming one case of the
 * style command union dispatched through Match. Instances come from the constructor or New, are
 * copied with changes through With or the three static lenses, and round-trip through
 * serialization via GetObjectData and the private constructor. Equality, hashing and ordering are
 * structural over the three fields in declaration order. Ordering against other command kinds
 * falls back to the numeric Tag.
 */
using System;
using System.Linq;
using System.Text;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    [Serializable]
    public sealed class DeleteStyleOptionCommand : _StyleCommandBase, IEquatable<DeleteStyleOptionCommand>,
        IComparable<DeleteStyleOptionCommand>, IComparable
    {
        public readonly StyleId StyleId;

        public readonly CheckId CheckId;

        public readonly StyleOption Option;

        public DeleteStyleOptionCommand(StyleId StyleId, CheckId CheckId, StyleOption Option)
        {
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.Option = Option;
        }

        /// <summary>
        /// Deserialization reads the three values under the same names GetObjectData writes, so
        /// renaming a field changes its key through nameof and stops data stored under the old name
        /// from being read.
        /// </summary>
        private DeleteStyleOptionCommand(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext _) : this(
            (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId)),
            (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId)),
            (StyleOption)info.GetValue(nameof(Option), typeof(StyleOption)))
        {
        }

        /// <summary>
        /// This gives the case's position among command kinds, because CompareTo(StyleCommand)
        /// orders different kinds by this number. Changing it reorders mixed command lists.
        /// </summary>
        public override int Tag => 10;

        /// <summary>
        /// Of the 22 handlers, only the DeleteStyleOptionCommand handler is invoked, with this
        /// instance; all the others are ignored.
        /// </summary>
        public override RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand,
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
            DeleteStyleOptionCommand(this);

        public static DeleteStyleOptionCommand New(StyleId StyleId, CheckId CheckId, StyleOption Option) =>
            new DeleteStyleOptionCommand(StyleId, CheckId, Option);

        public void Deconstruct(out StyleId StyleId, out CheckId CheckId, out StyleOption Option)
        {
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            Option = this.Option;
        }

        /// <summary>
        /// Writes the fields under their member names, and these keys must stay in step with the
        /// private serialization constructor.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(Option), Option);
        }

        /// <summary>
        /// The same reference, including two nulls, counts as equal. Otherwise a null left side
        /// gives false and a non-null one defers to the typed Equals.
        /// </summary>
        public static bool operator ==(DeleteStyleOptionCommand x, DeleteStyleOptionCommand y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(DeleteStyleOptionCommand x, DeleteStyleOptionCommand y) => !(x == y);

        /// <summary>
        /// Nulls sort before every instance: x &gt; null is true because CompareTo returns 1 for a
        /// null argument, while null &gt; y is always false.
        /// </summary>
        public static bool operator >(DeleteStyleOptionCommand x, DeleteStyleOptionCommand y) =>
            !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// null &lt; y is true for any non-null y. For a non-null x with a null y, CompareTo yields
        /// 1, so the result is false.
        /// </summary>
        public static bool operator <(DeleteStyleOptionCommand x, DeleteStyleOptionCommand y) =>
            !ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);

        public static bool operator >=(DeleteStyleOptionCommand x, DeleteStyleOptionCommand y) =>
            ReferenceEquals(x, y) || (x != null && !(x.CompareTo(y) < 0));

        public static bool operator <=(DeleteStyleOptionCommand x, DeleteStyleOptionCommand y) =>
            ReferenceEquals(x, y) || (x == null && y != null || !(x.CompareTo(y) > 0));

        public bool Equals(DeleteStyleOptionCommand other)
        {
            if (isnull(other)) return false;

            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
            if (!default(EqDefault<StyleOption>).Equals(Option, other.Option)) return false;

            return true;
        }

        public override bool Equals(object obj) => obj is DeleteStyleOptionCommand cmd && Equals(cmd);

        public override bool Equals(StyleCommand obj) => obj is DeleteStyleOptionCommand cmd && Equals(cmd);

        /// <summary>
        /// This instance ranks after any object that is not a DeleteStyleOptionCommand, including
        /// null, since the result is then 1.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is DeleteStyleOptionCommand cmd ? CompareTo(cmd) : 1;

        /// <summary>
        /// Unlike the object overload, another command kind is ordered here by Tag. Against a
        /// PublishStyleCommand, 10 compared with 4 is positive, so this command sorts after it.
        /// </summary>
        public override int CompareTo(StyleCommand obj) =>
            obj is DeleteStyleOptionCommand cmd ? CompareTo(cmd) : isnull(obj) ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Lexicographic order: StyleId decides first, CheckId only breaks a StyleId tie, and
        /// Option only breaks a tie on both. A result of 0 means all three compare equal.
        /// </summary>
        public int CompareTo(DeleteStyleOptionCommand other)
        {
            if (isnull(other)) return 1;

            var _ = 0;

            _ = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (_ != 0) return _;

            _ = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if (_ != 0) return _;

            _ = default(OrdDefault<StyleOption>).Compare(Option, other.Option);
            if (_ != 0) return _;

            return 0;
        }

        /// <summary>
        /// FNV-style combination: start from the offset basis, then for each field XOR its hash in
        /// and multiply by the prime, so field order affects the result. The same three fields feed
        /// Equals, so equal instances hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = -2128831035;

            hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
            hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * 16777619;
            hash = (default(HashableDefault<StyleOption>).GetHashCode(Option) ^ hash) * 16777619;

            return hash;
        }

        /// <summary>
        /// Renders the type name followed by the three fields in parentheses, each through its own
        /// ToString, with &lt;null&gt; standing in for a null field.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder(nameof(DeleteStyleOptionCommand));

            builder.Append('(');
            builder.Append(isnull(StyleId) ? "<null>" : $"{StyleId}");
            builder.Append(", ");
            builder.Append(isnull(CheckId) ? "<null>" : $"{CheckId}");
            builder.Append(", ");
            builder.Append(isnull(Option) ? "<null>" : $"{Option}");
            builder.Append(')');

            return builder.ToString();
        }

        /// <summary>
        /// Each null argument keeps the current value, so With() returns an equal copy, and With
        /// can never set a field to null.
        /// </summary>
        public DeleteStyleOptionCommand With(StyleId StyleId = default, CheckId CheckId = default, StyleOption Option = default) =>
            new DeleteStyleOptionCommand(StyleId ?? this.StyleId, CheckId ?? this.CheckId, Option ?? this.Option);

        public static Lens<DeleteStyleOptionCommand, StyleId> styleId => LensFields.styleId;

        public static Lens<DeleteStyleOptionCommand, CheckId> checkId => LensFields.checkId;

        public static Lens<DeleteStyleOptionCommand, StyleOption> option => LensFields.option;

        /// <summary>
        /// Each lens reads its field, and its setter calls With on the target, returning a new
        /// command and leaving the original untouched. Setting null through a lens therefore keeps
        /// the old value.
        /// </summary>
        private static class LensFields
        {
            public static readonly Lens<DeleteStyleOptionCommand, StyleId> styleId =
                Lens<DeleteStyleOptionCommand, StyleId>.New(_x => _x.StyleId, _x => _y => _y.With(StyleId: _x));

            public static readonly Lens<DeleteStyleOptionCommand, CheckId> checkId =
                Lens<DeleteStyleOptionCommand, CheckId>.New(_x => _x.CheckId, _x => _y => _y.With(CheckId: _x));

            public static readonly Lens<DeleteStyleOptionCommand, StyleOption> option =
                Lens<DeleteStyleOptionCommand, StyleOption>.New(_x => _x.Option, _x => _y => _y.With(Option: _x));
        }
    }
}
