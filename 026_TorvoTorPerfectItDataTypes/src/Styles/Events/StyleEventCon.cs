/*
 * Builds style events and returns each one as the common StyleEvent type, with one factory method
 * per concrete event class, named exactly like that class. Each kind of event has two overloads.
 * The first gives the event a new Guid and the current UTC time. The second takes the event id and
 * time stamp from the caller and forwards them unchanged. StyleEventJsonConverter depends on these
 * names: CanConvert looks for a method here named like the event type, and ReadJson passes this
 * class and a name such as CreatedStyleEvent to JsonConverterHelpers.InvokeUnionConstructor. None
 * of these methods keeps state or checks its arguments itself.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Json;
using LanguageExt;
using System;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// Renaming a method here, or adding an event class without a method of the same name, changes
    /// what StyleEventJsonConverter.CanConvert accepts, because it compares the event type's name
    /// with the names of this class's public methods.
    /// </summary>
    public static class StyleEventCon
    {
        /// <summary>
        /// Takes the style id from style.Id, so the event's style id always matches the definition.
        /// The explicit overload further down takes styleId as a separate argument and does not
        /// enforce this match.
        /// </summary>
        public static StyleEvent CreatedStyleEvent(StyleDefinition style) =>
            new CreatedStyleEvent(Guid.NewGuid(), style.Id, style, DateTime.UtcNow);

        /// <summary>
        /// Passes every option through unchanged, in this exact positional order. newId and
        /// parentStyleId are both Option&lt;StyleId&gt;, and isBuiltInStyle and
        /// isProprietaryBranding are both Option&lt;bool&gt;, so swapping either pair still
        /// compiles. Keep the order matched with the constructor and with the explicit overload
        /// below. The event keeps styleId alongside the optional newId.
        /// </summary>
        public static StyleEvent UpdatedStyleEvent(StyleId styleId,
                                                   Option<StyleId> newId,
                                                   Option<StyleDescription> description,
                                                   Option<StyleChecksum> parentStyle,
                                                   Option<StyleId> parentStyleId,
                                                   Option<bool> isBuiltInStyle,
                                                   Option<BrandingImage> brandingImage,
                                                   Option<PoweredByImage> poweredByImage,
                                                   Option<bool> isProprietaryBranding) =>
            new UpdatedStyleEvent(Guid.NewGuid(),
                                  styleId,
                                  newId,
                                  description,
                                  parentStyle,
                                  parentStyleId,
                                  isBuiltInStyle,
                                  brandingImage,
                                  poweredByImage,
                                  isProprietaryBranding,
                                  DateTime.UtcNow);

        /// <summary>
        /// Carries only the style id, unlike the deleted events for parts of a style, which carry
        /// the whole removed item.
        /// </summary>
        public static StyleEvent DeletedStyleEvent(StyleId styleId) => new DeletedStyleEvent(Guid.NewGuid(), styleId, DateTime.UtcNow);

        /// <summary>
        /// edition is a decimal. StyleEventJsonConverter.ReadJson switches the reader to decimal
        /// float parsing, so a value such as 2.10 is read back without passing through double.
        /// </summary>
        public static StyleEvent PublishedStyleEvent(StyleId styleId, decimal edition) => new PublishedStyleEvent(Guid.NewGuid(), styleId, edition, DateTime.UtcNow);

        /// <summary>
        /// Choice events are keyed by style and check. group is optional and is passed through as
        /// given, while the signature requires choice as a plain value.
        /// </summary>
        public static StyleEvent CreatedStyleChoiceEvent(StyleId styleId,
                                                         CheckId checkId,
                                                         Option<StyleChoiceGroup> group,
                                                         StyleChoice choice) =>
            new CreatedStyleChoiceEvent(Guid.NewGuid(),
                                        styleId,
                                        checkId,
                                        group,
                                        choice,
                                        DateTime.UtcNow);

        /// <summary>
        /// Same parameters as CreatedStyleChoiceEvent. Only the concrete class differs, and that
        /// class alone tells a created, updated or deleted choice apart.
        /// </summary>
        public static StyleEvent UpdatedStyleChoiceEvent(StyleId styleId,
                                                         CheckId checkId,
                                                         Option<StyleChoiceGroup> group,
                                                         StyleChoice choice) =>
            new UpdatedStyleChoiceEvent(Guid.NewGuid(),
                                        styleId,
                                        checkId,
                                        group,
                                        choice,
                                        DateTime.UtcNow);

        /// <summary>
        /// Carries the whole deleted choice and its optional group, not just an identifier.
        /// </summary>
        public static StyleEvent DeletedStyleChoiceEvent(StyleId styleId,
                                                         CheckId checkId,
                                                         Option<StyleChoiceGroup> group,
                                                         StyleChoice choice) =>
            new DeletedStyleChoiceEvent(Guid.NewGuid(),
                                        styleId,
                                        checkId,
                                        group,
                                        choice,
                                        DateTime.UtcNow);

        /// <summary>
        /// Option events are keyed by style and check and, unlike choice events, carry no group.
        /// </summary>
        public static StyleEvent CreatedStyleOptionEvent(StyleId styleId,
                                                         CheckId checkId,
                                                         StyleOption option) =>
            new CreatedStyleOptionEvent(Guid.NewGuid(),
                                        styleId,
                                        checkId,
                                        option,
                                        DateTime.UtcNow);

        /// <summary>
        /// Each call draws a new Guid, so two updates built from identical arguments are still
        /// distinct events with different ids.
        /// </summary>
        public static StyleEvent UpdatedStyleOptionEvent(StyleId styleId,
                                                         CheckId checkId,
                                                         StyleOption option) =>
            new UpdatedStyleOptionEvent(Guid.NewGuid(),
                                        styleId,
                                        checkId,
                                        option,
                                        DateTime.UtcNow);

        /// <summary>
        /// Holds the full StyleOption being deleted. The time stamp is read from DateTime.UtcNow at
        /// the moment this method runs.
        /// </summary>
        public static StyleEvent DeletedStyleOptionEvent(StyleId styleId,
                                                         CheckId checkId,
                                                         StyleOption option) =>
            new DeletedStyleOptionEvent(Guid.NewGuid(),
                                        styleId,
                                        checkId,
                                        option,
                                        DateTime.UtcNow);

        /// <summary>
        /// Custom options use the same style-and-check key as StyleOption events but carry a
        /// StyleCustomOption value.
        /// </summary>
        public static StyleEvent CreatedStyleCustomOptionEvent(StyleId styleId,
                                                               CheckId checkId,
                                                               StyleCustomOption customOption) =>
            new CreatedStyleCustomOptionEvent(Guid.NewGuid(),
                                              styleId,
                                              checkId,
                                              customOption,
                                              DateTime.UtcNow);

        /// <summary>
        /// Only the event class differs from the created and deleted custom option factories; their
        /// parameter lists are identical.
        /// </summary>
        public static StyleEvent UpdatedStyleCustomOptionEvent(StyleId styleId,
                                                               CheckId checkId,
                                                               StyleCustomOption customOption) =>
            new UpdatedStyleCustomOptionEvent(Guid.NewGuid(),
                                              styleId,
                                              checkId,
                                              customOption,
                                              DateTime.UtcNow);

        /// <summary>
        /// As with the other deleted events for parts of a style, the whole StyleCustomOption is
        /// carried.
        /// </summary>
        public static StyleEvent DeletedStyleCustomOptionEvent(StyleId styleId,
                                                               CheckId checkId,
                                                               StyleCustomOption customOption) =>
            new DeletedStyleCustomOptionEvent(Guid.NewGuid(),
                                              styleId,
                                              checkId,
                                              customOption,
                                              DateTime.UtcNow);

        /// <summary>
        /// Fine tuning events are keyed by style and check and carry a StyleFineTuning value.
        /// </summary>
        public static StyleEvent CreatedStyleFineTuningEvent(StyleId styleId,
                                                             CheckId checkId,
                                                             StyleFineTuning fineTuning) =>
            new CreatedStyleFineTuningEvent(Guid.NewGuid(),
                                            styleId,
                                            checkId,
                                            fineTuning,
                                            DateTime.UtcNow);

        /// <summary>
        /// The time stamp comes from the system clock at call time, so two events made in quick
        /// succession can share a time stamp while each still gets its own new Guid.
        /// </summary>
        public static StyleEvent UpdatedStyleFineTuningEvent(StyleId styleId,
                                                             CheckId checkId,
                                                             StyleFineTuning fineTuning) =>
            new UpdatedStyleFineTuningEvent(Guid.NewGuid(),
                                            styleId,
                                            checkId,
                                            fineTuning,
                                            DateTime.UtcNow);

        /// <summary>
        /// Carries the whole fine tuning value being deleted.
        /// </summary>
        public static StyleEvent DeletedStyleFineTuningEvent(StyleId styleId,
                                                             CheckId checkId,
                                                             StyleFineTuning fineTuning) =>
            new DeletedStyleFineTuningEvent(Guid.NewGuid(),
                                            styleId,
                                            checkId,
                                            fineTuning,
                                            DateTime.UtcNow);

        /// <summary>
        /// Custom check events take no CheckId, only the style id and the StyleCustomCheck itself.
        /// </summary>
        public static StyleEvent CreatedStyleCustomCheckEvent(StyleId styleId,
                                                              StyleCustomCheck customCheck) =>
            new CreatedStyleCustomCheckEvent(Guid.NewGuid(),
                                             styleId,
                                             customCheck,
                                             DateTime.UtcNow);

        /// <summary>
        /// Same parameter list as the created and deleted custom check factories. Which method is
        /// called is the only thing that fixes the event class.
        /// </summary>
        public static StyleEvent UpdatedStyleCustomCheckEvent(StyleId styleId,
                                                              StyleCustomCheck customCheck) =>
            new UpdatedStyleCustomCheckEvent(Guid.NewGuid(),
                                             styleId,
                                             customCheck,
                                             DateTime.UtcNow);

        /// <summary>
        /// The deletion carries the full StyleCustomCheck, not just an id.
        /// </summary>
        public static StyleEvent DeletedStyleCustomCheckEvent(StyleId styleId,
                                                              StyleCustomCheck customCheck) =>
            new DeletedStyleCustomCheckEvent(Guid.NewGuid(),
                                             styleId,
                                             customCheck,
                                             DateTime.UtcNow);

        /// <summary>
        /// Global setting events are keyed only by style id and carry no check id.
        /// </summary>
        public static StyleEvent CreatedStyleGlobalSettingEvent(StyleId styleId, 
                                                                StyleGlobalSetting globalSetting) =>
            new CreatedStyleGlobalSettingEvent(Guid.NewGuid(),
                                               styleId,
                                               globalSetting,
                                               DateTime.UtcNow);

        /// <summary>
        /// Updates to a global setting carry the whole StyleGlobalSetting value.
        /// </summary>
        public static StyleEvent UpdatedStyleGlobalSettingEvent(StyleId styleId,
                                                                StyleGlobalSetting globalSetting) =>
            new UpdatedStyleGlobalSettingEvent(Guid.NewGuid(),
                                               styleId,
                                               globalSetting,
                                               DateTime.UtcNow);

        /// <summary>
        /// The deletion carries the removed StyleGlobalSetting in full.
        /// </summary>
        public static StyleEvent DeletedStyleGlobalSettingEvent(StyleId styleId,
                                                                StyleGlobalSetting globalSetting) =>
            new DeletedStyleGlobalSettingEvent(Guid.NewGuid(),
                                               styleId,
                                               globalSetting,
                                               DateTime.UtcNow);

        /// <summary>
        /// From here on, each overload takes the event id and time stamp from the caller and
        /// forwards them as given, with no new Guid and no clock read, so a previously recorded
        /// event can be rebuilt with its original identity. Here styleId is a separate argument and
        /// is not compared with style.Id, and timeStamp is not converted to UTC.
        /// </summary>
        public static StyleEvent CreatedStyleEvent(Guid eventId, 
                                                   StyleId styleId, 
                                                   StyleDefinition style, 
                                                   DateTime timeStamp) =>
            new CreatedStyleEvent(eventId, styleId, style, timeStamp);

        /// <summary>
        /// Mirrors the generated-id overload, with eventId first and timeStamp last. The nine
        /// middle arguments must stay in the same order, because a swap between the two
        /// Option&lt;StyleId&gt; or the two Option&lt;bool&gt; parameters would compile silently.
        /// </summary>
        public static StyleEvent UpdatedStyleEvent(Guid eventId,
                                                   StyleId styleId,
                                                   Option<StyleId> newId,
                                                   Option<StyleDescription> description,
                                                   Option<StyleChecksum> parentStyle,
                                                   Option<StyleId> parentStyleId,
                                                   Option<bool> isBuiltInStyle,
                                                   Option<BrandingImage> brandingImage,
                                                   Option<PoweredByImage> poweredByImage,
                                                   Option<bool> isProprietaryBranding,
                                                   DateTime timeStamp) =>
            new UpdatedStyleEvent(eventId, 
                                  styleId, 
                                  newId, 
                                  description, 
                                  parentStyle, 
                                  parentStyleId, 
                                  isBuiltInStyle,
                                  brandingImage,
                                  poweredByImage,
                                  isProprietaryBranding,
                                  timeStamp);

        /// <summary>
        /// Rebuilds the deletion of a whole style from its stored id and time; like its
        /// generated-id counterpart, it carries nothing but the style id.
        /// </summary>
        public static StyleEvent DeletedStyleEvent(Guid eventId, StyleId styleId, DateTime timeStamp) =>
            new DeletedStyleEvent(eventId, styleId, timeStamp);

        /// <summary>
        /// edition is forwarded unchanged, with no rounding or range check applied here.
        /// </summary>
        public static StyleEvent PublishedStyleEvent(Guid eventId, StyleId styleId, decimal edition, DateTime timeStamp) =>
            new PublishedStyleEvent(eventId, styleId, edition, timeStamp);

        /// <summary>
        /// Takes the six values in the order the constructor expects: event id, style, check,
        /// optional group, choice and time stamp.
        /// </summary>
        public static StyleEvent CreatedStyleChoiceEvent(Guid eventId, 
                                                         StyleId styleId, 
                                                         CheckId checkId, 
                                                         Option<StyleChoiceGroup> group, 
                                                         StyleChoice choice, 
                                                         DateTime timeStamp) =>
            new CreatedStyleChoiceEvent(eventId, 
                                        styleId, 
                                        checkId, 
                                        group, 
                                        choice, 
                                        timeStamp);

        /// <summary>
        /// Differs from the created and deleted choice overloads only in the class it builds.
        /// </summary>
        public static StyleEvent UpdatedStyleChoiceEvent(Guid eventId, 
                                                         StyleId styleId, 
                                                         CheckId checkId, 
                                                         Option<StyleChoiceGroup> group, 
                                                         StyleChoice choice, 
                                                         DateTime timeStamp) =>
            new UpdatedStyleChoiceEvent(eventId, 
                                        styleId, 
                                        checkId, 
                                        group, 
                                        choice, 
                                        timeStamp);

        /// <summary>
        /// Rebuilds a deleted choice, including its optional group, with the caller's id and time.
        /// </summary>
        public static StyleEvent DeletedStyleChoiceEvent(Guid eventId, 
                                                         StyleId styleId, 
                                                         CheckId checkId, 
                                                         Option<StyleChoiceGroup> group, 
                                                         StyleChoice choice, 
                                                         DateTime timeStamp) =>
            new DeletedStyleChoiceEvent(eventId, 
                                        styleId, 
                                        checkId, 
                                        group, 
                                        choice, 
                                        timeStamp);

        /// <summary>
        /// eventId is written as System.Guid, which is the same type as Guid in the other
        /// overloads.
        /// </summary>
        public static StyleEvent CreatedStyleOptionEvent(System.Guid eventId, 
                                                         StyleId styleId, 
                                                         CheckId checkId, 
                                                         StyleOption option, 
                                                         DateTime timeStamp) =>
            new CreatedStyleOptionEvent(eventId, 
                                        styleId, 
                                        checkId, 
                                        option, 
                                        timeStamp);

        /// <summary>
        /// Rebuilds an option update with the caller's id and time; the StyleOption is forwarded as
        /// given.
        /// </summary>
        public static StyleEvent UpdatedStyleOptionEvent(Guid eventId, 
                                                         StyleId styleId, 
                                                         CheckId checkId, 
                                                         StyleOption option, 
                                                         DateTime timeStamp) =>
            new UpdatedStyleOptionEvent(eventId, 
                                        styleId, 
                                        checkId, 
                                        option, 
                                        timeStamp);

        /// <summary>
        /// Rebuilds an option deletion and carries the full StyleOption, like the generated-id
        /// version.
        /// </summary>
        public static StyleEvent DeletedStyleOptionEvent(System.Guid eventId, 
                                                         StyleId styleId, 
                                                         CheckId checkId, 
                                                         StyleOption option, 
                                                         DateTime timeStamp) =>
            new DeletedStyleOptionEvent(eventId, 
                                        styleId, 
                                        checkId, 
                                        option, 
                                        timeStamp);

        /// <summary>
        /// Rebuilds a created custom option. The parameters match the generated-id overload, with
        /// eventId added first and timeStamp last.
        /// </summary>
        public static StyleEvent CreatedStyleCustomOptionEvent(Guid eventId, 
                                                               StyleId styleId, 
                                                               CheckId checkId, 
                                                               StyleCustomOption customOption, 
                                                               DateTime timeStamp) =>
            new CreatedStyleCustomOptionEvent(eventId, 
                                              styleId, 
                                              checkId, 
                                              customOption, 
                                              timeStamp);

        /// <summary>
        /// Same inputs as the created and deleted custom option overloads; only the resulting class
        /// differs.
        /// </summary>
        public static StyleEvent UpdatedStyleCustomOptionEvent(Guid eventId, 
                                                               StyleId styleId, 
                                                               CheckId checkId, 
                                                               StyleCustomOption customOption, 
                                                               DateTime timeStamp) =>
            new UpdatedStyleCustomOptionEvent(eventId, 
                                              styleId, 
                                              checkId, 
                                              customOption, 
                                              timeStamp);

        /// <summary>
        /// Rebuilds a custom option deletion with the whole StyleCustomOption and the recorded
        /// time.
        /// </summary>
        public static StyleEvent DeletedStyleCustomOptionEvent(Guid eventId, 
                                                               StyleId styleId, 
                                                               CheckId checkId, 
                                                               StyleCustomOption customOption, 
                                                               DateTime timeStamp) =>
            new DeletedStyleCustomOptionEvent(eventId, 
                                              styleId, 
                                              checkId, 
                                              customOption, 
                                              timeStamp);

        /// <summary>
        /// Rebuilds a created fine tuning event keyed by style and check, using the given id and
        /// time.
        /// </summary>
        public static StyleEvent CreatedStyleFineTuningEvent(Guid eventId, 
                                                             StyleId styleId, 
                                                             CheckId checkId, 
                                                             StyleFineTuning fineTuning, 
                                                             DateTime timeStamp) =>
            new CreatedStyleFineTuningEvent(eventId, 
                                            styleId, 
                                            checkId, 
                                            fineTuning, 
                                            timeStamp);

        /// <summary>
        /// Rebuilds a fine tuning update. The time stamp is whatever the caller supplies, so events
        /// rebuilt this way need not be in clock order.
        /// </summary>
        public static StyleEvent UpdatedStyleFineTuningEvent(Guid eventId, 
                                                             StyleId styleId, 
                                                             CheckId checkId, 
                                                             StyleFineTuning fineTuning, 
                                                             DateTime timeStamp) =>
            new UpdatedStyleFineTuningEvent(eventId, 
                                            styleId, 
                                            checkId, 
                                            fineTuning, 
                                            timeStamp);

        /// <summary>
        /// Rebuilds a fine tuning deletion carrying the full StyleFineTuning value.
        /// </summary>
        public static StyleEvent DeletedStyleFineTuningEvent(Guid eventId, 
                                                             StyleId styleId, 
                                                             CheckId checkId, 
                                                             StyleFineTuning fineTuning, 
                                                             DateTime timeStamp) =>
            new DeletedStyleFineTuningEvent(eventId, 
                                            styleId, 
                                            checkId, 
                                            fineTuning, 
                                            timeStamp);

        /// <summary>
        /// Rebuilds a created custom check. As in the generated-id form, there is no CheckId
        /// parameter.
        /// </summary>
        public static StyleEvent CreatedStyleCustomCheckEvent(Guid eventId, 
                                                              StyleId styleId, 
                                                              StyleCustomCheck customCheck, 
                                                              DateTime timeStamp) =>
            new CreatedStyleCustomCheckEvent(eventId, 
                                             styleId, 
                                             customCheck, 
                                             timeStamp);

        /// <summary>
        /// Rebuilds a custom check update from its recorded id, style, check value and time.
        /// </summary>
        public static StyleEvent UpdatedStyleCustomCheckEvent(Guid eventId, 
                                                              StyleId styleId, 
                                                              StyleCustomCheck customCheck, 
                                                              DateTime timeStamp) =>
            new UpdatedStyleCustomCheckEvent(eventId, 
                                             styleId, 
                                             customCheck, 
                                             timeStamp);

        /// <summary>
        /// Rebuilds a custom check deletion that carries the whole StyleCustomCheck.
        /// </summary>
        public static StyleEvent DeletedStyleCustomCheckEvent(Guid eventId, 
                                                              StyleId styleId, 
                                                              StyleCustomCheck customCheck, 
                                                              DateTime timeStamp) =>
            new DeletedStyleCustomCheckEvent(eventId, 
                                             styleId, 
                                             customCheck, 
                                             timeStamp);

        /// <summary>
        /// Rebuilds a created global setting event keyed only by style id.
        /// </summary>
        public static StyleEvent CreatedStyleGlobalSettingEvent(Guid eventId, 
                                                                StyleId styleId, 
                                                                StyleGlobalSetting globalSetting, 
                                                                DateTime timeStamp) =>
            new CreatedStyleGlobalSettingEvent(eventId, 
                                               styleId, 
                                               globalSetting, 
                                               timeStamp);

        /// <summary>
        /// Rebuilds a global setting update with the caller's id and time.
        /// </summary>
        public static StyleEvent UpdatedStyleGlobalSettingEvent(Guid eventId, 
                                                                StyleId styleId, 
                                                                StyleGlobalSetting globalSetting, 
                                                                DateTime timeStamp) =>
            new UpdatedStyleGlobalSettingEvent(eventId, 
                                               styleId, 
                                               globalSetting, 
                                               timeStamp);

        /// <summary>
        /// Rebuilds a global setting deletion carrying the full StyleGlobalSetting value.
        /// </summary>
        public static StyleEvent DeletedStyleGlobalSettingEvent(Guid eventId, 
                                                                StyleId styleId, 
                                                                StyleGlobalSetting globalSetting, 
                                                                DateTime timeStamp) =>
            new DeletedStyleGlobalSettingEvent(eventId, 
                                               styleId, 
                                               globalSetting, 
                                               timeStamp);
    }
}
