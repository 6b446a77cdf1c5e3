/*
 * Wraps a StyleId with a disabled flag for a style list, and encodes the flag as a PInvokeString
 * prefix on the style name so an item can go out to plain text and come back. ToString and the
 * implicit string conversion produce that text, and both New overloads read it back: they strip
 * the marker and set the item disabled when the marker is there. Each public method traces entry
 * with its arguments, takes a Stopwatch timestamp, and traces exit with either the result or the
 * caught exception, which it then rethrows unchanged.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;
    using global::LanguageExt;
    using static LanguageExt.Prelude;

    public class StyleListItem : Record<StyleListItem>
    {
        private readonly static LoggerAdapter Logger =
#pragma warning disable CS0436 // Type conflicts with imported type
#pragma warning disable CS0436 // Type conflicts with imported type
            LogManagerAdapter.GetLogger(typeof(StyleListItem));
#pragma warning restore CS0436 // Type conflicts with imported type
#pragma warning restore CS0436 // Type conflicts with imported type

        /// <summary>
        /// Shared item for StyleId.Empty that is not disabled; it is built with the private
        /// constructor, which does no tracing.
        /// </summary>
        public static readonly StyleListItem Empty = new(StyleId.Empty);

        public readonly StyleId StyleId;

        private bool disabled;

        /// <summary>
        /// Both factories route here, so code outside the class must go through New, which turns
        /// marker text in a name into the disabled flag.
        /// </summary>
        private StyleListItem(StyleId styleId, bool disabled = false)
        {
            StyleId = styleId;
            Disabled = disabled;
        }

        /// <summary>
        /// Deserialization constructor that passes the serialization data straight to the Record
        /// base constructor.
        /// </summary>
        private StyleListItem(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public bool Disabled
        {
            get
            {
                return disabled;
            }

            set
            {
                disabled = value;
            }
        }

        public override string ToString()
        {
            Logger.TraceEnter(nameofThisMethod());

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // A disabled item puts PInvokeString directly before the name with no separator.
                // For example, a disabled item named X gives PInvokeString followed by X, and
                // New(string) turns that back into a disabled X.
                var result = Disabled ? PInvokeString + StyleId.Name : StyleId.Name;

                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }

        public static StyleListItem New(StyleId styleId, bool disabled = false)
        {
            Logger.TraceEnter(nameofThisMethod(new { styleId, disabled }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // When the name already carries the marker, every occurrence is removed and the
                // rest trimmed, the edition is kept, and the item is disabled whatever the
                // disabled argument says.
                if (styleId.Name.Contains(PInvokeString))
                {
                    var result = new StyleListItem(styleId.With(styleId.Name.Replace(PInvokeString, string.Empty).Trim(), styleId.Edition), true);

                    Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                    return result;
                }
                else
                {
                    var result = new StyleListItem(styleId, disabled);

                    Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                    return result;
                }
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }

        public static StyleListItem New(string styleId)
        {
            Logger.TraceEnter(nameofThisMethod(new { styleId }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Same marker rule as the StyleId overload, but the stripped text becomes a new
                // StyleId, and an unmarked string always gives an enabled item.
                if (styleId.Contains(PInvokeString))
                {
                    var result = new StyleListItem(StyleId.New(styleId.Replace(PInvokeString, string.Empty).Trim()), true);

                    Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                    return result;
                }
                else
                {
                    var result = new StyleListItem(StyleId.New(styleId));

                    Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                    return result;
                }
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }

        /// <summary>
        /// Delegates to ToString, so the text includes the disabled marker; a null item makes
        /// s.ToString() throw NullReferenceException, which is traced and rethrown.
        /// </summary>
        public static implicit operator string(StyleListItem s)
        {
            Logger.TraceEnter(nameofThisMethod(new { s }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                var result = s.ToString();

                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }
    }
}
