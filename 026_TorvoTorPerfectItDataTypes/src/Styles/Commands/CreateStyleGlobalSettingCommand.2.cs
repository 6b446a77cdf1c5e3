namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using static LanguageExt.Prelude;

    /// <summary>
    /// A Create Style GlobalSetting command.
    /// </summary>
    [Serializable]
    public sealed class CreateStyleGlobalSettingCommand :
        _StyleCommandBase,
        IEquatable<CreateStyleGlobalSettingCommand>,
        IComparable<CreateStyleGlobalSettingCommand>,
        IComparable
    {
        /// <summary>
        /// The Style Id that this command applies to.
        /// </summary>
        public readonly StyleId StyleId;

        /// <summary>
        /// The global setting to create.
        /// </summary>
        public readonly StyleGlobalSetting GlobalSetting;

        /// <summary>
        /// Create StyleGlobalSetting.
        /// </summary>
        public CreateStyleGlobalSettingCommand(
            StyleId StyleId,
            StyleGlobalSetting GlobalSetting)
        {
            // Both fields are stored as given, and null is accepted. The equality, ordering,
            // hashing and ToString members all have to cope with null fields.
            this.StyleId = StyleId;
            this.GlobalSetting = GlobalSetting;
        }

        /// <summary>
        /// Called only by the serialization formatter. The keys come from nameof, so renaming
        /// StyleId or GlobalSetting renames the key, and data stored earlier under the old name
        /// would not be read back. GetObjectData must write the same keys.
        /// </summary>
        CreateStyleGlobalSettingCommand(
            SerializationInfo info,
            StreamingContext context) : this(
                (StyleId)info.GetValue(
                    nameof(StyleId),
                    typeof(StyleId)),
                (StyleGlobalSetting)info.GetValue(
                    nameof(GlobalSetting),
                    typeof(StyleGlobalSetting)))
        {
        }

        #region Base Overrides

        /// <summary>
        /// Command Tag
        /// </summary>
        public override int Tag => 20;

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
            CreateStyleGlobalSettingCommand(this);

        #endregion

        #region Factory methods

        /// <summary>
        /// Create a new command
        /// </summary>
        public static CreateStyleGlobalSettingCommand New(
            StyleId StyleId,
            StyleGlobalSetting GlobalSetting) => new CreateStyleGlobalSettingCommand(
                StyleId,
                GlobalSetting);

        #endregion

        #region Deconstruct

        /// <summary>
        /// Deconstructs the command into its fields.
        /// </summary>
        public void Deconstruct(out StyleId StyleId, out StyleGlobalSetting GlobalSetting)
        {
            // Returns the held references themselves, with no copying done here.
            StyleId = this.StyleId;
            GlobalSetting = this.GlobalSetting;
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
        public bool Equals(CreateStyleGlobalSettingCommand other)
        {
            // Null is never equal. The fields are then checked in the same order CompareTo uses,
            // and the first difference returns false.
            if (isnull(other))
            {
                return false;
            }
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId))
            {
                return false;
            }
            if (!default(EqDefault<StyleGlobalSetting>).Equals(GlobalSetting, other.GlobalSetting))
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
            obj is CreateStyleGlobalSettingCommand x && Equals(x);

        /// <summary>
        /// Indicates whether the current command is equal to another command of the same type.
        /// </summary>
        /// <param name="obj">A command to compare with this object.</param>
        /// <returns>
        ///     <c>true</c> if the current command is equal to the <paramref name="obj"/> parameter; otherwise, <c>false</c>
        /// </returns>
        public override bool Equals(StyleCommand obj) =>
            obj is CreateStyleGlobalSettingCommand x && Equals(x);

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
            // Any object of another type, and null, makes this instance sort after it.
            if (!(obj is CreateStyleGlobalSettingCommand y))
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
            // For other command types, only Tag is compared, so commands group by type. Tag here
            // is 20, matching this type's 1-based position in Match's parameter list. Tags must
            // stay distinct between command types, or different types compare as equal.
            if (!(obj is CreateStyleGlobalSettingCommand y))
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
        public int CompareTo(CreateStyleGlobalSettingCommand other)
        {
            // A null argument sorts first. Otherwise StyleId decides, and GlobalSetting only
            // breaks ties.
            if (isnull(other))
            {
                return 1;
            }
            var c = 0;

            // Reordering these steps changes how commands are sorted.
            c = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (c != 0)
            {
                return c;
            }

            // Keep this list of fields the same as in Equals, so that zero means equal fields.
            c = default(OrdDefault<StyleGlobalSetting>).Compare(GlobalSetting, other.GlobalSetting);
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
            // The multiplications overflow for most inputs, so they must wrap instead of throwing
            // in checked builds.
            unchecked
            {
                // FNV-1a style: -2128831035 is the offset basis 2166136261 as a signed int, and
                // 16777619 is the FNV prime. StyleId is mixed in before GlobalSetting, so swapping
                // the two lines changes every hash value.
                int hash = -2128831035;
                hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
                // Use only the fields that Equals compares, so that equal commands always share a
                // hash.
                hash = (default(HashableDefault<StyleGlobalSetting>).GetHashCode(GlobalSetting) ^ hash) * 16777619;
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
            // These keys must match what the private serialization constructor reads.
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(GlobalSetting), GlobalSetting);
        }

        #endregion

        #region Operators

        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        public static bool operator ==(CreateStyleGlobalSettingCommand x, CreateStyleGlobalSettingCommand y)
        {
            // True for two nulls or the same instance, and no field comparison runs.
            if(ReferenceEquals(x, y))
            {
                return true;
            }

            // A null x with a non-null y gives null from x?.Equals, which is not true, so the
            // result is false.
            return x?.Equals(y) == true;
        }

        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        public static bool operator !=(CreateStyleGlobalSettingCommand x, CreateStyleGlobalSettingCommand y) =>
            !(x == y);

        /// <summary>
        /// Less than operator.
        /// </summary>
        public static bool operator <(CreateStyleGlobalSettingCommand x, CreateStyleGlobalSettingCommand y) =>
            !ReferenceEquals(x, y) && (x is null && y is object || x.CompareTo(y) < 0);

        /// <summary>
        /// Greater than operator.
        /// </summary>
        public static bool operator >(CreateStyleGlobalSettingCommand x, CreateStyleGlobalSettingCommand y) =>
            !ReferenceEquals(x, y) && x is object && x.CompareTo(y) > 0;

        /// <summary>
        /// Less than or equal operator.
        /// </summary>
        public static bool operator <=(CreateStyleGlobalSettingCommand x, CreateStyleGlobalSettingCommand y) =>
            ReferenceEquals(x, y) || x is null && y is object || !(x.CompareTo(y) > 0);

        /// <summary>
        /// Greater than or equal operator.
        /// </summary>
        public static bool operator >=(CreateStyleGlobalSettingCommand x, CreateStyleGlobalSettingCommand y) =>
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
            // Output looks like "CreateStyleGlobalSetting(s, g)", and a null field prints as
            // "(null)".
            var sb = new StringBuilder("CreateStyleGlobalSetting(");
            sb.Append(isnull(StyleId) ? "(null)" : $"{StyleId}");
            sb.Append(", ");
            sb.Append(isnull(GlobalSetting) ? "(null)" : $"{GlobalSetting}");
            sb.Append(')');
            return sb.ToString();
        }

        #endregion

        #region New value creator

        /// <summary>
        /// Create a new value from the current value but with optional overrides
        /// </summary>
        public CreateStyleGlobalSettingCommand With(StyleId StyleId = null, StyleGlobalSetting GlobalSetting = null) =>
            new CreateStyleGlobalSettingCommand(
                StyleId ?? this.StyleId,
                GlobalSetting ?? this.GlobalSetting);

        #endregion

        #region Lenses

        /// <summary>
        /// The setter calls With, where null means "keep the current value". Setting StyleId to
        /// null through this lens returns a copy with the old StyleId.
        /// </summary>
        static readonly Lens<CreateStyleGlobalSettingCommand, StyleId> styleIdLens =
            Lens<CreateStyleGlobalSettingCommand, StyleId>.New(
                a => a.StyleId,
                v => a => a.With(StyleId: v));

        /// <summary>
        /// Built once per type and shared. A set always returns a new command and never mutates the
        /// instance.
        /// </summary>
        static readonly Lens<CreateStyleGlobalSettingCommand, StyleGlobalSetting> globalSettingLens =
            Lens<CreateStyleGlobalSettingCommand, StyleGlobalSetting>.New(
                a => a.GlobalSetting,
                v => a => a.With(GlobalSetting: v));

        /// <summary>
        /// StyleId lens
        /// </summary>
        public static Lens<CreateStyleGlobalSettingCommand, StyleId> styleId => styleIdLens;

        /// <summary>
        /// GlobalSetting lens
        /// </summary>
        public static Lens<CreateStyleGlobalSettingCommand, StyleGlobalSetting> globalSetting => globalSettingLens;

        #endregion
    }
}
