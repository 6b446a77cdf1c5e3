/*
 * Abstract base for editor window titles with two variants, DefaultTitle and AutosavedTitle, which
 * callers tell apart with Match or the Tag value. Subclasses supply the typed Equals and both
 * CompareTo overloads. The base builds Equals(object) and all six comparison operators on top of
 * those and adds the null handling. Under these operators null sorts before any title and two
 * nulls are equal. GetHashCode is not supported, and every operator and override traces entry,
 * exit and exceptions in the same way.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes
{
    using System;
    using global::LanguageExt;
    using static LanguageExt.Prelude;

    /// <summary>
    /// The Serializable attribute is not inherited, so each subclass needs its own attribute for a
    /// title to serialize.
    /// </summary>
    [Serializable]
    public abstract class StyleSheetEditorTitle : IEquatable<StyleSheetEditorTitle>,
                                                  IComparable<StyleSheetEditorTitle>,
                                                  IComparable
    {
        private readonly static LoggerAdapter Logger =
#pragma warning disable CS0436 // Type conflicts with imported type
            LogManagerAdapter.GetLogger(typeof(StyleSheetEditorTitle));
#pragma warning restore CS0436 // Type conflicts with imported type

        /// <summary>
        /// Lets code that holds any title produce either variant for a given application title and
        /// style id.
        /// </summary>
        public abstract StyleSheetEditorTitle DefaultTitle(string applicationTitle, StyleId styleId);

        public abstract StyleSheetEditorTitle AutosavedTitle(string applicationTitle, StyleId styleId);

        /// <summary>
        /// Integer that identifies the variant; each subclass supplies it.
        /// </summary>
        public abstract int Tag { get; }

        public override bool Equals(object obj)
        {
            Logger.TraceEnter(nameofThisMethod(new { obj }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Anything that is not a StyleSheetEditorTitle, null included, is unequal;
                // otherwise the abstract typed Equals decides.
                var result = (obj as StyleSheetEditorTitle) is { } style ?
                    Equals(style) :
                    false;

                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }

        public abstract int CompareTo(object obj);

        public abstract int CompareTo(StyleSheetEditorTitle other);

        public abstract bool Equals(StyleSheetEditorTitle other);

        public override int GetHashCode()
        {
            Logger.TraceEnter(nameofThisMethod());

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Every call throws NotSupportedException after tracing it, so titles cannot be
                // keys in a Dictionary or members of a HashSet.
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }

        /// <summary>
        /// Lets callers handle both variants in one expression instead of type checks; each
        /// parameter is named after the variant type it receives.
        /// </summary>
        public abstract RETURN Match<RETURN>(
            Func<DefaultTitle, RETURN> DefaultTitle,
            Func<AutosavedTitle, RETURN> AutosavedTitle);

        public static bool operator ==(StyleSheetEditorTitle x, StyleSheetEditorTitle y)
        {
            Logger.TraceEnter(nameofThisMethod(new { x, y }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Reference equality first covers two nulls and the same object. A null left side
                // with a non-null right side is unequal. Otherwise the typed Equals on x decides,
                // so a null right side reaches the subclass's Equals.
                var result = ReferenceEquals(x, y) ?
                    true :
                    isnull(x) ?
                        false :
                        x.Equals(y);

                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }

        public static bool operator !=(StyleSheetEditorTitle x, StyleSheetEditorTitle y)
        {
            Logger.TraceEnter(nameofThisMethod(new { x, y }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Defined as the negation of ==, so the two operators cannot disagree.
                var result = !(x == y);

                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }

        public static bool operator >(StyleSheetEditorTitle x, StyleSheetEditorTitle y)
        {
            Logger.TraceEnter(nameofThisMethod(new { x, y }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // The same object, or two nulls, is not greater. A null left side is never
                // greater, which puts null first; otherwise CompareTo on x decides.
                var result = ReferenceEquals(x, y) ?
                    false :
                    isnull(x) ?
                        false :
                        x.CompareTo(y) > 0;

                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }

        public static bool operator <(StyleSheetEditorTitle x, StyleSheetEditorTitle y)
        {
            Logger.TraceEnter(nameofThisMethod(new { x, y }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Mirror of >: a null left side with a non-null right side is less, so null sorts
                // before any title.
                var result = ReferenceEquals(x, y) ?
                    false :
                    isnull(x) ?
                        true :
                        x.CompareTo(y) < 0;

                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }

        public static bool operator >=(StyleSheetEditorTitle x, StyleSheetEditorTitle y)
        {
            Logger.TraceEnter(nameofThisMethod(new { x, y }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // The same object, or two nulls, counts as equal and so satisfies >=. A null left
                // side with a non-null right side fails.
                var result = ReferenceEquals(x, y) ?
                    true :
                    isnull(x) ?
                        false :
                        x.CompareTo(y) >= 0;

                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }

        public static bool operator <=(StyleSheetEditorTitle x, StyleSheetEditorTitle y)
        {
            Logger.TraceEnter(nameofThisMethod(new { x, y }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // A null left side is always less than or equal, including when both sides are
                // null; otherwise CompareTo on x decides.
                var result = ReferenceEquals(x, y) ?
                    true :
                    isnull(x) ?
                        true :
                        x.CompareTo(y) <= 0;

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
