/*
 * Holds one immutable update event for a style, identified by EventId and StyleId, as one case of
 * the StyleEvent union whose Match picks a handler per case. Every field except EventId, StyleId
 * and TimeStamp is an Option, so each optional part is either present or None. Equality, ordering
 * and hashing all walk the same eleven fields in declaration order, which keeps them consistent:
 * equal events compare as 0 and hash alike. Binary serialization writes each field under its own
 * name and the private constructor reads those names back, while With builds modified copies and
 * the static lenses read and set single fields through With.
 */
using System;
using System.Linq;
using static LanguageExt.Prelude;
using LanguageExt;
using LanguageExt.ClassInstances;
using System.Text;
using static LanguageExt.TypeClass;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Utilities;
using System.Runtime.Serialization;
using RT.Comb;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// Serialization uses GetObjectData and the private SerializationInfo constructor as a pair,
    /// and the two sides share the string keys, so a field added to one side must be added to the
    /// other under the same key.
    /// </summary>
    [Serializable]
    public sealed class UpdatedStyleEvent : _StyleEventBase,
         IEquatable<UpdatedStyleEvent>, IComparable<UpdatedStyleEvent>, IComparable
    {
        /// <summary>
        /// EventId is the first key in CompareTo, so two events with different EventIds are ordered
        /// by their Guids alone, whatever their other fields hold.
        /// </summary>
        public readonly Guid EventId;
        public readonly StyleId StyleId;
        /// <summary>
        /// Option fields compare, hash and print through LanguageExt's Option, so None on both
        /// sides counts as equal and None never needs a null check.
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
        /// Returns the time at which the event occurs
        /// </summary>
        public readonly DateTime TimeStamp;

        /// <summary>
        /// Stores each argument as given, with no validation or defaulting, so a null StyleId is
        /// kept; since every field is readonly, an instance never changes after this point.
        /// </summary>
        public UpdatedStyleEvent(Guid EventId, StyleId StyleId, Option<StyleId> NewId, Option<StyleDescription> Description, Option<StyleChecksum> ParentStyle, Option<StyleId> ParentStyleId, Option<bool> IsBuiltInStyle, Option<BrandingImage> BrandingImage, Option<PoweredByImage> PoweredByImage, Option<bool> IsProprietaryBranding, DateTime TimeStamp)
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
        /// Deserialization constructor: each GetValue asks for the same key and type that
        /// GetObjectData wrote, and the cast unboxes or converts the result back to the field type;
        /// a key missing from the stream makes GetValue throw a SerializationException.
        /// </summary>
        private UpdatedStyleEvent(SerializationInfo info, StreamingContext context)
        {
             EventId = (Guid)info.GetValue("EventId", typeof(Guid));
             this.StyleId =  (StyleId)info.GetValue("StyleId", typeof(StyleId));
             NewId = (Option<StyleId>)info.GetValue("NewId", typeof(Option<StyleId>));
             Description = (Option<StyleDescription>)info.GetValue("Description", typeof(Option<StyleDescription>));
             ParentStyle = (Option<StyleChecksum>)info.GetValue("ParentStyle", typeof(Option<StyleChecksum>));
             ParentStyleId = (Option<StyleId>)info.GetValue("ParentStyleId", typeof(Option<StyleId>));
             IsBuiltInStyle = (Option<bool>)info.GetValue("IsBuiltInStyle", typeof(Option<bool>));
             this.BrandingImage =  (Option<BrandingImage>)info.GetValue("BrandingImage", typeof(Option<BrandingImage>));
             this.PoweredByImage =  (Option<PoweredByImage>)info.GetValue("PoweredByImage", typeof(Option<PoweredByImage>));
             IsProprietaryBranding = (Option<bool>)info.GetValue("IsProprietaryBranding", typeof(Option<bool>));
             TimeStamp = (DateTime)info.GetValue("TimeStamp", typeof(DateTime));
        }

        /// <summary>
        /// Case number of this event within StyleEvent; CompareTo(StyleEvent) orders events of
        /// different kinds by this number alone.
        /// </summary>
        public override int Tag => 2;

        /// <summary>
        /// Calls only the UpdatedStyleEvent handler, passing this instance, and returns its result;
        /// the other twenty-one handlers are accepted but never invoked here.
        /// </summary>
        public override RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent, Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent, Func<DeletedStyleEvent, RETURN> DeletedStyleEvent, Func<PublishedStyleEvent, RETURN> PublishedStyleEvent, Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent, Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent, Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent, Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent, Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent, Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent, Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent, Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent, Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent, Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent, Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent, Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent, Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent, Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent, Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent, Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent, Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent, Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) => UpdatedStyleEvent(this);

        /// <summary>
        /// Static factory equal to the constructor, useful where a function value is needed instead
        /// of a constructor call.
        /// </summary>
        public static UpdatedStyleEvent New(Guid EventId, StyleId StyleId, Option<StyleId> NewId, Option<StyleDescription> Description, Option<StyleChecksum> ParentStyle, Option<StyleId> ParentStyleId, Option<bool> IsBuiltInStyle, Option<BrandingImage> BrandingImage, Option<PoweredByImage> PoweredByImage, Option<bool> IsProprietaryBranding, DateTime TimeStamp) =>
            new UpdatedStyleEvent(EventId, StyleId, NewId, Description, ParentStyle, ParentStyleId, IsBuiltInStyle, BrandingImage, PoweredByImage, IsProprietaryBranding, TimeStamp);

        /// <summary>
        /// Deconstruct into its parts
        /// </summary>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out Option<StyleId> NewId, out Option<StyleDescription> Description, out Option<StyleChecksum> ParentStyle, out Option<StyleId> ParentStyleId, out Option<bool> IsBuiltInStyle, out Option<BrandingImage> BrandingImage, out Option<PoweredByImage> PoweredByImage, out Option<bool> IsProprietaryBranding, out DateTime TimeStamp)
        {
            // Outputs follow the constructor's parameter order, so a deconstructed event can be
            // passed straight back to New or the constructor to rebuild an equal event.
            EventId = this.EventId; StyleId = this.StyleId; NewId = this.NewId; Description = this.Description; ParentStyle = this.ParentStyle; ParentStyleId = this.ParentStyleId; IsBuiltInStyle = this.IsBuiltInStyle; BrandingImage = this.BrandingImage; PoweredByImage = this.PoweredByImage; IsProprietaryBranding = this.IsProprietaryBranding; TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// Writes all eleven fields under their field names; the values are boxed into the
        /// SerializationInfo, so Option and custom types must themselves be serializable for the
        /// stream to succeed.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("EventId", EventId);
            info.AddValue("StyleId", this.StyleId);
            info.AddValue("NewId", NewId);
            info.AddValue("Description", Description);
            info.AddValue("ParentStyle", ParentStyle);
            info.AddValue("ParentStyleId", ParentStyleId);
            info.AddValue("IsBuiltInStyle", IsBuiltInStyle);
            info.AddValue("BrandingImage", BrandingImage);
            info.AddValue("PoweredByImage", PoweredByImage);
            info.AddValue("IsProprietaryBranding", IsProprietaryBranding);
            info.AddValue("TimeStamp", TimeStamp);
        }

        /// <summary>
        /// Same reference, including both null, gives true; otherwise a null x gives false through
        /// the null-conditional call and ?? false, and a non-null x defers to the field-wise
        /// Equals, which returns false for a null y.
        /// </summary>
        public static bool operator ==(UpdatedStyleEvent x, UpdatedStyleEvent y) => ReferenceEquals(x, y) ? true : x?.Equals(y) ?? false;

        /// <summary>
        /// Defined as the negation of ==, so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(UpdatedStyleEvent x, UpdatedStyleEvent y) => !(x == y);

        /// <summary>
        /// A null x is never greater; a non-null x against a null y is greater because CompareTo
        /// returns 1 for null, e.g. e &gt; null is true.
        /// </summary>
        public static bool operator > (UpdatedStyleEvent x, UpdatedStyleEvent y) => ReferenceEquals(x, y) ? false : x is null ? false : x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts first: a null x is less than any non-null y, and a non-null x against a null
        /// y gets 1 from CompareTo, so the result is false.
        /// </summary>
        public static bool operator <(UpdatedStyleEvent x, UpdatedStyleEvent y) => ReferenceEquals(x, y) ? false : x is null ? !(y is null) : x.CompareTo(y) < 0;
        /// <summary>
        /// Same reference is always &gt;=, a null x is never &gt;= a non-null y, and a non-null x
        /// is &gt;= a null y because CompareTo gives 1.
        /// </summary>
        public static bool operator >=(UpdatedStyleEvent x, UpdatedStyleEvent y) => ReferenceEquals(x, y) ? true : x is null ? false : x.CompareTo(y) >= 0;

        /// <summary>
        /// Mirrors &lt;: null x is &lt;= anything, since two nulls are caught by ReferenceEquals
        /// and a non-null y makes the second test true.
        /// </summary>
        public static bool operator <=(UpdatedStyleEvent x, UpdatedStyleEvent y) => ReferenceEquals(x, y) ? true : x is null ? !(y is null) : x.CompareTo(y) <= 0;

        /// <summary>
        /// Field-wise equality that stops at the first mismatch; TimeStamp is included, so two
        /// otherwise identical events recorded at different times are not equal.
        /// </summary>
        public bool Equals(UpdatedStyleEvent other) =>
            notnull(other)
         && default(EqDefault<Guid>).Equals(EventId, other.EventId)
         && default(EqDefault<StyleId>).Equals(this.StyleId, other.StyleId)
         && default(EqDefault<Option<StyleId>>).Equals(NewId, other.NewId)
         && default(EqDefault<Option<StyleDescription>>).Equals(Description, other.Description)
         && default(EqDefault<Option<StyleChecksum>>).Equals(ParentStyle, other.ParentStyle)
         && default(EqDefault<Option<StyleId>>).Equals(ParentStyleId, other.ParentStyleId)
         && default(EqDefault<Option<bool>>).Equals(IsBuiltInStyle, other.IsBuiltInStyle)
         && default(EqDefault<Option<BrandingImage>>).Equals(this.BrandingImage, other.BrandingImage)
         && default(EqDefault<Option<PoweredByImage>>).Equals(this.PoweredByImage, other.PoweredByImage)
         && default(EqDefault<Option<bool>>).Equals(IsProprietaryBranding, other.IsProprietaryBranding)
         && default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp);

        /// <summary>
        /// Only another UpdatedStyleEvent can be equal; any other type or null gives false before
        /// the field comparison runs.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is UpdatedStyleEvent y && Equals(y);

        /// <summary>
        /// Same rule for the StyleEvent-typed overload, so an event of a different kind is never
        /// equal even if its Tag and ids matched.
        /// </summary>
        public override bool Equals(StyleEvent obj) =>
            obj is UpdatedStyleEvent y && Equals(y);

        /// <summary>
        /// Other StyleEvent kinds are ordered as in the StyleEvent overload. Anything else, null
        /// included, compares as less than this.
        /// </summary>
        public override int CompareTo(object obj) =>
            CompareTo(obj as StyleEvent);

        /// <summary>
        /// Three cases: same kind compares field by field, null gives 1 so this sorts after null,
        /// and any other kind compares by Tag, e.g. against a kind with Tag 5, 2.CompareTo(5) is
        /// negative and this sorts first.
        /// </summary>
        public override int CompareTo(StyleEvent obj) =>
            obj is UpdatedStyleEvent y
                ? CompareTo(y)
                : obj is null
                ? 1
                : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Lexicographic comparison in declaration order: the first field whose comparison is
        /// non-zero decides, and only when all eleven tie is the result 0, matching Equals.
        /// </summary>
        public int CompareTo(UpdatedStyleEvent other)
        {
            // A null other sorts before this event, the same rule the StyleEvent overload and the
            // operators use.
            if (isnull(other)) return 1;
            var cmp = 0;
            // Guid ordering comes from OrdDefault, so the order of EventIds follows the Guid
            // comparison rather than the order in which events were created.
            cmp = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleId>).Compare(this.StyleId, other.StyleId);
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
            cmp = default(OrdDefault<Option<BrandingImage>>).Compare(this.BrandingImage, other.BrandingImage);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Option<PoweredByImage>>).Compare(this.PoweredByImage, other.PoweredByImage);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<Option<bool>>).Compare(IsProprietaryBranding, other.IsProprietaryBranding);
            if (cmp != 0) return cmp;
            // TimeStamp is compared last, so it decides only between events whose other ten fields
            // are all equal.
            cmp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
            if (cmp != 0) return cmp;
            return 0;
        }

        /// <summary>
        /// Hash covers the same fields as Equals, so equal events always hash alike, while unequal
        /// events may still collide.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiplications wrap around on overflow instead of
            // throwing when the project compiles in checked mode.
            unchecked
            {
                // Start value and multiplier are the 32-bit FNV offset basis and prime, written as
                // signed ints; each step XORs one field's hash into the running value and then
                // multiplies.
                int hash = -2128831035;
                // Because each field is mixed into the running value before the multiply, changing
                // field order changes the result, so reordering these lines changes every stored
                // hash.
                hash = (default(HashableDefault<Guid>).GetHashCode(EventId) ^ hash) * 16777619;
                hash = (default(HashableDefault<StyleId>).GetHashCode(this.StyleId) ^ hash) * 16777619;
                hash = (default(HashableDefault<Option<StyleId>>).GetHashCode(NewId) ^ hash) * 16777619;
                hash = (default(HashableDefault<Option<StyleDescription>>).GetHashCode(Description) ^ hash) * 16777619;
                hash = (default(HashableDefault<Option<StyleChecksum>>).GetHashCode(ParentStyle) ^ hash) * 16777619;
                hash = (default(HashableDefault<Option<StyleId>>).GetHashCode(ParentStyleId) ^ hash) * 16777619;
                hash = (default(HashableDefault<Option<bool>>).GetHashCode(IsBuiltInStyle) ^ hash) * 16777619;
                hash = (default(HashableDefault<Option<BrandingImage>>).GetHashCode(this.BrandingImage) ^ hash) * 16777619;
                hash = (default(HashableDefault<Option<PoweredByImage>>).GetHashCode(this.PoweredByImage) ^ hash) * 16777619;
                hash = (default(HashableDefault<Option<bool>>).GetHashCode(IsProprietaryBranding) ^ hash) * 16777619;
                hash = (default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ hash) * 16777619;
                return hash;
            }
        }

        /// <summary>
        /// Produces text of the form UpdatedStyleEvent(EventId: x, StyleId: y, ..., TimeStamp: z),
        /// using each field's own ToString and writing null for a null field.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder("UpdatedStyleEvent");
            // The opening parenthesis is part of both branches of this first segment, so it is
            // printed whether or not EventId reads as null.
            sb.Append(isnull(EventId) ? "(EventId: null" : $"(EventId: {EventId}");
            sb.Append(", ");
            sb.Append(isnull(this.StyleId) ? "StyleId: null" : $"StyleId: {this.StyleId}");
            sb.Append(", ");
            sb.Append(isnull(NewId) ? "NewId: null" : $"NewId: {NewId}");
            sb.Append(", ");
            sb.Append(isnull(Description) ? "Description: null" : $"Description: {Description}");
            sb.Append(", ");
            sb.Append(isnull(ParentStyle) ? "ParentStyle: null" : $"ParentStyle: {ParentStyle}");
            sb.Append(", ");
            sb.Append(isnull(ParentStyleId) ? "ParentStyleId: null" : $"ParentStyleId: {ParentStyleId}");
            sb.Append(", ");
            sb.Append(isnull(IsBuiltInStyle) ? "IsBuiltInStyle: null" : $"IsBuiltInStyle: {IsBuiltInStyle}");
            sb.Append(", ");
            sb.Append(isnull(this.BrandingImage) ? "BrandingImage: null" : $"BrandingImage: {this.BrandingImage}");
            sb.Append(", ");
            sb.Append(isnull(this.PoweredByImage) ? "PoweredByImage: null" : $"PoweredByImage: {this.PoweredByImage}");
            sb.Append(", ");
            sb.Append(isnull(IsProprietaryBranding) ? "IsProprietaryBranding: null" : $"IsProprietaryBranding: {IsProprietaryBranding}");
            sb.Append(", ");
            sb.Append(isnull(TimeStamp) ? "TimeStamp: null" : $"TimeStamp: {TimeStamp}");
            // Closes the parenthesis opened with the EventId segment; each later field is preceded
            // by its own ", " separator.
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Every parameter defaults to null, meaning keep the current value, so e.With(NewId: None)
        /// replaces only NewId with None while e.With() returns a new instance equal to e; a null
        /// StyleId cannot be set through With because null means keep, and the lens setters below
        /// rely on this method to return modified copies.
        /// </summary>
        public UpdatedStyleEvent With(Guid? EventId = null, StyleId StyleId = null, Option<StyleId>? NewId = null, Option<StyleDescription>? Description = null, Option<StyleChecksum>? ParentStyle = null, Option<StyleId>? ParentStyleId = null, Option<bool>? IsBuiltInStyle = null, Option<BrandingImage>? BrandingImage = null, Option<PoweredByImage>? PoweredByImage = null, Option<bool>? IsProprietaryBranding = null, DateTime? TimeStamp = null) =>
            new UpdatedStyleEvent(EventId ?? this.EventId, StyleId ?? this.StyleId, NewId ?? this.NewId, Description ?? this.Description, ParentStyle ?? this.ParentStyle, ParentStyleId ?? this.ParentStyleId, IsBuiltInStyle ?? this.IsBuiltInStyle, BrandingImage ?? this.BrandingImage, PoweredByImage ?? this.PoweredByImage, IsProprietaryBranding ?? this.IsProprietaryBranding, TimeStamp ?? this.TimeStamp);
        /// <summary>
        ///  Lens for accessing and modifying a copy of the EventId value with no effect on the original value
        /// </summary>
        public static Lens<UpdatedStyleEvent, Guid> eventId =>
            Lens<UpdatedStyleEvent, Guid>.New(a => a.EventId, v => a => a.With(EventId: v));

        /// <summary>
        ///  Lens for accessing and modifying a copy of the StyleId value with no effect on the original value
        /// </summary>
        public static Lens<UpdatedStyleEvent, StyleId> styleId =>
            Lens<UpdatedStyleEvent, StyleId>.New(a => a.StyleId, v => a => a.With(StyleId: v));

        /// <summary>
        ///  Lens for accessing and modifying a copy of the NewId value with no effect on the original value
        /// </summary>
        public static Lens<UpdatedStyleEvent, Option<StyleId>> newId =>
            Lens<UpdatedStyleEvent, Option<StyleId>>.New(a => a.NewId, v => a => a.With(NewId: v));

        /// <summary>
        ///  Lens for accessing and modifying a copy of the Description value with no effect on the original value
        /// </summary>
        public static Lens<UpdatedStyleEvent, Option<StyleDescription>> description =>
            Lens<UpdatedStyleEvent, Option<StyleDescription>>.New(a => a.Description, v => a => a.With(Description: v));

        /// <summary>
        ///  Lens for accessing and modifying a copy of the ParentStyle value with no effect on the original value
        /// </summary>
        public static Lens<UpdatedStyleEvent, Option<StyleChecksum>> parentStyle =>
            Lens<UpdatedStyleEvent, Option<StyleChecksum>>.New(a => a.ParentStyle, v => a => a.With(ParentStyle: v));

        /// <summary>
        ///  Lens for accessing and modifying a copy of the ParentStyleId value with no effect on the original value
        /// </summary>
        public static Lens<UpdatedStyleEvent, Option<StyleId>> parentStyleId =>
            Lens<UpdatedStyleEvent, Option<StyleId>>.New(a => a.ParentStyleId, v => a => a.With(ParentStyleId: v));

        /// <summary>
        ///  Lens for accessing and modifying a copy of the IsBuiltInStyle value with no effect on the original value
        /// </summary>
        public static Lens<UpdatedStyleEvent, Option<bool>> isBuiltInStyle =>
            Lens<UpdatedStyleEvent, Option<bool>>.New(a => a.IsBuiltInStyle, v => a => a.With(IsBuiltInStyle: v));

        /// <summary>
        ///  Lens for accessing and modifying a copy of the BrandingImage value with no effect on the original value
        /// </summary>
        public static Lens<UpdatedStyleEvent, Option<BrandingImage>> brandingImage =>
            Lens<UpdatedStyleEvent, Option<BrandingImage>>.New(a => a.BrandingImage, v => a => a.With(BrandingImage: v));

        /// <summary>
        ///  Lens for accessing and modifying a copy of the PoweredByImage value with no effect on the original value
        /// </summary>
        public static Lens<UpdatedStyleEvent, Option<PoweredByImage>> poweredByImage =>
            Lens<UpdatedStyleEvent, Option<PoweredByImage>>.New(a => a.PoweredByImage, v => a => a.With(PoweredByImage: v));

        /// <summary>
        ///  Lens for accessing and modifying a copy of the IsProprietaryBranding value with no effect on the original value
        /// </summary>
        public static Lens<UpdatedStyleEvent, Option<bool>> isProprietaryBranding =>
            Lens<UpdatedStyleEvent, Option<bool>>.New(a => a.IsProprietaryBranding, v => a => a.With(IsProprietaryBranding: v));

        /// <summary>
        ///  Lens for accessing and modifying a copy of the TimeStamp value with no effect on the original value
        /// </summary>
        public static Lens<UpdatedStyleEvent, DateTime> timeStamp =>
            Lens<UpdatedStyleEvent, DateTime>.New(a => a.TimeStamp, v => a => a.With(TimeStamp: v));

    }
}
