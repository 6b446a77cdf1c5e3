using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using Newtonsoft.Json;
using System;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// The base type event structural style changes.
    /// </summary>
    [Serializable]
    [JsonConverter(typeof(StyleEventJsonConverter))]
    public abstract class StyleEvent : IEquatable<StyleEvent>, IComparable<StyleEvent>, IComparable
    {
        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent CreatedStyleEvent(Guid eventId, StyleId styleId, StyleDefinition style, DateTime timeStamp);

        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent UpdatedStyleEvent(Guid eventId, StyleId styleId, Option<StyleId> newId, Option<StyleDescription> description, Option<StyleChecksum> parentStyle, Option<StyleId> parentStyleId, Option<bool> isBuiltInStyle, Option<BrandingImage> brandingImage, Option<PoweredByImage> poweredByImage, Option<bool> isProprietaryBranding, DateTime timeStamp);

        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent DeletedStyleEvent(Guid eventId, StyleId styleId, DateTime timeStamp);

        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent PublishedStyleEvent(Guid eventId, StyleId styleId, decimal edition, DateTime timeStamp);


        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent CreatedStyleChoiceEvent(Guid eventId, StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice, DateTime timeStamp);

        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent UpdatedStyleChoiceEvent(Guid eventId, StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice, DateTime timeStamp);

        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent DeletedStyleChoiceEvent(Guid eventId, StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice, DateTime timeStamp);

        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent CreatedStyleOptionEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleOption option, DateTime timeStamp);

        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent UpdatedStyleOptionEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleOption option, DateTime timeStamp);

        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent DeletedStyleOptionEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleOption option, DateTime timeStamp);


        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent CreatedStyleCustomOptionEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleCustomOption customOption, DateTime timeStamp);

        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent UpdatedStyleCustomOptionEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleCustomOption customOption, DateTime timeStamp);

        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent DeletedStyleCustomOptionEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleCustomOption customOption, DateTime timeStamp);


        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent CreatedStyleFineTuningEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleFineTuning fineTuning, DateTime timeStamp);

        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent UpdatedStyleFineTuningEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleFineTuning fineTuning, DateTime timeStamp);

        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent DeletedStyleFineTuningEvent(Guid eventId, StyleId styleId, CheckId checkId, StyleFineTuning fineTuning, DateTime timeStamp);


        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent CreatedStyleCustomCheckEvent(Guid eventId, StyleId styleId, StyleCustomCheck customCheck, DateTime timeStamp);

        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent UpdatedStyleCustomCheckEvent(Guid eventId, StyleId styleId, StyleCustomCheck customCheck, DateTime timeStamp);

        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent DeletedStyleCustomCheckEvent(Guid eventId, StyleId styleId, StyleCustomCheck customCheck,  DateTime timeStamp);


        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent CreatedStyleGlobalSettingEvent(Guid eventId, StyleId styleId, StyleGlobalSetting globalSetting, DateTime timeStamp);
        
        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent UpdatedStyleGlobalSettingEvent(Guid eventId, StyleId styleId, StyleGlobalSetting globalSetting, DateTime timeStamp);

        /// <summary>
        /// Match on all persisted specializations for the StyleEvent event type.
        /// </summary>
        public abstract StyleEvent DeletedStyleGlobalSettingEvent(Guid eventId, StyleId styleId, StyleGlobalSetting globalSetting, DateTime timeStamp);

        /// <summary>
        /// Integer tag to determine specialization type in a sum.
        /// </summary>
        public abstract int Tag { get; }
        
        /// <summary>
        /// Match specializations of StyleEvent with type return.
        /// </summary>
        public abstract RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent, Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent, Func<DeletedStyleEvent, RETURN> DeletedStyleEvent, Func<PublishedStyleEvent, RETURN> PublishedStyleEvent, Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent, Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent, Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent, Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent, Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent, Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent, Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent, Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent, Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent, Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent, Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent, Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent, Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent, Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent, Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent, Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent, Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent, Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent);

        /// <summary>
        /// Implementations order events of the same kind field by field and events of different
        /// kinds by Tag, as PublishedStyleEvent does, with null ranking below any event. The
        /// ordering operators below depend on this, so each kind needs its own Tag for mixed lists
        /// to sort consistently.
        /// </summary>
        public abstract int CompareTo(StyleEvent other);
        /// <summary>
        /// Each kind supplies its own non-generic comparison. In PublishedStyleEvent, null and
        /// every other kind rank lower without Tag being consulted, so this overload and the one
        /// above can order mixed kinds differently.
        /// </summary>
        public abstract int CompareTo(object obj);

        /// <summary>
        /// Value equality within one kind. Both == and Equals(object) route through this override,
        /// and in PublishedStyleEvent an event of a different kind is never equal.
        /// </summary>
        public abstract bool Equals(StyleEvent other);
        /// <summary>
        /// Anything that is not a StyleEvent, including null, is unequal.
        /// </summary>
        public override bool Equals(object obj) => obj is StyleEvent x && this.Equals(x);
        /// <summary>
        /// Throws, so a kind without its own GetHashCode fails when used as a dictionary key or set
        /// member. Without this, it would fall back to reference hashing, which disagrees with
        /// value equality. Every specialization used in hashed collections must override this, as
        /// PublishedStyleEvent does.
        /// </summary>
        public override int GetHashCode() => throw new NotSupportedException();

        /// <summary>
        /// Applies when operands are typed as StyleEvent. Equals is virtual, so two
        /// PublishedStyleEvent values held as StyleEvent still compare by fields. The same instance
        /// or two nulls give true; null against a non-null event gives false.
        /// </summary>
        public static bool operator ==(StyleEvent x, StyleEvent y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));
        public static bool operator !=(StyleEvent x, StyleEvent y) => !(x == y);
        /// <summary>
        /// Null never ranks above anything. A non-null left side beats null only because CompareTo
        /// returns a positive value for null, as PublishedStyleEvent's does.
        /// </summary>
        public static bool operator >(StyleEvent x, StyleEvent y) => !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
        /// <summary>
        /// Null ranks below any event, so null &lt; x is true for non-null x. The left side is
        /// dereferenced only when it is non-null.
        /// </summary>
        public static bool operator <(StyleEvent x, StyleEvent y) => !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);
        /// <summary>
        /// The same instance or two nulls count as &gt;=. A null left side against a non-null right
        /// gives false.
        /// </summary>
        public static bool operator >=(StyleEvent x, StyleEvent y) => ReferenceEquals(x, y) || (!(x is null) && !(x.CompareTo(y) < 0));
        /// <summary>
        /// A null left side is &lt;= anything. Otherwise the result is the negation of CompareTo
        /// &gt; 0.
        /// </summary>
        public static bool operator <=(StyleEvent x, StyleEvent y) => ReferenceEquals(x, y) || ((x is null && !(y is null)) || !(x.CompareTo(y) > 0));
    }
}
