/*
 * Supplies fixed per-style tables for the style checks: a tab name and an ignore-case flag for
 * each StyleTypes value, and the options each style offers. StyleNames and StyleIgnoreCase build
 * parallel arrays indexed by the numeric StyleTypes value, both sized so that StyleTypes.Xfold is
 * the last slot. StyleArrayOptions splits the pipe-separated string from StyleTypePreferences into
 * an array of options. No instance state is held, so each call builds its result anew. Every
 * method traces entry and exit through a static logger, and on an exception it logs the error
 * before rethrowing.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using System;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks
{
    public class StyleObject
    {
        public StyleObject()
        {
            // The constructor does no setup beyond tracing its own entry and exit.
            logger.TraceEnter(nameof(StyleObject), null, null, null); var startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            try {}

            catch (Exception err) { logger.TraceLeave(nameof(StyleObject), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(err) }, new object[] { err }); throw; }

            logger.TraceLeave(nameof(StyleObject), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// A static field initializer runs before any instance constructor, so the logger is ready
        /// when the constructor above uses it, even though the field is declared later.
        /// </summary>
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StyleObject));

        public string[] StyleNames()
        {
            logger.TraceEnter(nameof(StyleNames), null, null, null); var startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // The length Xfold + 1 relies on every StyleTypes value assigned below being no
                // greater than Xfold; a larger value would throw IndexOutOfRangeException. An
                // in-range slot that is not assigned stays null.
                var Names = new string[(int)StyleTypes.Xfold + 1];
                Names[(int)StyleTypes.Decades] = "DecadesTab";
                Names[(int)StyleTypes.Xfold] = "xfoldTab";
                Names[(int)StyleTypes.ThousandSeparator] = "ThousandSeparatorTab";
                Names[(int)StyleTypes.QuotesWithPunctuation] = "QuotesWithPunctuation";
                Names[(int)StyleTypes.Decimals] = "DecimalsTab";
                Names[(int)StyleTypes.Currency] = "CurrencyTab";
                Names[(int)StyleTypes.Ordinals] = "OrdinalsTab";
                Names[(int)StyleTypes.Percentages] = "PercentageTab";
                Names[(int)StyleTypes.AbbreviationFormat] = "AbbreviationFormatting";
                Names[(int)StyleTypes.SpacingAroundDashes] = "SpacingAroundDashes";
                Names[(int)StyleTypes.DatesNonBreakingSpaces] = "DatesNonBreakingSpaces";
                Names[(int)StyleTypes.MeasurementNonBreakingSpaces] = "MeasurementNonBreakingSpaces";
                Names[(int)StyleTypes.ConvertHyphenToEnDash] = "ConvertHyphenToEnDashTab";

                // A fresh array is built on each call, so a caller that changes the returned array
                // does not affect later calls.
                logger.TraceLeave(nameof(StyleNames), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { Names }); return Names; }
            catch (Exception err) { logger.TraceLeave(nameof(StyleNames), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(err) }, new object[] { err }); throw; }
        }

        /// <summary>
        /// Create the style's Ignore Case Boolean list
        /// </summary>
        public bool[] StyleIgnoreCase()
        {
            logger.TraceEnter(nameof(StyleIgnoreCase), null, null, null); var startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Sized the same as StyleNames so that the two arrays line up by index; any slot
                // not assigned defaults to false.
                var IgnoreCase = new bool[(int)StyleTypes.Xfold + 1];
                IgnoreCase[(int)StyleTypes.Decades] = true;
                IgnoreCase[(int)StyleTypes.Xfold] = true;
                IgnoreCase[(int)StyleTypes.ThousandSeparator] = true;
                IgnoreCase[(int)StyleTypes.QuotesWithPunctuation] = true;
                IgnoreCase[(int)StyleTypes.Decimals] = true;
                IgnoreCase[(int)StyleTypes.Currency] = true;
                IgnoreCase[(int)StyleTypes.Ordinals] = true;
                IgnoreCase[(int)StyleTypes.Percentages] = true;
                IgnoreCase[(int)StyleTypes.SpacingAroundDashes] = true;
                IgnoreCase[(int)StyleTypes.ConvertHyphenToEnDash] = true;
                IgnoreCase[(int)StyleTypes.MeasurementNonBreakingSpaces] = true;
                IgnoreCase[(int)StyleTypes.DatesNonBreakingSpaces] = true;
                // This false matches the array default. Among the assigned styles,
                // AbbreviationFormat is the only one not flagged to ignore case.
                IgnoreCase[(int)StyleTypes.AbbreviationFormat] = false;

                logger.TraceLeave(nameof(StyleIgnoreCase), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { IgnoreCase }); return IgnoreCase; }
            catch (Exception err) { logger.TraceLeave(nameof(StyleIgnoreCase), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(err) }, new object[] { err }); throw; }
        }

        public string StyleTypePreferences(StyleTypes currentStyle)
        {
            logger.TraceEnter(nameof(StyleTypePreferences), null, new[] { nameof(currentStyle) }, new object[] { currentStyle }); var startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // A style that matches none of the branches below returns the empty string, which
                // StyleArrayOptions turns into a single empty option.
                var Preferences = string.Empty;
                if (currentStyle == StyleTypes.Decades)
                {
                    // Options are separated by '|', and their order here becomes their order in
                    // the array from StyleArrayOptions.
                    Preferences = "SS|S";
                }

                else if (currentStyle == StyleTypes.Xfold)
                {
                    Preferences = "3x|3×|3 ×";
                }

                else if (currentStyle == StyleTypes.ThousandSeparator)
                {
                    // Splitting gives four options: "1,000", "1 000", "1'000" and "1.000".
                    Preferences = "1,000|1 000|1'000|1.000";
                }
                else if (currentStyle == StyleTypes.QuotesWithPunctuation)
                {
                    // The commas are part of the options themselves; only '|' separates one option
                    // from the next.
                    Preferences = "“quoted text”,|“quoted text,”";
                }

                else if (currentStyle == StyleTypes.Decimals)
                {
                    Preferences = "0.0|0.00";
                }

                else if (currentStyle == StyleTypes.Currency)
                {
                    Preferences = "$|US$|USD|£ sterling|GBP|sterling|euro|EUR|€ euro|€|£";
                }
                else if (currentStyle == StyleTypes.Ordinals)
                {
                    Preferences = "1st|1ˢᵗ|1ˢᵗ";
                }

                else if (currentStyle == StyleTypes.Percentages)
                {
                    // Convert.ToChar(160) is U+00A0, the no-break space. The first option is "0%"
                    // followed by that space and the second is a bare "0%", so the two look alike
                    // when printed.
                    Preferences = "0%" + Convert.ToString(Convert.ToChar(160)) + "|0%";
                }
                else if (currentStyle == StyleTypes.AbbreviationFormat)
                {
                    Preferences = "IBM|I.B.M.";
                }

                else if (currentStyle == StyleTypes.SpacingAroundDashes)
                {
                    Preferences = "ˆwordˆ–ˆword|ˆwordˆ – ˆword";
                }

                else if (currentStyle == StyleTypes.MeasurementNonBreakingSpaces)
                {
                    Preferences = "0°C|0 °C";
                }
                else if (currentStyle == StyleTypes.DatesNonBreakingSpaces)
                {
                    Preferences = "0°C|0 °C";
                }

                else if (currentStyle == StyleTypes.ConvertHyphenToEnDash)
                {
                    Preferences = "ˆwordˆ–ˆword|ˆj";
                }

                logger.TraceLeave(nameof(StyleTypePreferences), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { Preferences }); return Preferences; }
            catch (Exception err) { logger.TraceLeave(nameof(StyleTypePreferences), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(err) }, new object[] { err }); throw; }
        }

        public string[] StyleArrayOptions(StyleTypes currentStyle)
        {
            logger.TraceEnter(nameof(StyleArrayOptions), null, new[] { nameof(currentStyle) }, new object[] { currentStyle }); var startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Split keeps every entry, so Decimals gives {"0.0", "0.00"} and a style with no
                // preferences gives {""}.
                var Options = StyleTypePreferences(currentStyle).Split('|');
                logger.TraceLeave(nameof(StyleArrayOptions), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { Options }); return Options; }
            catch (Exception err) { logger.TraceLeave(nameof(StyleArrayOptions), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(err) }, new object[] { err }); throw; }
        }
    }
}
