/*
 * Turns an event's runtime type into a StyleEventType value by looking up the type's simple name
 * in a fixed table. It works the same way as the command lookup, but uses past-tense names such as
 * "CreatedStyleEvent". Only Type.Name is compared and the namespace is ignored. Any name missing
 * from the table gives StyleEventType.Unknown instead of throwing, and a null Type fails when its
 * Name is read.
 */
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// Methods for dealing with styles.
    /// </summary>
    internal static class StyleEventExtensions
    {
        #region Fields

        /// <summary>
        /// Holds 22 pairs that mirror the command table one for one. There are four for the style
        /// (created, updated, deleted, published) and created, updated and deleted for each of
        /// choices, options, custom options, fine tunings, custom checks and global settings. A key
        /// must equal the event class's Name exactly, or the event is reported as Unknown. For
        /// example, the name "DeletedStyleFineTuningEvent" gives DeletedStyleFineTuning.
        /// </summary>
        private static readonly Map<string, StyleEventType> StyleEventTypeMap =
            Map(
                ("CreatedStyleEvent", StyleEventType.CreatedStyle), 
                ("UpdatedStyleEvent", StyleEventType.UpdatedStyle),
                ("DeletedStyleEvent", StyleEventType.DeletedStyle),
                ("PublishedStyleEvent", StyleEventType.PublishedStyle),
                ("CreatedStyleChoiceEvent", StyleEventType.CreatedStyleChoice),
                ("UpdatedStyleChoiceEvent", StyleEventType.UpdatedStyleChoice),
                ("DeletedStyleChoiceEvent", StyleEventType.DeletedStyleChoice),
                ("CreatedStyleOptionEvent", StyleEventType.CreatedStyleOption),
                ("UpdatedStyleOptionEvent", StyleEventType.UpdatedStyleOption),
                ("DeletedStyleOptionEvent", StyleEventType.DeletedStyleOption),
                ("CreatedStyleCustomOptionEvent", StyleEventType.CreatedStyleCustomOption),
                ("UpdatedStyleCustomOptionEvent", StyleEventType.UpdatedStyleCustomOption),
                ("DeletedStyleCustomOptionEvent", StyleEventType.DeletedStyleCustomOption),
                ("CreatedStyleFineTuningEvent", StyleEventType.CreatedStyleFineTuning),
                ("UpdatedStyleFineTuningEvent", StyleEventType.UpdatedStyleFineTuning),
                ("DeletedStyleFineTuningEvent", StyleEventType.DeletedStyleFineTuning),
                ("CreatedStyleCustomCheckEvent", StyleEventType.CreatedStyleCustomCheck),
                ("UpdatedStyleCustomCheckEvent", StyleEventType.UpdatedStyleCustomCheck),
                ("DeletedStyleCustomCheckEvent", StyleEventType.DeletedStyleCustomCheck),
                ("CreatedStyleGlobalSettingEvent", StyleEventType.CreatedStyleGlobalSetting),
                ("UpdatedStyleGlobalSettingEvent", StyleEventType.UpdatedStyleGlobalSetting),
                ("DeletedStyleGlobalSettingEvent", StyleEventType.DeletedStyleGlobalSetting));

        #endregion

        #region Event Type

        /// <summary>
        /// Gets the style event type.
        /// </summary>
        /// <param name="styleEventType">Type of the style event.</param>
        internal static StyleEventType GetStyleEventType(System.Type styleEventType) =>
            StyleEventTypeMap.Find(styleEventType.Name).IfNone(StyleEventType.Unknown);

        #endregion
    }
}
