/*
 * Abstract root of the style event union. Each concrete event is a subclass identified by Tag, and
 * callers branch on the case through Match, which takes one function per case, 22 in all. The
 * class also declares one abstract factory method per case, which every concrete subclass must
 * supply, either directly or through a base class. The equality and ordering operators here work
 * on the base type and defer to each subclass's Equals(StyleEvent) and CompareTo(StyleEvent).
 * Newtonsoft.Json reads and writes the type through StyleEventJsonConverter.
 */
#pragma warning disable 660, 661

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using LanguageExt;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// The converter attribute makes Newtonsoft.Json use StyleEventJsonConverter for values typed
    /// as StyleEvent, so JSON handling of the union depends on that converter rather than on
    /// default property mapping.
    /// </summary>
    [Serializable]
    [JsonConverter(typeof(StyleEventJsonConverter))]
    public abstract class StyleEvent : IEquatable<StyleEvent>, IComparable<StyleEvent>, IComparable
    {
        /// <summary>
        /// The factories are abstract instance members, so they are reached through an existing
        /// StyleEvent, and each concrete subclass must provide them. Every one begins with an event
        /// id and the style id and ends with a timestamp.
        /// </summary>
        public abstract StyleEvent CreatedStyleEvent(
            System.Guid eventId,
            StyleId styleId,
            StyleDefinition style,
            System.DateTime timeStamp);

        /// <summary>
        /// Apart from the two ids and the timestamp, every property is passed as an Option, so a
        /// caller can supply any subset and leave the rest as None.
        /// </summary>
        public abstract StyleEvent UpdatedStyleEvent(
            System.Guid eventId,
            StyleId styleId,
            Option<StyleId> newId,
            Option<StyleDescription> description,
            Option<StyleChecksum> parentStyle,
            Option<StyleId> parentStyleId,
            Option<bool> isBuiltInStyle,
            Option<BrandingImage> brandingImage,
            Option<PoweredByImage> poweredByImage,
            Option<bool> isProprietaryBranding,
            System.DateTime timeStamp);

        public abstract StyleEvent DeletedStyleEvent(
            System.Guid eventId,
            StyleId styleId,
            System.DateTime timeStamp);

        /// <summary>
        /// Parameters mirror the PublishedStyleEvent constructor: event id, style id, edition and
        /// timestamp.
        /// </summary>
        public abstract StyleEvent PublishedStyleEvent(
            System.Guid eventId,
            StyleId styleId,
            decimal edition,
            System.DateTime timeStamp);

        /// <summary>
        /// The three choice factories share one parameter list: a check id, an optional group and
        /// the choice. The option, custom option and fine tuning trios below follow the same
        /// pattern without the group.
        /// </summary>
        public abstract StyleEvent CreatedStyleChoiceEvent(
            System.Guid eventId,
            StyleId styleId,
            CheckId checkId,
            Option<StyleChoiceGroup> group,
            StyleChoice choice,
            System.DateTime timeStamp);

        public abstract StyleEvent UpdatedStyleChoiceEvent(
            System.Guid eventId,
            StyleId styleId,
            CheckId checkId,
            Option<StyleChoiceGroup> group,
            StyleChoice choice,
            System.DateTime timeStamp);

        public abstract StyleEvent DeletedStyleChoiceEvent(
            System.Guid eventId,
            StyleId styleId,
            CheckId checkId,
            Option<StyleChoiceGroup> group,
            StyleChoice choice,
            System.DateTime timeStamp);

        public abstract StyleEvent CreatedStyleOptionEvent(
            System.Guid eventId,
            StyleId styleId,
            CheckId checkId,
            StyleOption option,
            System.DateTime timeStamp);

        public abstract StyleEvent UpdatedStyleOptionEvent(
            System.Guid eventId,
            StyleId styleId,
            CheckId checkId,
            StyleOption option,
            System.DateTime timeStamp);

        public abstract StyleEvent DeletedStyleOptionEvent(
            System.Guid eventId,
            StyleId styleId,
            CheckId checkId,
            StyleOption option,
            System.DateTime timeStamp);

        public abstract StyleEvent CreatedStyleCustomOptionEvent(
            System.Guid eventId,
            StyleId styleId,
            CheckId checkId,
            StyleCustomOption customOption,
            System.DateTime timeStamp);

        public abstract StyleEvent UpdatedStyleCustomOptionEvent(
            System.Guid eventId,
            StyleId styleId,
            CheckId checkId,
            StyleCustomOption customOption,
            System.DateTime timeStamp);

        public abstract StyleEvent DeletedStyleCustomOptionEvent(
            System.Guid eventId,
            StyleId styleId,
            CheckId checkId,
            StyleCustomOption customOption,
            System.DateTime timeStamp);

        public abstract StyleEvent CreatedStyleFineTuningEvent(
            System.Guid eventId,
            StyleId styleId,
            CheckId checkId,
            StyleFineTuning fineTuning,
            System.DateTime timeStamp);

        public abstract StyleEvent UpdatedStyleFineTuningEvent(
            System.Guid eventId,
            StyleId styleId,
            CheckId checkId,
            StyleFineTuning fineTuning,
            System.DateTime timeStamp);

        public abstract StyleEvent DeletedStyleFineTuningEvent(
            System.Guid eventId,
            StyleId styleId,
            CheckId checkId,
            StyleFineTuning fineTuning,
            System.DateTime timeStamp);

        /// <summary>
        /// Custom check and global setting events take the style id alone, with no check id.
        /// </summary>
        public abstract StyleEvent CreatedStyleCustomCheckEvent(
            System.Guid eventId,
            StyleId styleId,
            StyleCustomCheck customCheck,
            System.DateTime timeStamp);

        public abstract StyleEvent UpdatedStyleCustomCheckEvent(
            System.Guid eventId,
            StyleId styleId,
            StyleCustomCheck customCheck,
            System.DateTime timeStamp);

        public abstract StyleEvent DeletedStyleCustomCheckEvent(
            System.Guid eventId,
            StyleId styleId,
            StyleCustomCheck customCheck,
            System.DateTime timeStamp);

        public abstract StyleEvent CreatedStyleGlobalSettingEvent(
            System.Guid eventId,
            StyleId styleId,
            StyleGlobalSetting globalSetting,
            System.DateTime timeStamp);

        public abstract StyleEvent UpdatedStyleGlobalSettingEvent(
            System.Guid eventId,
            StyleId styleId,
            StyleGlobalSetting globalSetting,
            System.DateTime timeStamp);

        public abstract StyleEvent DeletedStyleGlobalSettingEvent(
            System.Guid eventId,
            StyleId styleId,
            StyleGlobalSetting globalSetting,
            System.DateTime timeStamp);

        /// <summary>
        /// Case number of each subclass. PublishedStyleEvent's CompareTo(StyleEvent) orders events
        /// of different cases by this value, so two cases sharing a value would compare as 0 there.
        /// </summary>
        public abstract int Tag { get; }

        /// <summary>
        /// PublishedStyleEvent implements this to return 1 for anything that is not its own case.
        /// </summary>
        public abstract int CompareTo(object obj);

        /// <summary>
        /// Abstract, so each case defines its own ordering; the comparison operators below rely on
        /// it.
        /// </summary>
        public abstract int CompareTo(StyleEvent other);

        /// <summary>
        /// Abstract case-specific equality; Equals(object) and == both route here.
        /// </summary>
        public abstract bool Equals(StyleEvent other);

        /// <summary>
        /// Takes one handler per case, in the same order as the factories. PublishedStyleEvent, for
        /// instance, calls only its own handler. Adding a case means adding a parameter here and
        /// updating every override and every call site.
        /// </summary>
        public abstract RETURN Match<RETURN>(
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
            Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent);

        /// <summary>
        /// Protected, so only subclasses can create instances.
        /// </summary>
        protected StyleEvent() { }

        /// <summary>
        /// Null and objects that are not StyleEvents are never equal; otherwise the subclass's
        /// Equals(StyleEvent) decides.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is StyleEvent x && Equals(x);

        /// <summary>
        /// Always throws, so each case must override GetHashCode before its instances can serve as
        /// dictionary keys or set members; PublishedStyleEvent does.
        /// </summary>
        public override int GetHashCode() =>
            throw new NotSupportedException();

        /// <summary>
        /// These operators bind by static type. With two StyleEvent-typed operands they dispatch
        /// through the virtual Equals, while two PublishedStyleEvent-typed operands use that
        /// class's own operators.
        /// </summary>
        public static bool operator ==(StyleEvent x, StyleEvent y) =>
            ReferenceEquals(x, y)
                ? true
                : x?.Equals(y) ?? false;

        public static bool operator !=(StyleEvent x, StyleEvent y) =>
            !(x == y);

        /// <summary>
        /// Null sorts before every instance, and two nulls are neither greater nor less than each
        /// other. For a non-null x, the result comes from the subclass's CompareTo.
        /// </summary>
        public static bool operator >(StyleEvent x, StyleEvent y) =>
            ReferenceEquals(x, y)
                ? false
                : !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        public static bool operator <(StyleEvent x, StyleEvent y) =>
            ReferenceEquals(x, y)
                ? false
                : (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0;

        /// <summary>
        /// These return true for the same reference or two nulls. Otherwise they negate the
        /// opposite strict comparison from CompareTo, keeping null below any instance.
        /// </summary>
        public static bool operator >=(StyleEvent x, StyleEvent y) =>
            ReferenceEquals(x, y)
                ? true
                : !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0);

        public static bool operator <=(StyleEvent x, StyleEvent y) =>
            ReferenceEquals(x, y)
                ? true
                : (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || !(x.CompareTo(y) > 0);
    }
}
#pragma warning restore 660, 661
