/*
 * Describes one immutable request to delete a whole style, identified only by its StyleId. That
 * single field drives equality, ordering, hashing, serialisation and ToString. With and the
 * styleId lens return new instances instead of changing this one. Match routes to the
 * DeleteStyleCommand handler, and Tag lets the command be ordered against other command kinds.
 */
using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    /// <summary>
    /// The Delete Style command deletes an existing style.
    /// </summary>
    [Serializable]
    public sealed class DeleteStyleCommand : _StyleCommandBase, IEquatable<DeleteStyleCommand>, IComparable<DeleteStyleCommand>, IComparable
    {
        /// <summary>
        /// Style to delete; the only value that is compared, hashed and serialised.
        /// </summary>
        public readonly StyleId StyleId;

        /// <summary>
        /// The Delete Style command deletes an existing style.
        /// </summary>
        public DeleteStyleCommand(StyleId StyleId)
        {
            // Stored without a null check, so a null StyleId is accepted here.
            this.StyleId = StyleId;
        }

        /// <summary>
        /// Deserialisation constructor
        /// </summary>
        private DeleteStyleCommand(SerializationInfo info, StreamingContext context)
        {
            // Reads the key written by GetObjectData; both sides use nameof(StyleId), so the names
            // agree.
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
        }

        /// <summary>
        /// Case number used when comparing with other command kinds; with 3 this sorts before
        /// DeleteStyleChoiceCommand, whose tag is 7.
        /// </summary>
        public override int Tag =>
            3;

        /// <summary>
        /// Invokes only the DeleteStyleCommand handler with this instance; all other handlers are
        /// ignored.
        /// </summary>
        public override RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand, Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, Func<PublishStyleCommand, RETURN> PublishStyleCommand, Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand) =>
            DeleteStyleCommand(this);

        public static DeleteStyleCommand New(StyleId StyleId) =>
            new DeleteStyleCommand(StyleId);

        public void Deconstruct(out StyleId StyleId)
        {
            StyleId = this.StyleId;
        }

        /// <summary>
        /// Serialisation
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(StyleId), StyleId);
        }

        /// <summary>
        /// The same reference or two nulls are equal; a null left side against a non-null right
        /// side is not.
        /// </summary>
        public static bool operator == (DeleteStyleCommand x, DeleteStyleCommand y) =>
            ReferenceEquals(x, y) || x?.Equals(y) == true;

        public static bool operator != (DeleteStyleCommand x, DeleteStyleCommand y) =>
            !(x == y);

        public static bool operator > (DeleteStyleCommand x, DeleteStyleCommand y) =>
            !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// Null is ordered before any instance, so null &lt; command is true and command &lt; null
        /// is false.
        /// </summary>
        public static bool operator < (DeleteStyleCommand x, DeleteStyleCommand y) =>
            !ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);

        public static bool operator >= (DeleteStyleCommand x, DeleteStyleCommand y) =>
            ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0;

        public static bool operator <= (DeleteStyleCommand x, DeleteStyleCommand y) =>
            ReferenceEquals(x, y) || x == null && y != null || x.CompareTo(y) <= 0;

        /// <summary>
        /// Equal exactly when the StyleId values are equal under their type's default equality.
        /// </summary>
        public bool Equals(DeleteStyleCommand other) =>
            isnull(other)
                ? false
                : default(EqDefault<StyleId>).Equals(this.StyleId, other.StyleId);

        public override bool Equals(object obj) =>
            obj is DeleteStyleCommand c && Equals(c);

        public override bool Equals(StyleCommand obj) =>
            obj is DeleteStyleCommand c && Equals(c);

        public override int CompareTo(object obj) =>
            obj is DeleteStyleCommand c ? CompareTo(c) : 1;

        /// <summary>
        /// For another command kind only the tags are compared: against a DeleteStyleChoiceCommand,
        /// 3 versus 7 gives a negative result.
        /// </summary>
        public override int CompareTo(StyleCommand obj) =>
            obj is DeleteStyleCommand c ? CompareTo(c) : obj == null ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// A null argument ranks below this instance; otherwise the StyleId order alone decides.
        /// </summary>
        public int CompareTo(DeleteStyleCommand other) 
        {
            if(isnull(other)) return 1;
            var c = 0;
            c = default(OrdDefault<StyleId>).Compare(this.StyleId, other.StyleId);
            if(c != 0) return c;
            return 0;
        }

        /// <summary>
        /// Mixes the StyleId hash into a fixed seed by XOR then multiply, which matches Equals,
        /// since both look only at StyleId.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = -2128831035;
            hash = (default(HashableDefault<StyleId>).GetHashCode(this.StyleId) ^ hash) * 16777619;
            return hash;
        }
        public override string ToString() 
        {
            // Produces DeleteStyleCommand(style), writing null when StyleId is null.
            var sb = new StringBuilder(nameof(DeleteStyleCommand));
            sb.Append("(");
            sb.Append(isnull(StyleId) ? "null" : String.Format("{0}", StyleId));
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Return a new object with the given fields changed
        /// </summary>
        public DeleteStyleCommand With(
            StyleId StyleId = null) =>
            new DeleteStyleCommand(
                StyleId ?? this.StyleId);

        /// <summary>
        /// The setter goes through With, so assigning null keeps the current StyleId, and a new
        /// command is returned each time.
        /// </summary>
        public static Lens<DeleteStyleCommand, StyleId> styleId =>
            Lens<DeleteStyleCommand, StyleId>.New(a => a.StyleId, a => b => b.With(StyleId: a));

    }
}
