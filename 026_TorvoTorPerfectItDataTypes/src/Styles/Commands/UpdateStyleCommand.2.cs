/*
 * Holds one immutable command value: a required StyleId plus eight Option-wrapped values, as the
 * case with Tag 2 of a command family that callers branch on through Match. Equality, ordering and
 * hashing each walk the nine fields in the same fixed order, so two commands are equal only when
 * every field matches. With and the lenses never mutate; they build a fresh instance through the
 * public constructor. Binary serialization writes the fields under string keys in GetObjectData
 * and reads the same keys back in the private constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using static LanguageExt.Prelude;
namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    /// <summary>
    /// The serialization constructor and GetObjectData must keep their key strings identical, since
    /// a key renamed on one side only would make reading an instance back fail.
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class UpdateStyleCommand : _StyleCommandBase, IEquatable<UpdateStyleCommand>, IComparable<UpdateStyleCommand>, IComparable
    {
        /// <summary>
        /// Not wrapped in Option, so it is the one value every instance carries; it is a reference
        /// type, since With gives it a null default.
        /// </summary>
        public readonly StyleId StyleId;
        /// <summary>
        /// This and the following Option fields may each be None; equality, ordering, hashing and
        /// ToString treat None as a value like any other.
        /// </summary>
        public readonly Option<StyleId> NewId;
        public readonly Option<StyleDescription> Description;
        public readonly Option<StyleChecksum> ParentStyle;
        public readonly Option<StyleId> ParentStyleId;
        public readonly Option<bool> IsBuiltInStyle;
        public readonly Option<BrandingImage> BrandingImage;
        public readonly Option<PoweredByImage> PoweredByImage;
        public readonly Option<bool> IsProprietaryBranding;
        /// <summary>
        /// Stores each argument as given, with no checks, so a null StyleId is accepted here even
        /// though With cannot produce one.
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
        Option<bool> IsProprietaryBranding) 
        {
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
        /// Called by the runtime serializer; each field is read back by the key GetObjectData wrote
        /// for it and cast to its declared type.
        /// </summary>
        UpdateStyleCommand(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            this.StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
            this.NewId = (Option<StyleId>)info.GetValue("NewId", typeof(Option<StyleId>));
            this.Description = (Option<StyleDescription>)info.GetValue("Description", typeof(Option<StyleDescription>));
            this.ParentStyle = (Option<StyleChecksum>)info.GetValue("ParentStyle", typeof(Option<StyleChecksum>));
            this.ParentStyleId = (Option<StyleId>)info.GetValue("ParentStyleId", typeof(Option<StyleId>));
            this.IsBuiltInStyle = (Option<bool>)info.GetValue("IsBuiltInStyle", typeof(Option<bool>));
            this.BrandingImage = (Option<BrandingImage>)info.GetValue("BrandingImage", typeof(Option<BrandingImage>));
            this.PoweredByImage = (Option<PoweredByImage>)info.GetValue("PoweredByImage", typeof(Option<PoweredByImage>));
            this.IsProprietaryBranding = (Option<bool>)info.GetValue("IsProprietaryBranding", typeof(Option<bool>));
        }
        
        /// <summary>
        /// Fixed discriminator for this case; CompareTo(StyleCommand) falls back to comparing it
        /// when the other command is of a different kind.
        /// </summary>
        public override Int32 Tag => 2;
        
        /// <summary>
        /// Callers pass one handler for each case, and this case calls only the UpdateStyleCommand
        /// handler, passing itself, so the result is whatever that handler returns.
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
        Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand
        ) =>  UpdateStyleCommand(this);

        /// <summary>
        /// Factory that forwards its arguments unchanged to the constructor, in the same order.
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
        Option<bool> IsProprietaryBranding
        ) => new UpdateStyleCommand(
        StyleId,
        NewId,
        Description,
        ParentStyle,
        ParentStyleId,
        IsBuiltInStyle,
        BrandingImage,
        PoweredByImage,
        IsProprietaryBranding
        );
        
        /// <summary>
        /// Outputs follow the constructor's parameter order, which lets positional deconstruction
        /// bind all nine values at once.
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
        out Option<bool> IsProprietaryBranding
        )
        {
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
        /// Boxes each field into the info under the same key the serialization constructor reads,
        /// so the two must be kept in step.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("StyleId", (object)this.StyleId);
            info.AddValue("NewId", (object)this.NewId);
            info.AddValue("Description", (object)this.Description);
            info.AddValue("ParentStyle", (object)this.ParentStyle);
            info.AddValue("ParentStyleId", (object)this.ParentStyleId);
            info.AddValue("IsBuiltInStyle", (object)this.IsBuiltInStyle);
            info.AddValue("BrandingImage", (object)this.BrandingImage);
            info.AddValue("PoweredByImage", (object)this.PoweredByImage);
            info.AddValue("IsProprietaryBranding", (object)this.IsProprietaryBranding);
        }
        
        /// <summary>
        /// Two null references are equal and a null never equals a non-null; otherwise it defers to
        /// the field-by-field Equals.
        /// </summary>
        public static bool operator == (UpdateStyleCommand x, UpdateStyleCommand y) => !(x is object) ? !(y is object) : x.Equals(y);
        public static bool operator != (UpdateStyleCommand x, UpdateStyleCommand y) => !(x == y);
        /// <summary>
        /// A null left side is never greater; a non-null left side is greater than null because
        /// CompareTo returns 1 for a null argument.
        /// </summary>
        public static bool operator > (UpdateStyleCommand x, UpdateStyleCommand y) => x is object && x.CompareTo(y) > 0;
        /// <summary>
        /// The same reference, including two nulls, is never less; a null left side is less than
        /// any non-null right side, and otherwise the sign of CompareTo decides.
        /// </summary>
        public static bool operator < (UpdateStyleCommand x, UpdateStyleCommand y) => (object)x != (object)y && (!(x is object) && y is object || x.CompareTo(y) < 0);
        /// <summary>
        /// With a null left side it holds only when the right side is also null; otherwise it is
        /// true unless CompareTo is negative.
        /// </summary>
        public static bool operator >= (UpdateStyleCommand x, UpdateStyleCommand y) => !(x is object) ? !(y is object) : !(x.CompareTo(y) < 0);
        /// <summary>
        /// A null left side is always less than or equal; otherwise CompareTo must not be positive.
        /// </summary>
        public static bool operator <= (UpdateStyleCommand x, UpdateStyleCommand y) => !(x is object) || x.CompareTo(y) <= 0;

        /// <summary>
        /// Compares the nine fields in declaration order with the default equality for each type
        /// and stops at the first mismatch; a null other is simply unequal.
        /// </summary>
        public bool Equals(UpdateStyleCommand other) => isnull(other)
        ? false
        : default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)  && default(EqDefault<Option<StyleId>>).Equals(NewId, other.NewId)  && default(EqDefault<Option<StyleDescription>>).Equals(Description, other.Description)  && default(EqDefault<Option<StyleChecksum>>).Equals(ParentStyle, other.ParentStyle)  && default(EqDefault<Option<StyleId>>).Equals(ParentStyleId, other.ParentStyleId)  && default(EqDefault<Option<bool>>).Equals(IsBuiltInStyle, other.IsBuiltInStyle)  && default(EqDefault<Option<BrandingImage>>).Equals(BrandingImage, other.BrandingImage)  && default(EqDefault<Option<PoweredByImage>>).Equals(PoweredByImage, other.PoweredByImage)  && default(EqDefault<Option<bool>>).Equals(IsProprietaryBranding, other.IsProprietaryBranding) ;

        /// <summary>
        /// Any object that is not an UpdateStyleCommand turns into null through the cast and so
        /// yields false.
        /// </summary>
        public override bool Equals(object obj) => this.Equals(obj as UpdateStyleCommand);        

        /// <summary>
        /// Lets a comparison made through the base command type reach the typed Equals above.
        /// </summary>
        public override bool Equals(StyleCommand obj) => Equals(obj as UpdateStyleCommand);

        /// <summary>
        /// A non-command object becomes null through the cast, and the StyleCommand overload then
        /// returns 1.
        /// </summary>
        public override int CompareTo(object obj) => CompareTo(obj as StyleCommand);        

        /// <summary>
        /// Orders commands of different kinds by Tag and commands of this kind by their fields.
        /// </summary>
        public override int CompareTo(StyleCommand obj)
        {
            var other = obj as UpdateStyleCommand;
            if ((object)other == null)
            {
                // For another kind, Tag decides: a command with Tag 1 makes this return 1, one
                // with Tag 3 makes it return -1; a null argument returns 1.
                return (object)obj != null ? Tag.CompareTo(obj.Tag) : 1;
            }
            return CompareTo(other);
        }

        /// <summary>
        /// Lexicographic ordering: the first field whose comparison is non-zero decides, so StyleId
        /// ranks above every other field and IsProprietaryBranding only breaks ties.
        /// </summary>
        public Int32 CompareTo(UpdateStyleCommand other)
        {
            // Nulls sort before any instance.
            if (isnull(other)) return 1;
            var x = 0;
            x = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (x != 0) return x;
            x = default(OrdDefault<Option<StyleId>>).Compare(NewId, other.NewId);
            if (x != 0) return x;
            x = default(OrdDefault<Option<StyleDescription>>).Compare(Description, other.Description);
            if (x != 0) return x;
            x = default(OrdDefault<Option<StyleChecksum>>).Compare(ParentStyle, other.ParentStyle);
            if (x != 0) return x;
            x = default(OrdDefault<Option<StyleId>>).Compare(ParentStyleId, other.ParentStyleId);
            if (x != 0) return x;
            x = default(OrdDefault<Option<bool>>).Compare(IsBuiltInStyle, other.IsBuiltInStyle);
            if (x != 0) return x;
            x = default(OrdDefault<Option<BrandingImage>>).Compare(BrandingImage, other.BrandingImage);
            if (x != 0) return x;
            x = default(OrdDefault<Option<PoweredByImage>>).Compare(PoweredByImage, other.PoweredByImage);
            if (x != 0) return x;
            x = default(OrdDefault<Option<bool>>).Compare(IsProprietaryBranding, other.IsProprietaryBranding);
            if (x != 0) return x;
            return 0;
        }

        /// <summary>
        /// Combines the nine field hashes in the same order Equals uses, so instances that are
        /// equal produce the same hash.
        /// </summary>
        public override Int32 GetHashCode()
        { unchecked
            {
                // FNV-1a style mixing: start from the offset basis, then for each field XOR in its
                // hash and multiply by the FNV prime; unchecked lets the multiply wrap instead of
                // throwing on overflow.
                int hash = -2128831035;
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
        }

        /// <summary>
        /// Produces the class name followed by the nine fields in declaration order, separated by
        /// commas, using each value's own ToString or the text null when isnull reports it null.
        /// </summary>
        public override String ToString()
        {
            var sb = new StringBuilder("UpdateStyleCommand(");
            sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
            sb.Append(", ");
            sb.Append(isnull(NewId) ? "null" : $"{NewId}");
            sb.Append(", ");
            sb.Append(isnull(Description) ? "null" : $"{Description}");
            sb.Append(", ");
            sb.Append(isnull(ParentStyle) ? "null" : $"{ParentStyle}");
            sb.Append(", ");
            sb.Append(isnull(ParentStyleId) ? "null" : $"{ParentStyleId}");
            sb.Append(", ");
            sb.Append(isnull(IsBuiltInStyle) ? "null" : $"{IsBuiltInStyle}");
            sb.Append(", ");
            sb.Append(isnull(BrandingImage) ? "null" : $"{BrandingImage}");
            sb.Append(", ");
            sb.Append(isnull(PoweredByImage) ? "null" : $"{PoweredByImage}");
            sb.Append(", ");
            sb.Append(isnull(IsProprietaryBranding) ? "null" : $"{IsProprietaryBranding}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Each parameter that is left out keeps the current value, while an explicit Option, None
        /// included, replaces it; wrapping each Option in a nullable is what separates not given
        /// from None. StyleId uses null for not given, so passing null keeps the existing id.
        /// </summary>
        public UpdateStyleCommand With(
            StyleId StyleId =  null,
            Option<StyleId>? NewId =  default(Option<StyleId>?),
            Option<StyleDescription>? Description =  default(Option<StyleDescription>?),
            Option<StyleChecksum>? ParentStyle =  default(Option<StyleChecksum>?),
            Option<StyleId>? ParentStyleId =  default(Option<StyleId>?),
            Option<bool>? IsBuiltInStyle =  default(Option<bool>?),
            Option<BrandingImage>? BrandingImage =  default(Option<BrandingImage>?),
            Option<PoweredByImage>? PoweredByImage =  default(Option<PoweredByImage>?),
            Option<bool>? IsProprietaryBranding =  default(Option<bool>?)
            ) =>  new UpdateStyleCommand(
                (object)StyleId != null ? StyleId : this.StyleId,
                NewId != null ? NewId.GetValueOrDefault() : this.NewId,
                Description != null ? Description.GetValueOrDefault() : this.Description,
                ParentStyle != null ? ParentStyle.GetValueOrDefault() : this.ParentStyle,
                ParentStyleId != null ? ParentStyleId.GetValueOrDefault() : this.ParentStyleId,
                IsBuiltInStyle != null ? IsBuiltInStyle.GetValueOrDefault() : this.IsBuiltInStyle,
                BrandingImage != null ? BrandingImage.GetValueOrDefault() : this.BrandingImage,
                PoweredByImage != null ? PoweredByImage.GetValueOrDefault() : this.PoweredByImage,
                IsProprietaryBranding != null ? IsProprietaryBranding.GetValueOrDefault() : this.IsProprietaryBranding
            );

        /// <summary>
        /// Lens fields are built once, when this nested class is first used, and each setter goes
        /// through With with a single named argument.
        /// </summary>
        private static class Lenses
        {
            /// <summary>
            /// Because With treats a null StyleId as not given, setting null through this lens
            /// leaves the id unchanged.
            /// </summary>
            public static readonly Lens<UpdateStyleCommand, StyleId> StyleIdLens = Lens<UpdateStyleCommand, StyleId>.New(cmd => cmd.StyleId, value => cmd => cmd.With(StyleId: value));
            public static readonly Lens<UpdateStyleCommand, Option<StyleId>> NewIdLens = Lens<UpdateStyleCommand, Option<StyleId>>.New(cmd => cmd.NewId, value => cmd => cmd.With(NewId: value));
            public static readonly Lens<UpdateStyleCommand, Option<StyleDescription>> DescriptionLens = Lens<UpdateStyleCommand, Option<StyleDescription>>.New(cmd => cmd.Description, value => cmd => cmd.With(Description: value));
            public static readonly Lens<UpdateStyleCommand, Option<StyleChecksum>> ParentStyleLens = Lens<UpdateStyleCommand, Option<StyleChecksum>>.New(cmd => cmd.ParentStyle, value => cmd => cmd.With(ParentStyle: value));
            public static readonly Lens<UpdateStyleCommand, Option<StyleId>> ParentStyleIdLens = Lens<UpdateStyleCommand, Option<StyleId>>.New(cmd => cmd.ParentStyleId, value => cmd => cmd.With(ParentStyleId: value));
            public static readonly Lens<UpdateStyleCommand, Option<bool>> IsBuiltInStyleLens = Lens<UpdateStyleCommand, Option<bool>>.New(cmd => cmd.IsBuiltInStyle, value => cmd => cmd.With(IsBuiltInStyle: value));
            public static readonly Lens<UpdateStyleCommand, Option<BrandingImage>> BrandingImageLens = Lens<UpdateStyleCommand, Option<BrandingImage>>.New(cmd => cmd.BrandingImage, value => cmd => cmd.With(BrandingImage: value));
            public static readonly Lens<UpdateStyleCommand, Option<PoweredByImage>> PoweredByImageLens = Lens<UpdateStyleCommand, Option<PoweredByImage>>.New(cmd => cmd.PoweredByImage, value => cmd => cmd.With(PoweredByImage: value));
            public static readonly Lens<UpdateStyleCommand, Option<bool>> IsProprietaryBrandingLens = Lens<UpdateStyleCommand, Option<bool>>.New(cmd => cmd.IsProprietaryBranding, value => cmd => cmd.With(IsProprietaryBranding: value));
        }

        /// <summary>
        /// Public accessors that return the shared lens instances, so each access yields the same
        /// object.
        /// </summary>
        public static Lens<UpdateStyleCommand, StyleId> styleId => Lenses.StyleIdLens;
        public static Lens<UpdateStyleCommand, Option<StyleId>> newId => Lenses.NewIdLens;
        public static Lens<UpdateStyleCommand, Option<StyleDescription>> description => Lenses.DescriptionLens;
        public static Lens<UpdateStyleCommand, Option<StyleChecksum>> parentStyle => Lenses.ParentStyleLens;
        public static Lens<UpdateStyleCommand, Option<StyleId>> parentStyleId => Lenses.ParentStyleIdLens;
        public static Lens<UpdateStyleCommand, Option<bool>> isBuiltInStyle => Lenses.IsBuiltInStyleLens;
        public static Lens<UpdateStyleCommand, Option<BrandingImage>> brandingImage => Lenses.BrandingImageLens;
        public static Lens<UpdateStyleCommand, Option<PoweredByImage>> poweredByImage => Lenses.PoweredByImageLens;
        public static Lens<UpdateStyleCommand, Option<bool>> isProprietaryBranding => Lenses.IsProprietaryBrandingLens;
    }
}
