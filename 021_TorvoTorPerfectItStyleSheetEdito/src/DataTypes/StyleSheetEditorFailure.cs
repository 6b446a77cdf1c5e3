/*
 * Defines the validation failures the style sheet editor reports: a set of shared static Failure
 * instances and three factories that build a message around a word or name from the caller. Every
 * failure goes through the private New helper, so each one carries FailureType.Validation. The
 * static instances are created once, when the class is first used, and each access returns that
 * same object. The factories build a fresh Failure on every call and trace entry, exit and any
 * exception before rethrowing it.
 */
using System;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes
{
    public static class StyleSheetEditorFailure
    {
        private readonly static LoggerAdapter Logger =
#pragma warning disable CS0436 // Type conflicts with imported type
            LogManagerAdapter.GetLogger(typeof(StyleSheetEditorFailure));
#pragma warning restore CS0436 // Type conflicts with imported type

        /// <summary>
        /// These instances are built during static initialisation in declaration order; New does no
        /// tracing, so they do not depend on Logger being set.
        /// </summary>
        public readonly static Failure AbbreviationFindAndPreferredMustBeTheSame = New(PInvokeString);

        public readonly static Failure ContainsWildcardCharacters = New(PInvokeString);

        public readonly static Failure FindOrReplaceWordDoesNotHaveHyphen = New(PInvokeString);

        public readonly static Failure FindOrReplaceWordDoesNotHaveEnDash = New(PInvokeString);

        public readonly static Failure FindOrReplaceWordEndsWithHyphen = New(PInvokeString);

        public readonly static Failure FindOrReplaceWordEndsWithEnDash = New(PInvokeString);

        public readonly static Failure FindOrReplaceDoesNotHaveSpace = New(PInvokeString);

        public readonly static Failure FindAndReplaceShouldBeIdenticalExceptForHyphenation = New(PInvokeString);

        public readonly static Failure FindAndReplaceShouldBeIdenticalExceptForEnDashes = New(PInvokeString);

        public readonly static Failure FindAndReplaceWordsCannotBeTheSame = New(PInvokeString);

        public readonly static Failure HyphenatedPhrasesFindOrReplaceDoesNotHaveSpace = New(PInvokeString);

        public readonly static Failure HyphenatedWordsFindOrReplaceHasASpace = New(PInvokeString);

        public readonly static Failure EnDashOrSpaceFindOrReplaceDoesNotHaveSpace = New(PInvokeString);

        public readonly static Failure EnDashOrHyphensFindOrReplaceHasASpace = New(PInvokeString);

        public readonly static Failure NoNonEnglishCharacterFoundInEitherFindOrReplaceWords = New(PInvokeString);

        public readonly static Failure MissingIgnoreWord = New(PInvokeString);

        public readonly static Failure MissingFindWord = New(PInvokeString);

        public readonly static Failure MissingReplaceWord = New(PInvokeString);

        public readonly static Failure PhraseDoesNotStartWithAlphanumericCharacter = New(PInvokeString);

        public readonly static Failure StyleInstructionExceeds1500Characters = New(PInvokeString);

        /// <summary>
        /// Builds the message by placing cleanedAccentWord between two PInvokeString pieces; a null
        /// word adds nothing, because C# string concatenation treats null as empty.
        /// </summary>
        public static Failure AccentedReplaceWordShouldBe(string cleanedAccentWord)
        {
            Logger.TraceEnter(nameofThisMethod(new { cleanedAccentWord }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                var result = New(PInvokeString + cleanedAccentWord + PInvokeString);

                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }

        /// <summary>
        /// Built the same way as AccentedReplaceWordShouldBe, but as a separate failure for the
        /// find side of a rule.
        /// </summary>
        public static Failure AccentedFindWordShouldBe(string cleanedAccentWord)
        {
            Logger.TraceEnter(nameofThisMethod(new { cleanedAccentWord }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                var result = New(PInvokeString + cleanedAccentWord + PInvokeString);

                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }

        /// <summary>
        /// When the caller leaves out the application name, it defaults to Style Sheet Editor; the
        /// name goes between the two PInvokeString pieces of the message.
        /// </summary>
        public static Failure CannotSelectAllChecks(string applicationName = "Style Sheet Editor")
        {
            Logger.TraceEnter(nameofThisMethod(new { applicationName }));

            var stopwatchOfThisMethod = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                var result = New(PInvokeString + applicationName + PInvokeString);

                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, returnValue: result);

                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameofThisMethod(), stopwatchOfThisMethod, exception: ex);

                throw;
            }
        }

        /// <summary>
        /// The one place that sets the failure type, so a change here changes it for every failure
        /// in the class.
        /// </summary>
        private static Failure New(string message)
        {
            return Failure.New(message, FailureType.Validation);
        }
    }
}
