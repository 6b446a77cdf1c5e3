/*
 * Holds one immutable "style updated" event: a required EventId, StyleId and TimeStamp plus
 * optional Option fields for the values carried by the update. It is the Tag 2 case of the
 * StyleEvent family, and Match hands it to the caller's UpdatedStyleEvent handler. New copies are
 * made through With, and every lens in LensCache sets its field by calling With. Equality,
 * ordering and hashing all walk the same eleven fields in declaration order. Binary serialization
 * writes and reads those fields under the single-letter keys "a" to "k", so GetObjectData and the
 * private constructor must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using LanguageExt;
using static LanguageExt.Prelude;
using LanguageExt.ClassInstances;
using static LanguageExt.List;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// The class is sealed and every field is readonly, so an instance never changes after
    /// construction. Any "modified" event is a new object built by With or by a lens setter.
    /// </summary>
    [System.Serializable]
    public sealed class UpdatedStyleEvent : _StyleEventBase, IEquatable<UpdatedStyleEvent>, IComparable<UpdatedStyleEvent>, IComparable
    {
        /// <summary>
        /// EventId is the first key in CompareTo, so events of this type sort by EventId before any
        /// other field is looked at.
        /// </summary>
        public readonly Guid EventId;
        public readonly StyleId StyleId;
        /// <summary>
        /// Each Option field may be None. Equals, CompareTo and GetHashCode treat None as an
        /// ordinary value through the EqDefault, OrdDefault and HashableDefault instances, so a
        /// None and a Some in the same field make two events unequal.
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
        /// TimeStamp is compared and hashed last, so in ordering it only separates events whose
        /// other ten fields are all equal.
        /// </summary>
        public readonly DateTime TimeStamp;

        /// <summary>
        /// Stores the arguments as given, with no checks. A null StyleId is kept as is and later
        /// reaches Equals, CompareTo and GetHashCode through the default instances.
        /// </summary>
        public UpdatedStyleEvent(
            Guid EventId,
            StyleId StyleId,
            Option<StyleId> NewId,
            Option<StyleDescription> Description,
            Option<StyleChecksum> ParentStyle,
            Option<StyleId> ParentStyleId,
            Option<bool> IsBuiltInStyle,
            Option<BrandingImage> BrandingImage,
            Option<PoweredByImage> PoweredByImage,
            Option<bool> IsProprietaryBranding,
            DateTime TimeStamp)
        {
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.NewId = NewId;
            this.Description = Description;
            this.ParentStyle = ParentStyle;
            this.ParentStyleId = ParentStyleId;
            this.IsBuiltInStyle = IsBuiltInStyle;
            this.BrandingImage = BrandingImage;
            this.PoweredByImage = PoweredByImage;
            this.IsProprietaryBranding = IsProprietaryBranding;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Returns the instance cached in LensCache, so every read of this property gives the same
        /// lens object, not a new one.
        /// </summary>
        public static Lens<UpdatedStyleEvent, System.Guid> eventId => LensCache.eventId;

        /// <summary>
        /// Deserialization constructor. Each field is read back under the key that GetObjectData
        /// wrote it with, using the same declared type. Renaming a key, or changing a field's type
        /// on only one side, makes previously stored data fail to read or read into the wrong
        /// field.
        /// </summary>
        private UpdatedStyleEvent(SerializationInfo info, StreamingContext context)
        {
            EventId = (System.Guid)info.GetValue("a", typeof(System.Guid));
            StyleId = (StyleId)info.GetValue("b", typeof(StyleId));
            NewId = (Option<StyleId>)info.GetValue("c", typeof(Option<StyleId>));
            Description = (Option<StyleDescription>)info.GetValue("d", typeof(Option<StyleDescription>));
            ParentStyle = (Option<StyleChecksum>)info.GetValue("e", typeof(Option<StyleChecksum>));
            ParentStyleId = (Option<StyleId>)info.GetValue("f", typeof(Option<StyleId>));
            IsBuiltInStyle = (Option<bool>)info.GetValue("g", typeof(Option<bool>));
            BrandingImage = (Option<BrandingImage>)info.GetValue("h", typeof(Option<BrandingImage>));
            PoweredByImage = (Option<PoweredByImage>)info.GetValue("i", typeof(Option<PoweredByImage>));
            IsProprietaryBranding = (Option<bool>)info.GetValue("j", typeof(Option<bool>));
            TimeStamp = (DateTime)info.GetValue("k", typeof(DateTime));
        }

        /// <summary>
        /// Fixed case number of this event within StyleEvent. CompareTo(StyleEvent) uses it to
        /// order this event against events of a different case.
        /// </summary>
        public override int Tag => 2;

        /// <summary>
        /// Only the UpdatedStyleEvent delegate is invoked, with this instance, and its result is
        /// returned. The other twenty-one handlers are never called here.
        /// </summary>
        public override RETURN Match<RETURN>(
            Func<CreatedStyleEvent, RETURN> CreatedStyleEvent,
            Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent,
            Func<DeletedStyleEvent, RETURN> DeletedStyleEvent,
            Func<PublishedStyleEvent, RETURN> PublishedStyleEvent,
            Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent,
            Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent,
            Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent,
            Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent,
            Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent,
            Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent,
            Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent,
            Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent,
            Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent,
            Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent,
            Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent,
            Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent,
            Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent,
            Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent,
            Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent,
            Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent,
            Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent,
            Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent)
        =>
         UpdatedStyleEvent(this);

        /// <summary>
        /// Static factory with the same parameter order as the constructor. It forwards every
        /// argument unchanged.
        /// </summary>
        public static UpdatedStyleEvent New(
        Guid EventId,
            StyleId StyleId,
            Option<StyleId> NewId,
            Option<StyleDescription> Description,
            Option<StyleChecksum> ParentStyle,
            Option<StyleId> ParentStyleId,
            Option<bool> IsBuiltInStyle,
            Option<BrandingImage> BrandingImage,
            Option<PoweredByImage> PoweredByImage,
            Option<bool> IsProprietaryBranding,
            DateTime TimeStamp)
        =>
            new UpdatedStyleEvent(
                EventId,
                StyleId,
                NewId,
                Description,
                ParentStyle,
                ParentStyleId,
                IsBuiltInStyle,
                BrandingImage,
                PoweredByImage,
                IsProprietaryBranding,
                TimeStamp);

            /// <summary>
            /// Outputs the fields in constructor order, so positional deconstruction lines up with
            /// New and the constructor.
            /// </summary>
            public void Deconstruct(
        out System.Guid EventId,
            out StyleId StyleId,
            out Option<StyleId> NewId,
            out Option<StyleDescription> Description,
            out Option<StyleChecksum> ParentStyle,
            out Option<StyleId> ParentStyleId,
            out Option<bool> IsBuiltInStyle,
            out Option<BrandingImage> BrandingImage,
            out Option<PoweredByImage> PoweredByImage,
            out Option<bool> IsProprietaryBranding,
            out DateTime TimeStamp
        )
        {
            EventId = this.EventId;
            StyleId = this.StyleId;
            NewId = this.NewId;
            Description = this.Description;
            ParentStyle = this.ParentStyle;
            ParentStyleId = this.ParentStyleId;
            IsBuiltInStyle = this.IsBuiltInStyle;
            BrandingImage = this.BrandingImage;
            PoweredByImage = this.PoweredByImage;
            IsProprietaryBranding = this.IsProprietaryBranding;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// Each static lens below reads its field directly and sets it through With. Setting gives
        /// a new event and leaves the original untouched.
        /// </summary>
        public static Lens<UpdatedStyleEvent, StyleId> styleId => LensCache.styleId;

        public static Lens<UpdatedStyleEvent, Option<StyleId>> newId => LensCache.newId;

        public static Lens<UpdatedStyleEvent, Option<StyleDescription>> description => LensCache.description;

        public static Lens<UpdatedStyleEvent, Option<StyleChecksum>> parentStyle => LensCache.parentStyle;

        public static Lens<UpdatedStyleEvent, Option<StyleId>> parentStyleId => LensCache.parentStyleId;

        public static Lens<UpdatedStyleEvent, Option<bool>> isBuiltInStyle => LensCache.isBuiltInStyle;

        public static Lens<UpdatedStyleEvent, Option<BrandingImage>> brandingImage => LensCache.brandingImage;

        public static Lens<UpdatedStyleEvent, Option<PoweredByImage>> poweredByImage => LensCache.poweredByImage;

        public static Lens<UpdatedStyleEvent, Option<bool>> isProprietaryBranding => LensCache.isProprietaryBranding;

        public static Lens<UpdatedStyleEvent, DateTime> timeStamp => LensCache.timeStamp;

        /// <summary>
        /// Writes every field under a one-letter key with its declared type. The key-to-field
        /// mapping must match the deserialization constructor exactly.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("a", EventId, typeof(System.Guid));
            info.AddValue("b", StyleId, typeof(StyleId));
            info.AddValue("c", NewId, typeof(Option<StyleId>));
            info.AddValue("d", Description, typeof(Option<StyleDescription>));
            info.AddValue("e", ParentStyle, typeof(Option<StyleChecksum>));
            info.AddValue("f", ParentStyleId, typeof(Option<StyleId>));
            info.AddValue("g", IsBuiltInStyle, typeof(Option<bool>));
            info.AddValue("h", BrandingImage, typeof(Option<BrandingImage>));
            info.AddValue("i", PoweredByImage, typeof(Option<PoweredByImage>));
            info.AddValue("j", IsProprietaryBranding, typeof(Option<bool>));
            info.AddValue("k", TimeStamp, typeof(DateTime));
        }

        /// <summary>
        /// Two nulls, or the same reference, give true. If only x is null, x?.Equals(y) yields null
        /// and the ?? turns it into false. Otherwise it defers to field-by-field Equals.
        /// </summary>
        public static bool
            operator ==(UpdatedStyleEvent x, UpdatedStyleEvent y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

            public static bool
        operator !=(UpdatedStyleEvent x, UpdatedStyleEvent y) =>
            !(x == y);

        /// <summary>
        /// A null x gives x?.CompareTo(y) as null, and null &gt; 0 is false, so null is never
        /// greater. A non-null x against a null y gives true, because CompareTo returns 1 for null.
        /// </summary>
        public static bool
            operator >(UpdatedStyleEvent x, UpdatedStyleEvent y) =>
            !ReferenceEquals(x, y) && x?.CompareTo(y) > 0;

        /// <summary>
        /// A null x is less than any non-null y. Two nulls give false, because ReferenceEquals
        /// short-circuits first. A non-null x is never less than null, since CompareTo(null) is 1.
        /// </summary>
        public static bool
            operator <(UpdatedStyleEvent x, UpdatedStyleEvent y) =>
            !ReferenceEquals(x, y) && (x is null && y is object || x?.CompareTo(y) < 0);

        /// <summary>
        /// Two nulls give true. A null x against a non-null y gives false, because of the x is
        /// object test. A non-null x against a null y gives true, since CompareTo(null) is 1 and
        /// that is not below 0.
        /// </summary>
        public static bool
            operator >=(UpdatedStyleEvent x, UpdatedStyleEvent y) =>
            ReferenceEquals(x, y) || (x is object && !(x?.CompareTo(y) < 0));

        /// <summary>
        /// A null x is always &lt;= y, and when both are null ReferenceEquals already gives true.
        /// Otherwise the result is true unless CompareTo reports x as greater.
        /// </summary>
        public static bool
            operator <=(UpdatedStyleEvent x, UpdatedStyleEvent y) =>
            ReferenceEquals(x, y) || (x is null && y is object || !(x?.CompareTo(y) > 0));

        /// <summary>
        /// Compares the fields in declaration order and returns false at the first pair that
        /// differs, so later fields are not examined.
        /// </summary>
        public bool Equals(UpdatedStyleEvent other)
        {
            if (isnull(other)) return false;
            if (!default(EqDefault<System.Guid>).Equals(EventId, other.EventId)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<Option<StyleId>>).Equals(NewId, other.NewId)) return false;
            if (!default(EqDefault<Option<StyleDescription>>).Equals(Description, other.Description)) return false;
            if (!default(EqDefault<Option<StyleChecksum>>).Equals(ParentStyle, other.ParentStyle)) return false;
            if (!default(EqDefault<Option<StyleId>>).Equals(ParentStyleId, other.ParentStyleId)) return false;
            if (!default(EqDefault<Option<bool>>).Equals(IsBuiltInStyle, other.IsBuiltInStyle)) return false;
            if (!default(EqDefault<Option<BrandingImage>>).Equals(BrandingImage, other.BrandingImage)) return false;
            if (!default(EqDefault<Option<PoweredByImage>>).Equals(PoweredByImage, other.PoweredByImage)) return false;
            if (!default(EqDefault<Option<bool>>).Equals(IsProprietaryBranding, other.IsProprietaryBranding)) return false;
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
            return true;
        }
        /// <summary>
        /// Any object that is not an UpdatedStyleEvent, including null, is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is UpdatedStyleEvent objT && Equals(objT);
        }

        /// <summary>
        /// A style event of any other case is never equal to this one, even when the two share
        /// field values.
        /// </summary>
        public override bool Equals(StyleEvent obj) =>
            obj is UpdatedStyleEvent objT && Equals(objT);

        public override int CompareTo(object obj)
        {
            // Other style events are ordered as in CompareTo(StyleEvent). Anything else, including
            // null, compares as smaller than this instance.
            return obj is UpdatedStyleEvent objT ? CompareTo(objT) : obj is StyleEvent se ? CompareTo(se) : 1;
        }

        /// <summary>
        /// For another UpdatedStyleEvent this uses the field-by-field comparison, and null ranks
        /// below this event. Any other case is ordered by Tag alone: against an event whose Tag is
        /// 0, this gives 2.CompareTo(0) = 1, so this event sorts after it.
        /// </summary>
        public override int CompareTo(StyleEvent obj) =>
            obj is UpdatedStyleEvent objT ? CompareTo(objT) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Lexicographic comparison: the first field pair with a nonzero result decides, in the
        /// same field order as Equals and GetHashCode.
        /// </summary>
        public int CompareTo(UpdatedStyleEvent other)
        {
            int
                        cmp;
            // A null other ranks below this instance, which matches the null handling of the
            // operators.
            if (isnull(other)) return 1;
            cmp = default(OrdDefault<System.Guid>).Compare(EventId, other.EventId);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Option<StyleId>>).Compare(NewId, other.NewId);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Option<StyleDescription>>).Compare(Description, other.Description);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Option<StyleChecksum>>).Compare(ParentStyle, other.ParentStyle);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Option<StyleId>>).Compare(ParentStyleId, other.ParentStyleId);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Option<bool>>).Compare(IsBuiltInStyle, other.IsBuiltInStyle);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Option<BrandingImage>>).Compare(BrandingImage, other.BrandingImage);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Option<PoweredByImage>>).Compare(PoweredByImage, other.PoweredByImage);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Option<bool>>).Compare(IsProprietaryBranding, other.IsProprietaryBranding);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
            if (cmp != 0) return cmp;
            // Reached only when all eleven fields compare equal, which is consistent with Equals
            // returning true for the same pair.
            return 0;
        }

        /// <summary>
        /// FNV-style mixing: start from the 32-bit FNV offset basis, written as a signed int. For
        /// each field, XOR in that field's hash and multiply by the FNV prime 16777619. The
        /// multiplications overflow and wrap in the default unchecked context. The field set
        /// matches Equals, so equal events give equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            // Seed of the running hash. Each of the eleven steps below folds in one field, and
            // field order changes the result.
            int hash = -2128831035;
            hash = (default(HashableDefault<System.Guid>).GetHashCode(EventId) ^ hash) * 16777619;
            hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<StyleId>>).GetHashCode(NewId) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<StyleDescription>>).GetHashCode(Description) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<StyleChecksum>>).GetHashCode(ParentStyle) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<StyleId>>).GetHashCode(ParentStyleId) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<bool>>).GetHashCode(IsBuiltInStyle) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<BrandingImage>>).GetHashCode(BrandingImage) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<PoweredByImage>>).GetHashCode(PoweredByImage) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<bool>>).GetHashCode(IsProprietaryBranding) ^ hash) * 16777619;
            hash = (default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ hash) * 16777619;
            return hash;
        }

        /// <summary>
        /// Builds "(EventId, StyleId, NewId, ...)" in declaration order, separated by ", ". A field
        /// is shown with its own ToString, or as "&lt;null&gt;" where isnull reports it as null.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder("(");
            sb.Append(isnull(EventId) ? "<null>" : $"{EventId}");
            sb.Append(", ");
            sb.Append(isnull(StyleId) ? "<null>" : $"{StyleId}");
            sb.Append(", ");
            sb.Append(isnull(NewId) ? "<null>" : $"{NewId}");
            sb.Append(", ");
            sb.Append(isnull(Description) ? "<null>" : $"{Description}");
            sb.Append(", ");
            sb.Append(isnull(ParentStyle) ? "<null>" : $"{ParentStyle}");
            sb.Append(", ");
            sb.Append(isnull(ParentStyleId) ? "<null>" : $"{ParentStyleId}");
            sb.Append(", ");
            sb.Append(isnull(IsBuiltInStyle) ? "<null>" : $"{IsBuiltInStyle}");
            sb.Append(", ");
            sb.Append(isnull(BrandingImage) ? "<null>" : $"{BrandingImage}");
            sb.Append(", ");
            sb.Append(isnull(PoweredByImage) ? "<null>" : $"{PoweredByImage}");
            sb.Append(", ");
            sb.Append(isnull(IsProprietaryBranding) ? "<null>" : $"{IsProprietaryBranding}");
            sb.Append(", ");
            sb.Append(isnull(TimeStamp) ? "<null>" : $"{TimeStamp}");
            // Closes the parenthesis opened in the StringBuilder constructor, so the output always
            // starts with "(" and ends with ")".
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// A parameter left at its null default keeps the current value, and a supplied value
        /// replaces it. Option fields are wrapped in Nullable, so With(NewId: None) clears NewId,
        /// while omitting NewId keeps it. StyleId has a null default, so this method cannot set
        /// StyleId to null: passing null keeps the existing StyleId.
        /// </summary>
        public UpdatedStyleEvent With(
            Guid? EventId = default,
            StyleId StyleId = null,
            Option<StyleId>? NewId = default,
            Option<StyleDescription>? Description = default,
            Option<StyleChecksum>? ParentStyle = default,
            Option<StyleId>? ParentStyleId = default,
            Option<bool>? IsBuiltInStyle = default,
            Option<BrandingImage>? BrandingImage = default,
            Option<PoweredByImage>? PoweredByImage = default,
            Option<bool>? IsProprietaryBranding = default,
            DateTime? TimeStamp = default) =>
            new UpdatedStyleEvent(
                EventId ?? this.EventId,
                StyleId ?? this.StyleId,
                NewId ?? this.NewId,
                Description ?? this.Description,
                ParentStyle ?? this.ParentStyle,
                ParentStyleId ?? this.ParentStyleId,
                IsBuiltInStyle ?? this.IsBuiltInStyle,
                BrandingImage ?? this.BrandingImage,
                PoweredByImage ?? this.PoweredByImage,
                IsProprietaryBranding ?? this.IsProprietaryBranding,
                TimeStamp ?? this.TimeStamp);

        /// <summary>
        /// Holds one lens per field, each created once as a static readonly field. Get reads the
        /// field, and SetM takes the new value, then the event, and returns event.With(field:
        /// value).
        /// </summary>
        private static class LensCache
        {
            /// <summary>
            /// Example: eventId.Set(g, e) calls e.With(EventId: g), which copies the other ten
            /// fields of e into a new event whose EventId is g.
            /// </summary>
            public static readonly Lens<UpdatedStyleEvent, System.Guid>
                eventId = Lens<UpdatedStyleEvent, System.Guid>.New(
                    Get: a => a.EventId,
                    SetM: b => a => a.With(EventId: b));

            public static readonly Lens<UpdatedStyleEvent, StyleId>
                styleId = Lens<UpdatedStyleEvent, StyleId>.New(
                    Get: a => a.StyleId,
                    SetM: b => a => a.With(StyleId: b));

            public static readonly Lens<UpdatedStyleEvent, Option<StyleId>>
                newId = Lens<UpdatedStyleEvent, Option<StyleId>>.New(
                    Get: a => a.NewId,
                    SetM: b => a => a.With(NewId: b));

            public static readonly Lens<UpdatedStyleEvent, Option<StyleDescription>>
                description = Lens<UpdatedStyleEvent, Option<StyleDescription>>.New(
                    Get: a => a.Description,
                    SetM: b => a => a.With(Description: b));

            public static readonly Lens<UpdatedStyleEvent, Option<StyleChecksum>>
                parentStyle = Lens<UpdatedStyleEvent, Option<StyleChecksum>>.New(
                    Get: a => a.ParentStyle,
                    SetM: b => a => a.With(ParentStyle: b));

            public static readonly Lens<UpdatedStyleEvent, Option<StyleId>>
                parentStyleId = Lens<UpdatedStyleEvent, Option<StyleId>>.New(
                    Get: a => a.ParentStyleId,
                    SetM: b => a => a.With(ParentStyleId: b));

            public static readonly Lens<UpdatedStyleEvent, Option<bool>>
                isBuiltInStyle = Lens<UpdatedStyleEvent, Option<bool>>.New(
                    Get: a => a.IsBuiltInStyle,
                    SetM: b => a => a.With(IsBuiltInStyle: b));

            public static readonly Lens<UpdatedStyleEvent, Option<BrandingImage>>
                brandingImage = Lens<UpdatedStyleEvent, Option<BrandingImage>>.New(
                    Get: a => a.BrandingImage,
                    SetM: b => a => a.With(BrandingImage: b));

            public static readonly Lens<UpdatedStyleEvent, Option<PoweredByImage>>
                poweredByImage = Lens<UpdatedStyleEvent, Option<PoweredByImage>>.New(
                    Get: a => a.PoweredByImage,
                    SetM: b => a => a.With(PoweredByImage: b));

            public static readonly Lens<UpdatedStyleEvent, Option<bool>>
                isProprietaryBranding = Lens<UpdatedStyleEvent, Option<bool>>.New(
                    Get: a => a.IsProprietaryBranding,
                    SetM: b => a => a.With(IsProprietaryBranding: b));

            /// <summary>
            /// Same pattern as the other lenses. Setting TimeStamp through With still goes through
            /// the constructor, so no other field changes.
            /// </summary>
            public static readonly Lens<UpdatedStyleEvent, DateTime>
                timeStamp = Lens<UpdatedStyleEvent, DateTime>.New(
                    Get: a => a.TimeStamp,
                    SetM: b => a => a.With(TimeStamp: b));
        }
    }
}
