/*
 * Holds a style command as an immutable pair: a style id and a whole style definition. Its
 * equality, ordering and hashing use StyleId first and then Style. Across different command cases,
 * ordering falls back to Tag. Serialization writes and reads both fields under their nameof keys,
 * and With plus the lenses produce modified copies.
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

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    [Serializable]
    public sealed class CreateStyleCommand : _StyleCommandBase, IEquatable<CreateStyleCommand>, IComparable<CreateStyleCommand>, IComparable
    {
        /// <summary>
        /// Both fields are readonly and set only in the constructors, so any change yields a new
        /// instance.
        /// </summary>
        public readonly StyleId StyleId;
        public readonly StyleDefinition Style;

        public CreateStyleCommand(StyleId StyleId, StyleDefinition Style)
        {
            this.StyleId = StyleId;
            this.Style = Style;
        }

        /// <summary>
        /// Reads both fields under the keys GetObjectData writes; renaming either field changes its
        /// key and breaks reading data stored under the old name.
        /// </summary>
        private CreateStyleCommand(SerializationInfo info, StreamingContext context)
        {
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            Style = (StyleDefinition)info.GetValue(nameof(Style), typeof(StyleDefinition));
        }

        /// <summary>
        /// The smallest tag among the cases shown, so when ordered against a
        /// CreateStyleChoiceCommand (tag 5) this case comes first.
        /// </summary>
        public override int Tag => 1;

        /// <summary>
        /// Invokes only the first handler, passing this instance; the other twenty-one handlers go
        /// unused.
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
            CreateStyleCommand(this);

        /// <summary>
        /// Equivalent to the constructor, but usable as a function value.
        /// </summary>
        public static CreateStyleCommand New(StyleId StyleId, StyleDefinition Style) =>
            new CreateStyleCommand(StyleId, Style);

        public void Deconstruct(out StyleId StyleId, out StyleDefinition Style)
        {
            StyleId = this.StyleId;
            Style = this.Style;
        }

        /// <summary>
        /// Must use the same keys as the serialization constructor, otherwise a round trip loses
        /// the field.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(Style), Style);
        }

        /// <summary>
        /// Same reference, including both null, is equal; a null left side with a non-null right is
        /// not; otherwise field-wise Equals decides.
        /// </summary>
        public static bool operator ==(CreateStyleCommand x, CreateStyleCommand y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(CreateStyleCommand x, CreateStyleCommand y) =>
            !(x == y);

        /// <summary>
        /// Null sorts lowest: a null x is never greater, and x &gt; null is true because CompareTo
        /// returns 1 for a null argument.
        /// </summary>
        public static bool operator >(CreateStyleCommand x, CreateStyleCommand y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// A null x with a non-null y is less without dereferencing x.
        /// </summary>
        public static bool operator <(CreateStyleCommand x, CreateStyleCommand y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        public static bool operator >=(CreateStyleCommand x, CreateStyleCommand y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;

        public static bool operator <=(CreateStyleCommand x, CreateStyleCommand y) =>
            ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0;

        /// <summary>
        /// Both fields must match under LanguageExt default equality, checked StyleId first; a null
        /// other is never equal.
        /// </summary>
        public bool Equals(CreateStyleCommand other)
        {
            if (isnull(other)) return false;
            return default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)
                && default(EqDefault<StyleDefinition>).Equals(Style, other.Style);
        }

        public override bool Equals(object obj) =>
            obj is CreateStyleCommand other && Equals(other);

        /// <summary>
        /// A command of a different case never equals this one.
        /// </summary>
        public override bool Equals(StyleCommand obj) =>
            obj is CreateStyleCommand other && Equals(other);

        public override int CompareTo(object obj) =>
            obj is CreateStyleCommand other ? CompareTo(other) : 1;

        /// <summary>
        /// Same-case commands compare by fields. For a different case, only Tag counts: against a
        /// CreateStyleChoiceCommand, 1.CompareTo(5) is negative, so this command sorts first. A
        /// null obj yields 1.
        /// </summary>
        public override int CompareTo(StyleCommand obj)
        {
            if (obj is CreateStyleCommand other) return CompareTo(other);
            return ReferenceEquals(obj, null) ? 1 : Tag.CompareTo(obj.Tag);
        }

        /// <summary>
        /// StyleId decides unless the two tie, and only then is Style compared.
        /// </summary>
        public int CompareTo(CreateStyleCommand other)
        {
            if (isnull(other)) return 1;
            int result = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (result != 0) return result;
            return default(OrdDefault<StyleDefinition>).Compare(Style, other.Style);
        }

        public override int GetHashCode()
        {
            // Folds in the StyleId hash and then the Style hash, each by XOR followed by a
            // multiply with a fixed constant, so equal commands hash alike.
            int hash = -2128831035;
            hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
            hash = (default(HashableDefault<StyleDefinition>).GetHashCode(Style) ^ hash) * 16777619;
            return hash;
        }

        public override string ToString()
        {
            // A null field prints as "[null]" after its name, for example "Style: [null]".
            var sb = new StringBuilder("CreateStyleCommand(");
            sb.Append(isnull(StyleId) ? "StyleId: [null]" : string.Format("StyleId: {0}", StyleId));
            sb.Append(", ");
            sb.Append(isnull(Style) ? "Style: [null]" : string.Format("Style: {0}", Style));
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// A null argument keeps the existing value, so neither field can be cleared to null
        /// through With, and With() returns an equal copy.
        /// </summary>
        public CreateStyleCommand With(StyleId StyleId = null, StyleDefinition Style = null) =>
            new CreateStyleCommand(StyleId ?? this.StyleId, Style ?? this.Style);

        /// <summary>
        /// These properties return cached lenses whose setters go through With, so setting a null
        /// value leaves that field as it was.
        /// </summary>
        public static Lens<CreateStyleCommand, StyleId> styleId => Lenses.styleId;
        public static Lens<CreateStyleCommand, StyleDefinition> style => Lenses.style;

        private static class Lenses
        {
            public static readonly Lens<CreateStyleCommand, StyleId> styleId =
                Lens<CreateStyleCommand, StyleId>.New(
                    a => a.StyleId,
                    StyleId => a => a.With(StyleId: StyleId)
                );
            public static readonly Lens<CreateStyleCommand, StyleDefinition> style =
                Lens<CreateStyleCommand, StyleDefinition>.New(
                    a => a.Style,
                    Style => a => a.With(Style: Style)
                );
        }
    }
}
