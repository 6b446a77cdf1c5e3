/*
 * Lists the kinds of change event a style can raise: create, update and publish for the style
 * itself, and create, update and delete for its choices, options, custom options, fine tuning,
 * global settings and custom checks.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Checks;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Events
{
    public enum StyleEventType
    {
        /// <summary>
        /// Unknown comes first, so it has the value 0 and is what an unset StyleEventType holds.
        /// </summary>
        Unknown,
        CreatedStyle,
        UpdatedStyle,
        PublishedStyle,
        CreatedStyleChoice,
        UpdatedStyleChoice,
        DeletedStyleChoice,
        CreatedStyleOption,
        UpdatedStyleOption,
        DeletedStyleOption,
        CreatedStyleCustomOption,
        UpdatedStyleCustomOption,
        DeletedStyleCustomOption,
        CreatedStyleFineTuning,
        UpdatedStyleFineTuning,
        DeletedStyleFineTuning,
        CreatedStyleGlobalSetting,
        UpdatedStyleGlobalSetting,
        DeletedStyleGlobalSetting,
        CreatedStyleCustomCheck,
        UpdatedStyleCustomCheck,
        DeletedStyleCustomCheck
    }
}
