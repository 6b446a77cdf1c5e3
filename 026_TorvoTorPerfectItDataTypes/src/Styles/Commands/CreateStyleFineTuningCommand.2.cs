namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using static LanguageExt.Prelude;

    /// <summary>
    /// A Create Style FineTuning command.
    /// </summary>
    [Serializable]
    public sealed class CreateStyleFineTuningCommand :
        _StyleCommandBase,
        IEquatable<CreateStyleFineTuningCommand>,
        IComparable<CreateStyleFineTuningCommand>,
        IComparable
    {
        /// <summary>
        /// The Style Id that this command applies to.
        /// </summary>
        public readonly StyleId StyleId;

        /// <summary>
        /// The CheckId to which the fine tuning applies.
        /// </summary>
        public readonly CheckId CheckId;

        /// <summary>
        /// The fine tuning to create.
        /// </summary>
        public readonly StyleFineTuning FineTuning;

        /// <summary>
        /// Create StyleFineTuning.
        /// </summary>
        public CreateStyleFineTuningCommand(
            StyleId StyleId,
            CheckId CheckId,
            StyleFineTuning FineTuning)
        {
            // Fields are stored exactly as given and nothing is checked for null. Equals,
            // CompareTo, GetHashCode and ToString therefore all have to handle null fields.
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.FineTuning = FineTuning;
        }

        /// <summary>
        /// Called only by the serialization formatter. The keys come from nameof, so renaming a
        /// field also renames its key, and data written under the old name will no longer be found.
        /// Keep these keys in step with GetObjectData.
        /// </summary>
        CreateStyleFineTuningCommand(
            SerializationInfo info,
            StreamingContext context) : this(
                (StyleId)info.GetValue(
                    nameof(StyleId),
                    typeof(StyleId)),
                (CheckId)info.GetValue(
                    nameof(CheckId),
                    typeof(CheckId)),
                (StyleFineTuning)info.GetValue(
                    nameof(FineTuning),
                    typeof(StyleFineTuning)))
        {
        }

        #region Base Overrides

        /// <summary>
        /// Command Tag
        /// </summary>
        public override int Tag => 14;

        /// <summary>
        /// Invoke the command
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
            CreateStyleFineTuningCommand(this);

        #endregion

        #region Factory methods

        /// <summary>
        /// Create a new command
        /// </summary>
        public static CreateStyleFineTuningCommand New(
            StyleId StyleId,
            CheckId CheckId,
            StyleFineTuning FineTuning) => new CreateStyleFineTuningCommand(
                StyleId,
                CheckId,
                FineTuning);

        #endregion

        #region Deconstruct

        /// <summary>
        /// Deconstructs the command into its fields.
        /// </summary>
        public void Deconstruct(out StyleId StyleId, out CheckId CheckId, out StyleFineTuning FineTuning)
        {
            // Hands out the same references the command holds, with no copying done here.
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            FineTuning = this.FineTuning;
        }

        #endregion

        #region Equatable

        /// <summary>
        /// Indicates whether the current command is equal to another command of the same type.
        /// </summary>
        /// <param name="other">A command to compare with this object.</param>
        /// <returns>
        ///     <c>true</c> if the current command is equal to the <paramref name="other"/> parameter; otherwise, <c>false</c>
        /// </returns>
        public bool Equals(CreateStyleFineTuningCommand other)
        {
            // A null argument is never equal. After that, the fields are compared in the same
            // order as CompareTo, and the first mismatch returns false.
            if (isnull(other))
            {
                return false;
            }
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId))
            {
                return false;
            }
            if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId))
            {
                return false;
            }
            if (!default(EqDefault<StyleFineTuning>).Equals(FineTuning, other.FineTuning))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Indicates whether the current command is equal to another command of the same type.
        /// </summary>
        /// <param name="obj">An command to compare with this object.</param>
        /// <returns>
        ///     <c>true</c> if the current command is equal to the <paramref name="obj"/> parameter; otherwise, <c>false</c>
        /// </returns>
        public override bool Equals(object obj) =>
            obj is CreateStyleFineTuningCommand x && Equals(x);

        /// <summary>
        /// Indicates whether the current command is equal to another command of the same type.
        /// </summary>
        /// <param name="obj">A command to compare with this object.</param>
        /// <returns>
        ///     <c>true</c> if the current command is equal to the <paramref name="obj"/> parameter; otherwise, <c>false</c>
        /// </returns>
        public override bool Equals(StyleCommand obj) =>
            obj is CreateStyleFineTuningCommand x && Equals(x);

        #endregion

        #region Comparable

        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared.
        /// </returns>
        public override int CompareTo(object obj)
        {
            // Anything that is not this command type, including null, makes this instance sort
            // after it.
            if (!(obj is CreateStyleFineTuningCommand y))
            {
                return 1;
            }
            return CompareTo(y);
        }

        /// <summary>
        /// Compares the current command to another command
        /// </summary>
        /// <param name="obj">An command to compare with this command.</param>
        /// <returns>
        /// A value that indicates the relative order of the commands being compared.
        /// </returns>
        public override int CompareTo(StyleCommand obj)
        {
            // For another command type, the order comes from Tag alone, so all commands of one
            // type sort together. Tag here is 14, which is this type's 1-based position in Match's
            // parameter list. Two types sharing a Tag would compare as equal across types.
            if (!(obj is CreateStyleFineTuningCommand y))
            {
                if(obj != null)
                    return Tag.CompareTo(obj.Tag);

                // A null command sorts before this one.
                return 1;
            }
            return CompareTo(y);
        }

        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared.
        /// </returns>
        public int CompareTo(CreateStyleFineTuningCommand other)
        {
            // A null argument sorts first. Otherwise the order is by StyleId, then CheckId, then
            // FineTuning. Changing the order of these steps changes the sort order of stored or
            // listed commands.
            if (isnull(other))
            {
                return 1;
            }
            var c = 0;

            // The first field that differs decides the result, and later fields are not compared.
            c = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (c != 0)
            {
                return c;
            }

            c = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if (c != 0)
            {
                return c;
            }

            // Keep this field list the same as in Equals, so that a zero result means equal
            // fields.
            c = default(OrdDefault<StyleFineTuning>).Compare(FineTuning, other.FineTuning);
            if (c != 0)
            {
                return c;
            }

            return 0;
        }

        #endregion

        #region Hashable

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // Overflow has to wrap rather than throw in checked builds, because every multiply
            // step overflows for most inputs.
            unchecked
            {
                // FNV-1a style hash: -2128831035 is the offset basis 2166136261 read as a signed
                // int, and 16777619 is the FNV prime. Each field hash is XORed in and then
                // multiplied, so field order matters. For example, a field hash of 0 leaves the
                // value unchanged before the multiply.
                int hash = -2128831035;
                hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
                hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * 16777619;
                // Hash the same fields that Equals compares, so that equal commands always hash
                // equal.
                hash = (default(HashableDefault<StyleFineTuning>).GetHashCode(FineTuning) ^ hash) * 16777619;
                return hash;
            }
        }

        #endregion

        #region ISerializable

        /// <summary>
        /// Serialiser
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Key names must match those read by the private serialization constructor.
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(FineTuning), FineTuning);
        }

        #endregion

        #region Operators

        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        public static bool operator ==(CreateStyleFineTuningCommand x, CreateStyleFineTuningCommand y)
        {
            // This covers both arguments being null and the same instance, without comparing
            // fields.
            if(ReferenceEquals(x, y))
            {
                return true;
            }

            // If x is null and y is not, x?.Equals yields null, and comparing with true gives
            // false.
            return x?.Equals(y) == true;
        }

        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        public static bool operator !=(CreateStyleFineTuningCommand x, CreateStyleFineTuningCommand y) =>
            !(x == y);

        /// <summary>
        /// Less than operator.
        /// </summary>
        public static bool operator <(CreateStyleFineTuningCommand x, CreateStyleFineTuningCommand y) =>
            !ReferenceEquals(x, y) && (x is null && y is object || x.CompareTo(y) < 0);

        /// <summary>
        /// Greater than operator.
        /// </summary>
        public static bool operator >(CreateStyleFineTuningCommand x, CreateStyleFineTuningCommand y) =>
            !ReferenceEquals(x, y) && x is object && x.CompareTo(y) > 0;

        /// <summary>
        /// Less than or equal operator.
        /// </summary>
        public static bool operator <=(CreateStyleFineTuningCommand x, CreateStyleFineTuningCommand y) =>
            ReferenceEquals(x, y) || x is null && y is object || !(x.CompareTo(y) > 0);

        /// <summary>
        /// Greater than or equal operator.
        /// </summary>
        public static bool operator >=(CreateStyleFineTuningCommand x, CreateStyleFineTuningCommand y) =>
            ReferenceEquals(x, y) || x is object && !(x.CompareTo(y) < 0);

        #endregion

        #region ToString

        /// <summary>
        /// Returns a string representation of this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> describing the command and its values.
        /// </returns>
        public override string ToString()
        {
            // Output looks like "CreateStyleFineTuning(s, c, f)", and each null field is written
            // as "(null)".
            var sb = new StringBuilder("CreateStyleFineTuning(");
            sb.Append(isnull(StyleId) ? "(null)" : $"{StyleId}");
            sb.Append(", ");
            sb.Append(isnull(CheckId) ? "(null)" : $"{CheckId}");
            sb.Append(", ");
            sb.Append(isnull(FineTuning) ? "(null)" : $"{FineTuning}");
            sb.Append(')');
            return sb.ToString();
        }

        #endregion

        #region New value creator

        /// <summary>
        /// Create a new value from the current value but with optional overrides
        /// </summary>
        public CreateStyleFineTuningCommand With(StyleId StyleId = null, CheckId CheckId = null, StyleFineTuning FineTuning = null) =>
            new CreateStyleFineTuningCommand(
                StyleId ?? this.StyleId,
                CheckId ?? this.CheckId,
                FineTuning ?? this.FineTuning);

        #endregion

        #region Lenses

        /// <summary>
        /// The setter goes through With, which treats null as "keep the current value". Setting a
        /// field to null through this lens therefore returns a copy that still has the old value.
        /// </summary>
        static readonly Lens<CreateStyleFineTuningCommand, StyleId> styleIdLens =
            Lens<CreateStyleFineTuningCommand, StyleId>.New(
                a => a.StyleId,
                v => a => a.With(StyleId: v));

        /// <summary>
        /// The lenses are built once per type and shared, which is possible because the command is
        /// immutable.
        /// </summary>
        static readonly Lens<CreateStyleFineTuningCommand, CheckId> checkIdLens =
            Lens<CreateStyleFineTuningCommand, CheckId>.New(
                a => a.CheckId,
                v => a => a.With(CheckId: v));

        /// <summary>
        /// Like the other lenses, this one never mutates the instance and always returns a new
        /// command.
        /// </summary>
        static readonly Lens<CreateStyleFineTuningCommand, StyleFineTuning> fineTuningLens =
            Lens<CreateStyleFineTuningCommand, StyleFineTuning>.New(
                a => a.FineTuning,
                v => a => a.With(FineTuning: v));

        /// <summary>
        /// StyleId lens
        /// </summary>
        public static Lens<CreateStyleFineTuningCommand, StyleId> styleId => styleIdLens;

        /// <summary>
        /// CheckId lens
        /// </summary>
        public static Lens<CreateStyleFineTuningCommand, CheckId> checkId => checkIdLens;

        /// <summary>
        /// FineTuning lens
        /// </summary>
        public static Lens<CreateStyleFineTuningCommand, StyleFineTuning> fineTuning => fineTuningLens;

        #endregion
    }
}
