/*
 * Defines an immutable command value that carries a required StyleId and eight optional fields,
 * each wrapped in an Option so it can be present or absent. It is one case of the StyleCommand
 * family. Match hands the value to the update handler, and Tag 2 ranks it against other command
 * kinds when sorting. Equality, ordering and hashing each walk the nine fields in declaration
 * order. With builds modified copies, and the static lenses wrap With so one field can be read or
 * replaced without mutating anything. GetObjectData and the private constructor write and read the
 * same named entries, so the command can pass through runtime serialization.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using LanguageExt;
using static LanguageExt.Prelude;
using LanguageExt.ClassInstances;
using LanguageExt.TypeClasses;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    /// <summary>
    /// Sealed case of the StyleCommand family. All state sits in readonly fields set once by the
    /// constructor. Every change goes through With or a lens, and each of these returns a new
    /// instance.
    /// </summary>
    [Serializable]
    public sealed class UpdateStyleCommand
        : _StyleCommandBase, IEquatable<UpdateStyleCommand>, IComparable<UpdateStyleCommand>, IComparable
    {
        /// <summary>
        /// The only field that is not an Option. With uses null to mean "keep the current value",
        /// so With can never clear it.
        /// </summary>
        public readonly StyleId StyleId;
        /// <summary>
        /// A different StyleId carried alongside StyleId. The two stay distinct in equality and
        /// ordering.
        /// </summary>
        public readonly Option<StyleId> NewId;
        public readonly Option<StyleDescription> Description;
        /// <summary>
        /// Typed as a StyleChecksum, unlike ParentStyleId below, which is a StyleId. Both are
        /// optional and are compared on their own.
        /// </summary>
        public readonly Option<StyleChecksum> ParentStyle;
        public readonly Option<StyleId> ParentStyleId;
        public readonly Option<bool> IsBuiltInStyle;
        public readonly Option<BrandingImage> BrandingImage;
        public readonly Option<PoweredByImage> PoweredByImage;
        public readonly Option<bool> IsProprietaryBranding;
        
        /// <summary>
        /// Stores every argument exactly as given, with no validation or defaulting. A None stays
        /// None, and New, With and the serialization constructor all end up here.
        /// </summary>
        public UpdateStyleCommand(
            StyleId StyleId,
            Option<StyleId> NewId,
            Option<StyleDescription> Description,
            Option<StyleChecksum> ParentStyle,
            Option<StyleId> ParentStyleId,
            Option<bool> IsBuiltInStyle,
            Option<BrandingImage> BrandingImage,
            Option<PoweredByImage> PoweredByImage,
            Option<bool> IsProprietaryBranding) {
            this.StyleId = StyleId;
            this.NewId = NewId;
            this.Description = Description;
            this.ParentStyle = ParentStyle;
            this.ParentStyleId = ParentStyleId;
            this.IsBuiltInStyle = IsBuiltInStyle;
            this.BrandingImage = BrandingImage;
            this.PoweredByImage = PoweredByImage;
            this.IsProprietaryBranding = IsProprietaryBranding;
        }
        
        /// <summary>
        /// Rebuilds a command from SerializationInfo by reading each entry under the nameof key
        /// that GetObjectData wrote. The keys and types here must stay in step with GetObjectData.
        /// If a field is renamed, the stored key changes too, and GetValue throws when a key is
        /// missing.
        /// </summary>
        private UpdateStyleCommand(SerializationInfo info, StreamingContext context)
            : this((StyleId)info.GetValue(nameof(StyleId), typeof(StyleId))
                  ,(Option<StyleId>)info.GetValue(nameof(NewId), typeof(Option<StyleId>))
                  ,(Option<StyleDescription>)info.GetValue(nameof(Description), typeof(Option<StyleDescription>))
                  ,(Option<StyleChecksum>)info.GetValue(nameof(ParentStyle), typeof(Option<StyleChecksum>))
                  ,(Option<StyleId>)info.GetValue(nameof(ParentStyleId), typeof(Option<StyleId>))
                  ,(Option<bool>)info.GetValue(nameof(IsBuiltInStyle), typeof(Option<bool>))
                  ,(Option<BrandingImage>)info.GetValue(nameof(BrandingImage), typeof(Option<BrandingImage>))
                  ,(Option<PoweredByImage>)info.GetValue(nameof(PoweredByImage), typeof(Option<PoweredByImage>))
                  ,(Option<bool>)info.GetValue(nameof(IsProprietaryBranding), typeof(Option<bool>))) {}

        /// <summary>
        /// Rank of this command kind in CompareTo(StyleCommand). Against a command whose Tag is 5,
        /// Tag.CompareTo(5) is negative, so this command sorts first.
        /// </summary>
        public override int Tag => 2;
        
        /// <summary>
        /// Exhaustive dispatch over every StyleCommand kind. Only the UpdateStyleCommand handler is
        /// called, with this instance, and the other handlers are ignored. The parameter named
        /// UpdateStyleCommand hides the type name inside this member.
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
                UpdateStyleCommand(this);

        /// <summary>
        /// Static factory that forwards to the constructor unchanged. Being a method, it can be
        /// passed as a delegate where a constructor cannot.
        /// </summary>
        public static UpdateStyleCommand New(
            StyleId StyleId,
            Option<StyleId> NewId,
            Option<StyleDescription> Description,
            Option<StyleChecksum> ParentStyle,
            Option<StyleId> ParentStyleId,
            Option<bool> IsBuiltInStyle,
            Option<BrandingImage> BrandingImage,
            Option<PoweredByImage> PoweredByImage,
            Option<bool> IsProprietaryBranding) => 
                new UpdateStyleCommand(
                        StyleId,
                        NewId,
                        Description,
                        ParentStyle,
                        ParentStyleId,
                        IsBuiltInStyle,
                        BrandingImage,
                        PoweredByImage,
                        IsProprietaryBranding);

        
        /// <summary>
        /// Outputs the fields in constructor order, so a positional pattern or tuple deconstruction
        /// lines up with the arguments of New.
        /// </summary>
        public void Deconstruct(
            out StyleId StyleId,
            out Option<StyleId> NewId,
            out Option<StyleDescription> Description,
            out Option<StyleChecksum> ParentStyle,
            out Option<StyleId> ParentStyleId,
            out Option<bool> IsBuiltInStyle,
            out Option<BrandingImage> BrandingImage,
            out Option<PoweredByImage> PoweredByImage,
            out Option<bool> IsProprietaryBranding) {
            StyleId = this.StyleId;
            NewId = this.NewId;
            Description = this.Description;
            ParentStyle = this.ParentStyle;
            ParentStyleId = this.ParentStyleId;
            IsBuiltInStyle = this.IsBuiltInStyle;
            BrandingImage = this.BrandingImage;
            PoweredByImage = this.PoweredByImage;
            IsProprietaryBranding = this.IsProprietaryBranding;
        }
        /// <summary>
        /// Writes each field under its nameof key. The private constructor reads these same keys
        /// back, so adding a field means changing both places.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(StyleId), this.StyleId);
            info.AddValue(nameof(NewId), NewId);
            info.AddValue(nameof(Description), Description);
            info.AddValue(nameof(ParentStyle), ParentStyle);
            info.AddValue(nameof(ParentStyleId), ParentStyleId);
            info.AddValue(nameof(IsBuiltInStyle), IsBuiltInStyle);
            info.AddValue(nameof(BrandingImage), BrandingImage);
            info.AddValue(nameof(PoweredByImage), PoweredByImage);
            info.AddValue(nameof(IsProprietaryBranding), IsProprietaryBranding);
        }
        
        /// <summary>
        /// Null-safe equality: two nulls are equal, and a null against a non-null is not equal.
        /// Otherwise it defers to the field-wise Equals.
        /// </summary>
        public static bool operator ==(UpdateStyleCommand x, UpdateStyleCommand y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));
        
        public static bool operator !=(UpdateStyleCommand x, UpdateStyleCommand y) =>
            !(x == y);

        /// <summary>
        /// A null left side is never greater. A non-null left side against a null right side is
        /// greater, because CompareTo(null) gives 1.
        /// </summary>
        public static bool operator >(UpdateStyleCommand x, UpdateStyleCommand y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// A null left side is less than any non-null right side, and two nulls are not less. When
        /// the left side is non-null, the || falls through to CompareTo, so x is never dereferenced
        /// while null.
        /// </summary>
        public static bool operator <(UpdateStyleCommand x, UpdateStyleCommand y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// Same reference, including two nulls, counts as greater-or-equal. A null left side
        /// against a non-null right side gives false.
        /// </summary>
        public static bool operator >=(UpdateStyleCommand x, UpdateStyleCommand y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

        /// <summary>
        /// Same reference, or a null left side, counts as less-or-equal. Only a non-null left side
        /// reaches CompareTo.
        /// </summary>
        public static bool operator <=(UpdateStyleCommand x, UpdateStyleCommand y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Compares the nine fields in declaration order with the default equality for each type,
        /// and stops at the first mismatch. A null argument gives false rather than throwing.
        /// </summary>
        public bool Equals(UpdateStyleCommand other) =>
            isnull(other)
                ? false
                : default(EqDefault<StyleId>).Equals(StyleId, other.StyleId) &&
                  default(EqDefault<Option<StyleId>>).Equals(NewId, other.NewId) &&
                  default(EqDefault<Option<StyleDescription>>).Equals(Description, other.Description) &&
                  default(EqDefault<Option<StyleChecksum>>).Equals(ParentStyle, other.ParentStyle) &&
                  default(EqDefault<Option<StyleId>>).Equals(ParentStyleId, other.ParentStyleId) &&
                  default(EqDefault<Option<bool>>).Equals(IsBuiltInStyle, other.IsBuiltInStyle) &&
                  default(EqDefault<Option<BrandingImage>>).Equals(BrandingImage, other.BrandingImage) &&
                  default(EqDefault<Option<PoweredByImage>>).Equals(PoweredByImage, other.PoweredByImage) &&
                  default(EqDefault<Option<bool>>).Equals(IsProprietaryBranding, other.IsProprietaryBranding);

        /// <summary>
        /// Anything that is not an UpdateStyleCommand, null included, is unequal.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is UpdateStyleCommand y && Equals(y);

        /// <summary>
        /// Another StyleCommand kind is never equal to this one, even if its contents look alike.
        /// </summary>
        public override bool Equals(StyleCommand obj) =>
            obj is UpdateStyleCommand y && Equals(y);

        /// <summary>
        /// Other StyleCommand kinds are ordered as in the StyleCommand overload. Anything else,
        /// including null, gives 1.
        /// </summary>
        public override int CompareTo(object obj) =>
            CompareTo(obj as StyleCommand);
        /// <summary>
        /// A command of the same kind is compared field by field. A null StyleCommand gives 1, so
        /// null sorts first. Any other kind is ordered only by Tag, so its fields are never looked
        /// at.
        /// </summary>
        public override int CompareTo(StyleCommand obj) =>
            obj is UpdateStyleCommand y
                ? CompareTo(y)
                : ReferenceEquals(obj, null)
                    ? 1
                    : Tag.CompareTo(obj.Tag);
        
        /// <summary>
        /// Lexicographic order over the fields in declaration order, where the first nonzero field
        /// comparison decides. For example, if StyleId and NewId compare 0 but Description compares
        /// -1, the result is -1 and the later fields are skipped. A null argument gives 1.
        /// </summary>
        public int CompareTo(UpdateStyleCommand other) =>
            isnull(other)
                ? 1
                : default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId) is var cStyleId && cStyleId != 0
                    ? cStyleId
                    : default(OrdDefault<Option<StyleId>>).Compare(NewId, other.NewId) is var cNewId && cNewId != 0
                        ? cNewId
                        : default(OrdDefault<Option<StyleDescription>>).Compare(Description, other.Description) is var cDescription && cDescription != 0
                            ? cDescription
                            : default(OrdDefault<Option<StyleChecksum>>).Compare(ParentStyle, other.ParentStyle) is var cParentStyle && cParentStyle != 0
                                ? cParentStyle
                                : default(OrdDefault<Option<StyleId>>).Compare(ParentStyleId, other.ParentStyleId) is var cParentStyleId && cParentStyleId != 0
                                    ? cParentStyleId
                                    : default(OrdDefault<Option<bool>>).Compare(IsBuiltInStyle, other.IsBuiltInStyle) is var cIsBuiltInStyle && cIsBuiltInStyle != 0
                                        ? cIsBuiltInStyle
                                        : default(OrdDefault<Option<BrandingImage>>).Compare(BrandingImage, other.BrandingImage) is var cBrandingImage && cBrandingImage != 0
                                            ? cBrandingImage
                                            : default(OrdDefault<Option<PoweredByImage>>).Compare(PoweredByImage, other.PoweredByImage) is var cPoweredByImage && cPoweredByImage != 0
                                                ? cPoweredByImage
                                                : default(OrdDefault<Option<bool>>).Compare(IsProprietaryBranding, other.IsProprietaryBranding) is var cIsProprietaryBranding && cIsProprietaryBranding != 0
                                                    ? cIsProprietaryBranding
                                                    : 0;

        /// <summary>
        /// FNV-style combine that starts from the FNV offset basis as an int and multiplies by the
        /// FNV prime after each field. In the default unchecked context the multiply wraps on
        /// overflow. The fields match those used by Equals, so equal commands get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            // Same bit pattern as the unsigned value 2166136261, written as a signed int.
            int hash = -2128831035;
            // XOR the field hash into the running value, then multiply. Changing the order of
            // these lines changes every hash, though equality is unaffected.
            hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<StyleId>>).GetHashCode(NewId) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<StyleDescription>>).GetHashCode(Description) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<StyleChecksum>>).GetHashCode(ParentStyle) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<StyleId>>).GetHashCode(ParentStyleId) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<bool>>).GetHashCode(IsBuiltInStyle) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<BrandingImage>>).GetHashCode(BrandingImage) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<PoweredByImage>>).GetHashCode(PoweredByImage) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<bool>>).GetHashCode(IsProprietaryBranding) ^ hash) * 16777619;
            return hash;
        }
        
        /// <summary>
        /// Builds "UpdateStyleCommand(" followed by comma-separated fields and a closing
        /// parenthesis. StyleId is shown as "Some " plus its text, or "Null" when it is null. Each
        /// Option field is formatted with its own ToString.
        /// </summary>
        public override string ToString() =>
            new StringBuilder("UpdateStyleCommand(")
                .Append(isnull(StyleId) ? "Null" : $"Some {StyleId}")
                .Append(", ")
                .Append(isnull(NewId) ? "None" : $"{NewId}")
                .Append(", ")
                .Append(isnull(Description) ? "None" : $"{Description}")
                .Append(", ")
                .Append(isnull(ParentStyle) ? "None" : $"{ParentStyle}")
                .Append(", ")
                .Append(isnull(ParentStyleId) ? "None" : $"{ParentStyleId}")
                .Append(", ")
                .Append(isnull(IsBuiltInStyle) ? "None" : $"{IsBuiltInStyle}")
                .Append(", ")
                .Append(isnull(BrandingImage) ? "None" : $"{BrandingImage}")
                .Append(", ")
                .Append(isnull(PoweredByImage) ? "None" : $"{PoweredByImage}")
                .Append(", ")
                .Append(isnull(IsProprietaryBranding) ? "None" : $"{IsProprietaryBranding}")
                .Append(')')
                .ToString();

        /// <summary>
        /// Copy-with-changes. Each Option parameter is a Nullable, so passing nothing (null) keeps
        /// the current value, while passing an explicit None replaces it with None. StyleId uses
        /// null the same way, which means it cannot be set to null here.
        /// </summary>
        public UpdateStyleCommand With(
            StyleId StyleId = null,
            Option<StyleId>? NewId = null,
            Option<StyleDescription>? Description = null,
            Option<StyleChecksum>? ParentStyle = null,
            Option<StyleId>? ParentStyleId = null,
            Option<bool>? IsBuiltInStyle = null,
            Option<BrandingImage>? BrandingImage = null,
            Option<PoweredByImage>? PoweredByImage = null,
            Option<bool>? IsProprietaryBranding = null) =>
                   new UpdateStyleCommand(
                    StyleId ?? this.StyleId,
                    NewId ?? this.NewId,
                    Description ?? this.Description,
                    ParentStyle ?? this.ParentStyle,
                    ParentStyleId ?? this.ParentStyleId,
                    IsBuiltInStyle ?? this.IsBuiltInStyle,
                    BrandingImage ?? this.BrandingImage,
                    PoweredByImage ?? this.PoweredByImage,
                    IsProprietaryBranding ?? this.IsProprietaryBranding);
        
        /// <summary>
        /// Holds one lens per field in static readonly fields, created together when the class is
        /// first used, and then shared. Each getter reads a field. Each setter takes a new value,
        /// then a command, and returns b.With for that one field, so the original command is left
        /// unchanged.
        /// </summary>
        private static class LensStore { public static readonly Lens<UpdateStyleCommand, StyleId> StyleIdLens =
            Lens<UpdateStyleCommand, StyleId>.New(
                 a => a.StyleId,
                 a => b => b.With(StyleId: a)); public static readonly Lens<UpdateStyleCommand, Option<StyleId>> NewIdLens =
            Lens<UpdateStyleCommand, Option<StyleId>>.New(
                 a => a.NewId,
                 a => b => b.With(NewId: a)); public static readonly Lens<UpdateStyleCommand, Option<StyleDescription>> DescriptionLens =
            Lens<UpdateStyleCommand, Option<StyleDescription>>.New(
                 a => a.Description,
                 a => b => b.With(Description: a)); public static readonly Lens<UpdateStyleCommand, Option<StyleChecksum>> ParentStyleLens =
            Lens<UpdateStyleCommand, Option<StyleChecksum>>.New(
                 a => a.ParentStyle,
                 a => b => b.With(ParentStyle: a)); public static readonly Lens<UpdateStyleCommand, Option<StyleId>> ParentStyleIdLens =
            Lens<UpdateStyleCommand, Option<StyleId>>.New(
                 a => a.ParentStyleId,
                 a => b => b.With(ParentStyleId: a)); public static readonly Lens<UpdateStyleCommand, Option<bool>> IsBuiltInStyleLens =
            Lens<UpdateStyleCommand, Option<bool>>.New(
                 a => a.IsBuiltInStyle,
                 a => b => b.With(IsBuiltInStyle: a)); public static readonly Lens<UpdateStyleCommand, Option<BrandingImage>> BrandingImageLens =
            Lens<UpdateStyleCommand, Option<BrandingImage>>.New(
                 a => a.BrandingImage,
                 a => b => b.With(BrandingImage: a)); public static readonly Lens<UpdateStyleCommand, Option<PoweredByImage>> PoweredByImageLens =
            Lens<UpdateStyleCommand, Option<PoweredByImage>>.New(
                 a => a.PoweredByImage,
                 a => b => b.With(PoweredByImage: a)); public static readonly Lens<UpdateStyleCommand, Option<bool>> IsProprietaryBrandingLens =
            Lens<UpdateStyleCommand, Option<bool>>.New(
                 a => a.IsProprietaryBranding,
                 a => b => b.With(IsProprietaryBranding: a));
        }

        /// <summary>
        /// Returns the shared lens instance on every access rather than building a new one.
        /// </summary>
        public static Lens<UpdateStyleCommand, StyleId> styleId =>
            LensStore.StyleIdLens;
        public static Lens<UpdateStyleCommand, Option<StyleId>> newId =>
            LensStore.NewIdLens;
        public static Lens<UpdateStyleCommand, Option<StyleDescription>> description =>
            LensStore.DescriptionLens;
        public static Lens<UpdateStyleCommand, Option<StyleChecksum>> parentStyle =>
            LensStore.ParentStyleLens;
        public static Lens<UpdateStyleCommand, Option<StyleId>> parentStyleId =>
            LensStore.ParentStyleIdLens;
        public static Lens<UpdateStyleCommand, Option<bool>> isBuiltInStyle =>
            LensStore.IsBuiltInStyleLens;
        public static Lens<UpdateStyleCommand, Option<BrandingImage>> brandingImage =>
            LensStore.BrandingImageLens;
        public static Lens<UpdateStyleCommand, Option<PoweredByImage>> poweredByImage =>
            LensStore.PoweredByImageLens;
        /// <summary>
        /// Lens for the final field. As with every lens here, setting through it returns a new
        /// command via With.
        /// </summary>
        public static Lens<UpdateStyleCommand, Option<bool>> isProprietaryBranding =>
            LensStore.IsProprietaryBrandingLens;
    }
}
