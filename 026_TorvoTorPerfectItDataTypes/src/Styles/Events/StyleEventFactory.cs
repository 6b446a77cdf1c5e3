/*
 * Holds a fixed table that maps style event names, given as strings, to their StyleEventType
 * values. A name that is not in the table has no entry, so a lookup on it finds nothing.
 */
namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    using LanguageExt;
    using static LanguageExt.Prelude;

    internal static class StyleEventFactory
    {
        /// <summary>
        /// Built once, on first use of the class, and never changed afterwards, since LanguageExt's
        /// Map is immutable. Names read Style, then entity, then verb, while the enum puts the verb
        /// first: StyleChoiceDeleted maps to DeletedStyleChoice. Only the style itself has a
        /// Published entry. Each of the six sub-entities has exactly Created, Updated and Deleted,
        /// so the table holds 22 pairs.
        /// </summary>
        private static readonly Map<string, StyleEventType> supportedStyleEventTypes = Map(
            ("StyleCreated", StyleEventType.CreatedStyle),
            ("StyleUpdated", StyleEventType.UpdatedStyle),
            ("StyleDeleted", StyleEventType.DeletedStyle),
            ("StylePublished", StyleEventType.PublishedStyle),
            ("StyleChoiceCreated", StyleEventType.CreatedStyleChoice),
            ("StyleChoiceUpdated", StyleEventType.UpdatedStyleChoice),
            ("StyleChoiceDeleted", StyleEventType.DeletedStyleChoice),
            ("StyleOptionCreated", StyleEventType.CreatedStyleOption),
            ("StyleOptionUpdated", StyleEventType.UpdatedStyleOption),
            ("StyleOptionDeleted", StyleEventType.DeletedStyleOption),
            ("StyleCustomOptionCreated", StyleEventType.CreatedStyleCustomOption),
            ("StyleCustomOptionUpdated", StyleEventType.UpdatedStyleCustomOption),
            ("StyleCustomOptionDeleted", StyleEventType.DeletedStyleCustomOption),
            ("StyleFineTuningCreated", StyleEventType.CreatedStyleFineTuning),
            ("StyleFineTuningUpdated", StyleEventType.UpdatedStyleFineTuning),
            ("StyleFineTuningDeleted", StyleEventType.DeletedStyleFineTuning),
            ("StyleCustomCheckCreated", StyleEventType.CreatedStyleCustomCheck),
            ("StyleCustomCheckUpdated", StyleEventType.UpdatedStyleCustomCheck),
            ("StyleCustomCheckDeleted", StyleEventType.DeletedStyleCustomCheck),
            ("StyleGlobalSettingCreated", StyleEventType.CreatedStyleGlobalSetting),
            ("StyleGlobalSettingUpdated", StyleEventType.UpdatedStyleGlobalSetting),
            ("StyleGlobalSettingDeleted", StyleEventType.DeletedStyleGlobalSetting));
    }
}
