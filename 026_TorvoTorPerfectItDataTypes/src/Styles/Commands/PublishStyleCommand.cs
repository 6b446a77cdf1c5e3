/*
 * An immutable value carrying a style id and a decimal edition, forming one case of the style
 * command union dispatched through Match. It is created with the constructor or New, copied with
 * changes through With or the two lenses, and serialized by GetObjectData and the private
 * constructor under matching member names. Equality, hashing and ordering are structural over
 * StyleId and then Edition. Against other command kinds, ordering uses the Tag.
 */
using System;
using System.Linq;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    [Serializable]
    public sealed class PublishStyleCommand : _StyleCommandBase, IEquatable<PublishStyleCommand>,
        IComparable<PublishStyleCommand>, IComparable
    {
        public readonly StyleId StyleId;

        /// <summary>
        /// Because this is a non-nullable decimal, With takes a nullable decimal instead, so that
        /// an explicit 0 stays distinct from an omitted edition.
        /// </summary>
        public readonly decimal Edition;

        public PublishStyleCommand(StyleId StyleId, decimal Edition)
        {
            this.StyleId = StyleId;
            this.Edition = Edition;
        }

        /// <summary>
        /// Reads back the values GetObjectData stored under the nameof keys, so the two methods
        /// must keep using the same names.
        /// </summary>
        private PublishStyleCommand(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext _) : this(
            (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId)),
            (decimal)info.GetValue(nameof(Edition), typeof(decimal)))
        {
        }

        /// <summary>
        /// This Tag is below DeleteStyleOptionCommand's 10, so when mixed kinds are compared
        /// through CompareTo(StyleCommand), a publish command sorts first.
        /// </summary>
        public override int Tag => 4;

        /// <summary>
        /// Only the PublishStyleCommand handler runs, receiving this instance; every other handler
        /// is ignored.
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
            PublishStyleCommand(this);

        public static PublishStyleCommand New(StyleId StyleId, decimal Edition) =>
            new PublishStyleCommand(StyleId, Edition);

        public void Deconstruct(out StyleId StyleId, out decimal Edition)
        {
            StyleId = this.StyleId;
            Edition = this.Edition;
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(Edition), Edition);
        }

        public static bool operator ==(PublishStyleCommand x, PublishStyleCommand y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(PublishStyleCommand x, PublishStyleCommand y) => !(x == y);

        public static bool operator >(PublishStyleCommand x, PublishStyleCommand y) =>
            !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// A null left side is less than any instance. A non-null x against a null y gets 1 from
        /// CompareTo and so is not less.
        /// </summary>
        public static bool operator <(PublishStyleCommand x, PublishStyleCommand y) =>
            !ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);

        public static bool operator >=(PublishStyleCommand x, PublishStyleCommand y) =>
            ReferenceEquals(x, y) || (x != null && !(x.CompareTo(y) < 0));

        public static bool operator <=(PublishStyleCommand x, PublishStyleCommand y) =>
            ReferenceEquals(x, y) || (x == null && y != null || !(x.CompareTo(y) > 0));

        public bool Equals(PublishStyleCommand other)
        {
            if (isnull(other)) return false;

            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<decimal>).Equals(Edition, other.Edition)) return false;

            return true;
        }

        public override bool Equals(object obj) => obj is PublishStyleCommand cmd && Equals(cmd);

        public override bool Equals(StyleCommand obj) => obj is PublishStyleCommand cmd && Equals(cmd);

        public override int CompareTo(object obj) =>
            obj is PublishStyleCommand cmd ? CompareTo(cmd) : 1;

        /// <summary>
        /// A command of another kind is ordered by Tag here, while the object overload simply
        /// returns 1 for anything that is not a PublishStyleCommand.
        /// </summary>
        public override int CompareTo(StyleCommand obj) =>
            obj is PublishStyleCommand cmd ? CompareTo(cmd) : isnull(obj) ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// StyleId decides first, and Edition is compared numerically only when the styles tie. For
        /// the same style, edition 2 sorts before edition 3.
        /// </summary>
        public int CompareTo(PublishStyleCommand other)
        {
            if (isnull(other)) return 1;

            var _ = 0;

            _ = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (_ != 0) return _;

            _ = default(OrdDefault<decimal>).Compare(Edition, other.Edition);
            if (_ != 0) return _;

            return 0;
        }

        /// <summary>
        /// FNV-style mixing of StyleId's hash and then Edition's hash, each XORed into the running
        /// value and multiplied by the prime. Swapping the order would change every hash.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = -2128831035;

            hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
            hash = (default(HashableDefault<decimal>).GetHashCode(Edition) ^ hash) * 16777619;

            return hash;
        }

        public override string ToString()
        {
            var builder = new StringBuilder(nameof(PublishStyleCommand));

            builder.Append('(');
            builder.Append(isnull(StyleId) ? "<null>" : $"{StyleId}");
            builder.Append(", ");
            // Interpolation formats the decimal with the current culture and its stored scale, so
            // 2.50m may print as 2.50 or 2,50.
            builder.Append(isnull(Edition) ? "<null>" : $"{Edition}");
            builder.Append(')');

            return builder.ToString();
        }

        /// <summary>
        /// Omitting Edition, which leaves it null, keeps the current edition, while passing 0m sets
        /// it to zero. A null StyleId likewise keeps the current id.
        /// </summary>
        public PublishStyleCommand With(StyleId StyleId = default, decimal? Edition = default) =>
            new PublishStyleCommand(StyleId ?? this.StyleId, Edition ?? this.Edition);

        public static Lens<PublishStyleCommand, StyleId> styleId => LensFields.styleId;

        public static Lens<PublishStyleCommand, decimal> edition => LensFields.edition;

        /// <summary>
        /// Each lens setter goes through With, so it returns a new command. Setting a null StyleId
        /// through the lens leaves the existing id in place.
        /// </summary>
        private static class LensFields
        {
            public static readonly Lens<PublishStyleCommand, StyleId> styleId =
                Lens<PublishStyleCommand, StyleId>.New(_x => _x.StyleId, _x => _y => _y.With(StyleId: _x));

            public static readonly Lens<PublishStyleCommand, decimal> edition =
                Lens<PublishStyleCommand, decimal>.New(_x => _x.Edition, _x => _y => _y.With(Edition: _x));
        }
    }
}
