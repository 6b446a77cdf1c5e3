/*
 * Classifies a legacy style item into a StyleRuleType and maps each rule type to the heading of
 * the section where the item is shown. GetStyleRuleType tests the item with the type predicates in
 * a fixed order and takes the first that matches. GetSectionToDisplay then turns that type into a
 * heading string, using a CheckType only for options. Both methods trace entry and exit with
 * elapsed time and rethrow any exception after logging it.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Styles
{
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions;
    using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
    using System;

    public static class StyleRuleTypeExtensions
    {
        /// <summary>
        /// Shared tracer: each method logs its arguments on entry and its result or exception on
        /// leave.
        /// </summary>
        private static readonly LoggerAdapter LOGGER = LogManagerAdapter.GetLogger(typeof(StyleRuleTypeExtensions));

        /// <summary>
        /// Determines which <see cref="StyleRuleType"/> a Style item is
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static StyleRuleType GetStyleRuleType(this StyleItem item)
        {
            LOGGER.TraceEnter(nameof(GetStyleRuleType), null, new string[] { nameof(item) }, new object[] { item });
            long loggingStartTime = System.Diagnostics.Stopwatch.GetTimestamp();

            StyleRuleType result;
            try
            {
                // Predicates are tried top to bottom and the first true one decides, so an item
                // matching several is classed by the earliest; reordering these branches can
                // change results.
                if (item.IsStyleChoice())
                {
                    result = StyleRuleType.StyleChoice;
                }
                else if (item.IsStyleOption())
                {
                    result = StyleRuleType.StyleOption;
                }
                else if (item.IsStyleCustomOption())
                {
                    result = StyleRuleType.StyleCustomOption;
                }
                else if (item.IsStyleFineTuning())
                {
                    result = StyleRuleType.StyleFineTuning;
                }
                else if (item.IsStyleGlobalSetting())
                {
                    result = StyleRuleType.StyleGlobalSetting;
                }
                else if (item.IsStyleCustomCheck())
                {
                    result = StyleRuleType.StyleCustomCheck;
                }
                else
                {
                    // Items that no predicate accepts become Unknown rather than raising an
                    // exception; GetSectionToDisplay turns Unknown into an empty string.
                    result = StyleRuleType.Unknown;
                }
            }
            catch (Exception ex)
            {
                LOGGER.TraceLeave(nameof(GetStyleRuleType), null, loggingStartTime, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { "{exception}" }, new object[] { ex });
                throw;
            }

            LOGGER.TraceLeave(nameof(GetStyleRuleType), null, loggingStartTime, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Determines what section to display an item
        /// </summary>
        /// <param name="checkType"></param>
        /// <returns></returns>
        public static String GetSectionToDisplay(this StyleRuleType value, CheckType checkType)
        {
            // value is the rule type, usually from GetStyleRuleType; checkType is used only for
            // option and custom option items.
            LOGGER.TraceEnter(nameof(GetSectionToDisplay), null, new string[] { nameof(value), nameof(checkType) }, new object[] { value, checkType });

            long loggingStartTime = System.Diagnostics.Stopwatch.GetTimestamp();

            String result;
            try
            {
                switch (value)
                {
                    case StyleRuleType.StyleChoice:
                        {
                            // Do not display StyleChoices on Edit Global section
                            result = null;
                            break;
                        }
                    case StyleRuleType.StyleOption:
                        {
                            // Option headings depend on the check type, so the converter chooses
                            // the section rather than it being fixed here.
                            result = StyleOptionConverter.GetSectionToDisplay(checkType); 
                            break;
                        }
                    case StyleRuleType.StyleCustomOption:
                        {
                            result = StyleCustomOptionConverter.GetSectionToDisplay(checkType);
                            break;
                        }
                    case StyleRuleType.StyleFineTuning:
                        {
                            // The fixed headings share one form: a plural label followed by the
                            // lowercase name in parentheses.
                            result = $"{Constants.FINE_TUNING_PLURAL} ({Constants.NAME_LOWERCASE})";
                            break;
                        }
                    case StyleRuleType.StyleGlobalSetting:
                        {
                            result = $"{Constants.GLOBAL_SETTINGS} ({Constants.NAME_LOWERCASE})";
                            break;
                        }
                    case StyleRuleType.StyleCustomCheck:
                        {
                            result = $"{Constants.CHECK_TYPE_CUSTOM_LOCATION_PLURAL} ({Constants.NAME_LOWERCASE})";
                            break;
                        }
                    default:
                        {
                            // If not found, return empty as we don't expect to be here and the 'Getter' should handle this.
                            result = string.Empty;
                            // An empty string differs from the null used for StyleChoice: null
                            // means never shown, while empty means the type was not recognised.
                            break;
                        }
                }   
            }
            catch (Exception ex)
            {
                LOGGER.TraceLeave(nameof(GetSectionToDisplay), null, loggingStartTime, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { "{exception}" }, new object[] { ex });
                // Rethrown after logging, so a converter exception reaches the caller unchanged.
                throw;
            }

            LOGGER.TraceLeave(nameof(GetSectionToDisplay), null, loggingStartTime, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

    }
}
