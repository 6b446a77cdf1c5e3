/*
 * Extension methods that answer questions about a CheckType: which check object to build for it,
 * how a sequence of check types groups by category, what extra style-tip text it carries, whether
 * it has a reverse form or matches case-sensitively, whether it needs to run given the paragraph
 * types gathered from a document, and whether its count results mark it as bespoke. Most answers
 * come from fixed tables, either comparisons with CheckTypes members or switches on the CheckId.
 * Every public method follows the same tracing pattern: log entry with its arguments, time the
 * body, log the result or the exception, then return or rethrow. The static logger is the only
 * shared state, and no method depends on another having been called first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using TorvoTor.PerfectIt.Core.Checks.Abbreviations;
using TorvoTor.PerfectIt.Core.Checks.BulletsAndLists;
using TorvoTor.PerfectIt.Core.Checks.Capitals;
using TorvoTor.PerfectIt.Core.Checks.ContractionsAndReplacements;
using TorvoTor.PerfectIt.Core.Checks.Hyphenation;
using TorvoTor.PerfectIt.Core.Checks.Italics;
using TorvoTor.PerfectIt.Core.Checks.LongSentences;
using TorvoTor.PerfectIt.Core.Checks.Tables;
using TorvoTor.PerfectIt.Core.Checks.Wildcards;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Utilities;
using LanguageExt;
using Tracer = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter;
using Tracing = TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter;

namespace TorvoTor.PerfectIt.Core.Checks.Configuration
{
    /// <summary>
    /// Static class holding only extension methods and the shared logger, so its members read like
    /// instance methods of CheckType, IEnumerable&lt;CheckType&gt; or, privately, int[,].
    /// </summary>
    public static class CheckTypeExtensions
    {
        #region Attributes
        /// <summary>
        /// Logger created once for this class and shared by every public method to trace entry,
        /// result, exception and elapsed time.
        /// </summary>
        private static readonly Tracing Type = Tracer.GetLogger(typeof(CheckTypeExtensions));
        #endregion

        /// <summary>
        /// Returns a newly built check object for the given type, wrapped in an Option, so callers
        /// must handle None, which is the result when neither the type nor the resolution of its
        /// ParentId finds a class mapped here.
        /// </summary>
        public static Option<PerfectItTest> GetPerfectItTest(this CheckType checkType)
        {
            // Parameter names and their values are passed as two arrays paired by position, a
            // pattern repeated by every method below.
            Type.TraceEnter("GetPerfectItTest",
                            null,
                            new[] { "checkType" },
                            new object[] { checkType });
            // The timestamp is taken after TraceEnter, so the measured span covers only the body;
            // the same start value feeds both TraceLeave calls below.
            var startTimestamp = Stopwatch.GetTimestamp();
            Option<PerfectItTest> output;

            try
            {
                // Comparisons run in order and the first match wins, each building a fresh
                // instance; NumbersInText and LevenshteinDistance also receive the check type
                // itself. A type matching none of them falls through to its ParentId, and Bind
                // hands the parent to GetPerfectItTest; if ParentId holds no value, Bind yields
                // None instead of throwing.
                if (checkType == CheckTypes.HyphenationSpaces) output = new HyphenationSpaces();
                else if (checkType == CheckTypes.HyphenationWords) output = new HyphenationWords();
                else if (checkType == CheckTypes.EnDashSpaces) output = new EnDashSpaces();
                else if (checkType == CheckTypes.EnDashHyphens) output = new EnDashHyphens();
                else if (checkType == CheckTypes.CompoundWords) output = new CompoundWords();
                else if (checkType == CheckTypes.Accents) output = new Accents();
                else if (checkType == CheckTypes.IntlSpelling) output = new SpellingVariations();
                else if (checkType == CheckTypes.NumCharacters) output = new NumbersInText(checkType);
                else if (checkType == CheckTypes.Wildcards) output = new Wildcards.Wildcards();
                else if (checkType == CheckTypes.Italics) output = new Italics.Italics();
                else if (checkType == CheckTypes.Superscript) output = new Superscript();
                else if (checkType == CheckTypes.OxfordComma) output = new OxfordCommas();
                else if (checkType == CheckTypes.ConfusedWords) output = new LevenshteinDistance(checkType);
                else if (checkType == CheckTypes.CommonTypos) output = new CommonTypos();
                else if (checkType == CheckTypes.Contractions) output = new Contractions();
                else if (checkType == CheckTypes.PreferredSpelling) output = new PreferredSpelling();
                else if (checkType == CheckTypes.WarningWords) output = new WarningWords();
                else if (checkType == CheckTypes.StylePoints) output = new StylePoints();
                else if (checkType == CheckTypes.AbbrevInTwoForms) output = new AbbreviationsInTwoForms();
                else if (checkType == CheckTypes.AbbrevWithTwoDefinitions) output = new AbbreviationsWithTwoDefinitions();
                else if (checkType == CheckTypes.AbbrevUsedBeforeDefinition) output = new AbbreviationsUsedBeforeDefinition();
                else if (checkType == CheckTypes.AbbrevDefinedTwice) output = new AbbreviationsDefinedTwice();
                else if (checkType == CheckTypes.AbbrevWithoutDefinitions) output = new AbbreviationsWithoutDefinitions();
                else if (checkType == CheckTypes.AbbrevUsedOnlyOnce) output = new AbbreviationsUsedOnlyOnce();
                else if (checkType == CheckTypes.AbbrevNotUsed) output = new AbbreviationsNotUsed();
                else if (checkType == CheckTypes.EditorialComments) output = new CommentCheck();
                else if (checkType == CheckTypes.CapOfPhrases) output = new CapOfPhrases();
                else if (checkType == CheckTypes.CapOfHeadings) output = new CapOfHeadings();
                else if (checkType == CheckTypes.CapInTbls) output = new CapInTbls();
                else if (checkType == CheckTypes.BulletPuncWithinAList) output = new BulletPuncWithinAList();
                else if (checkType == CheckTypes.PuncWithinANoList) output = new PuncWithinANoList();
                else if (checkType == CheckTypes.BulletCapWithinAList) output = new BulletCapWithinAList();
                else if (checkType == CheckTypes.CapWithinANoList) output = new CapWithinANoList();
                else if (checkType == CheckTypes.TablePunc) output = new TablePunctuation();
                else if (checkType == CheckTypes.TableTitlesConsistency) output = new TableTitlesConsistency();
                else if (checkType == CheckTypes.TableTitlesMissing) output = new TableTitlesMissing();
                else if (checkType == CheckTypes.TableBoxFigureOrder) output = new TableOrder();
                else if (checkType == CheckTypes.LongSentences) output = new LongSentences.LongSentences();
                else if (checkType == CheckTypes.LongQuotes) output = new LongQuotes();
                else if (checkType == CheckTypes.OpenBrackets) output = new OpenBracketsAndQuotes();
                else if (checkType == Ellipses.CheckType) output = new Ellipses();
                else if (checkType == CheckTypes.AutoFix) output = new AutoFix();
                else if (checkType == CheckTypes.Cleanup) output = new Cleanup();
                else output = checkType.ParentId.Bind(i => i.GetPerfectItTest());
            }
            catch (Exception e)
            {
                // On failure the exception is logged in place of a result, under the name
                // $exception, together with both timestamps.
                Type.TraceLeave("GetPerfectItTest",
                                null,
                                startTimestamp,
                                Stopwatch.GetTimestamp(),
                                new[] { "$exception" },
                                new object[] { e });
                // A bare throw rethrows the same exception object and keeps its original stack
                // trace for the caller.
                throw;
            }

            // The success log records the result under a null name, matching the one-element value
            // array.
            Type.TraceLeave("GetPerfectItTest",
                            null,
                            startTimestamp,
                            Stopwatch.GetTimestamp(),
                            new string[] { null },
                            new object[] { output });

            return output;
        }

        /// <summary>
        /// Groups check types by their Category so callers can handle them category by category;
        /// the input sequence is not enumerated inside this method.
        /// </summary>
        public static IEnumerable<IGrouping<CheckCategory, CheckType>> GroupByCategory(this IEnumerable<CheckType> checkTypes)
        {
            Type.TraceEnter("GroupByCategory",
                            null,
                            new[] { "checkTypes" },
                            new object[] { checkTypes });
            var startTimestamp = Stopwatch.GetTimestamp();
            IEnumerable<IGrouping<CheckCategory, CheckType>> output;

            try
            {
                // GroupBy is deferred: only a null sequence fails here, and that failure is caught
                // and logged. Each element's Category is read when the caller enumerates the
                // groups, so exceptions from that arise outside this try block, and the logged
                // output is the unevaluated query. Groups come out in the order their category
                // first appears, with elements keeping their input order.
                output = checkTypes.GroupBy(i => i.Category);
            }
            catch (Exception e)
            {
                Type.TraceLeave("GroupByCategory",
                                null,
                                startTimestamp,
                                Stopwatch.GetTimestamp(),
                                new[] { "$exception" },
                                new object[] { e });
                throw;
            }

            Type.TraceLeave("GroupByCategory",
                            null,
                            startTimestamp,
                            Stopwatch.GetTimestamp(),
                            new string[] { null },
                            new object[] { output });

            return output;
        }

        /// <summary>
        /// Gives extra text to append to a check's style tip; most types get the empty string, so
        /// the result can be concatenated without a null test.
        /// </summary>
        public static string StyleTipForExtraLocations(this CheckType checkType)
        {
            Type.TraceEnter("StyleTipForExtraLocations",
                            null,
                            new[] { "checkType" },
                            new object[] { checkType });
            var startTimestamp = Stopwatch.GetTimestamp();
            string output;

            try
            {
                // Arms are tried top to bottom, so the Ellipses guard wins over the fixed ids if
                // its id equals one of them. Two arms prefix a newline so their text starts on a
                // fresh line, while the i_23 arm joins two resources directly. For example, i_36
                // yields Environment.NewLine followed by TextCheckEllipsesLongSentenceExtra.
                output = (int)checkType.Id switch
                {
                    var id when id == Ellipses.CheckType.Id => Environment.NewLine + Resources.TextCheckWildcardsMessageSubExpressions,
                    CheckId.i_23 => Resources.TextCheckQuotationMarksParent + Resources.TextCheckAmpCharForSlightlyLonger,
                    CheckId.i_36 => Environment.NewLine + Resources.TextCheckEllipsesLongSentenceExtra,
                    _ => ""
                };
            }
            catch (Exception e)
            {
                Type.TraceLeave("StyleTipForExtraLocations",
                                null,
                                startTimestamp,
                                Stopwatch.GetTimestamp(),
                                new[] { "$exception" },
                                new object[] { e });
                throw;
            }

            Type.TraceLeave("StyleTipForExtraLocations",
                            null,
                            startTimestamp,
                            Stopwatch.GetTimestamp(),
                            new string[] { null },
                            new object[] { output });

            return output;
        }

        /// <summary>
        /// Reports whether a check has a reverse direction; the answer is true unless the id is one
        /// of those listed in the switch below.
        /// </summary>
        public static bool ReverseExists(this CheckType checkType)
        {
            Type.TraceEnter("ReverseExists",
                            null,
                            new[] { "checkType" },
                            new object[] { checkType });
            var startTimestamp = Stopwatch.GetTimestamp();
            bool output;

            try
            {
                // Starts as true, so any id with no case here is treated as having a reverse.
                output = true;

                switch (checkType.Id)
                {
                    case CheckId.i_8:
                    case CheckId.i_16: // OxfordComma
                    case CheckId.i_17:
                    case CheckId.i_18:
                    case CheckId.i_27:
                    case CheckId.i_29:
                    case CheckId.i_33: // has no reverse because cases switch the problem case (ie Is Got Get)
                    case CheckId.i_35: // Long Sentences does not have a reverse
                    case CheckId.i_37:
                    case CheckId.i_38:
                    case CheckId.i_54:
                        // All eleven listed ids fall through to this single assignment.
                        output = false;

                        break;
                }
            }
            catch (Exception e)
            {
                Type.TraceLeave("ReverseExists",
                                null,
                                startTimestamp,
                                Stopwatch.GetTimestamp(),
                                new[] { "$exception" },
                                new object[] { e });
                throw;
            }

            Type.TraceLeave("ReverseExists",
                            null,
                            startTimestamp,
                            Stopwatch.GetTimestamp(),
                            new string[] { null },
                            new object[] { output });

            return output;
        }

        /// <summary>
        /// Reports whether matching for a check respects letter case; false unless the id is one of
        /// the six listed below.
        /// </summary>
        public static bool CaseSensitive(this CheckType checkType)
        {
            Type.TraceEnter("CaseSensitive",
                            null,
                            new[] { "checkType" },
                            new object[] { checkType });
            var startTimestamp = Stopwatch.GetTimestamp();
            bool output;

            try
            {
                output = false;

                switch (checkType.Id)
                {
                    case CheckId.i_21:
                    case CheckId.i_29:
                    case CheckId.i_33:
                        output = true;

                        break;

                    // This second group sets the same value as the first, so splitting the ids
                    // into two case lists does not change the result.
                    case CheckId.i_23:  // Quotation Marks
                    case CheckId.i_25:  // Dictionary: Check Abbreviation Usage and Exact Words
                    case CheckId.i_42:  // Missing capital letters following special characters (case sensitive matching)
                        output = true;

                        break;
                }
            }
            catch (Exception e)
            {
                Type.TraceLeave("CaseSensitive",
                                null,
                                startTimestamp,
                                Stopwatch.GetTimestamp(),
                                new[] { "$exception" },
                                new object[] { e });
                throw;
            }

            Type.TraceLeave("CaseSensitive",
                            null,
                            startTimestamp,
                            Stopwatch.GetTimestamp(),
                            new string[] { null },
                            new object[] { output });

            return output;
        }

        /// <summary>
        /// Decides whether a check is worth running by looking at the paragraph types gathered for
        /// the document: checks tied to lists, tables or figures are skipped when no such paragraph
        /// is expected. Any other check type returns true without reading gatherData.
        /// </summary>
        public static bool DoWeNeedToRunCheck(this CheckType checkType, GatherData gatherData, bool cycleAllTests)
        {
            Type.TraceEnter("DoWeNeedToRunCheck",
                            null,
                            new[] { "checkType", "gatherData", "cycleAllTests" },
                            new object[] { checkType, gatherData, cycleAllTests });
            var startTimestamp = Stopwatch.GetTimestamp();
            bool output;

            try
            {
                // && binds tighter than ||, so BulletPuncWithinAList is always gated on list
                // paragraphs, while PuncWithinANoList, BulletCapWithinAList and CapWithinANoList
                // are gated only when cycleAllTests is true. For example, CapWithinANoList with
                // cycleAllTests false skips this branch, matches neither later one, and returns
                // true. The two branches below follow the same pattern.
                if (checkType == CheckTypes.BulletPuncWithinAList
                    || cycleAllTests
                    && (checkType == CheckTypes.PuncWithinANoList
                        || checkType == CheckTypes.BulletCapWithinAList
                        || checkType == CheckTypes.CapWithinANoList))
                {
                    // True if any expected paragraph type is a bullet or list; an empty
                    // arrExpectedParaTypes gives false, so the check is skipped.
                    output = gatherData.arrExpectedParaTypes.Any(ParagraphTypes.IsBulletOrList);
                }
                else if (checkType == CheckTypes.TablePunc
                         || cycleAllTests && checkType == CheckTypes.CapInTbls)
                {
                    // TablePunc always, and CapInTbls only while cycling, need at least one table
                    // paragraph.
                    output = gatherData.arrExpectedParaTypes.Any(ParagraphTypes.IsTable);
                }
                else if (checkType == CheckTypes.TableTitlesConsistency
                         || cycleAllTests
                         && (checkType == CheckTypes.TableBoxFigureOrder
                             || checkType == CheckTypes.TableTitlesMissing))
                {
                    // Figure or table paragraphs gate TableTitlesConsistency always, and
                    // TableBoxFigureOrder and TableTitlesMissing only while cycling.
                    output = gatherData.arrExpectedParaTypes.Any(ParagraphTypes.IsFigureOrTable);
                }
                else
                {
                    output = true;
                }
            }
            catch (Exception e)
            {
                Type.TraceLeave("DoWeNeedToRunCheck",
                                null,
                                startTimestamp,
                                Stopwatch.GetTimestamp(),
                                new[] { "$exception" },
                                new object[] { e });
                throw;
            }

            Type.TraceLeave("DoWeNeedToRunCheck",
                            null,
                            startTimestamp,
                            Stopwatch.GetTimestamp(),
                            new string[] { null },
                            new object[] { output });

            return output;
        }

        /// <summary>
        /// Decides from a table of count results whether a check counts as bespoke for one group:
        /// iGroup picks the row of arrCountResults, and each case reads a fixed column through
        /// HasCount. A few types are bespoke whatever the counts; any other id is bespoke only if
        /// it is the Ellipses check with a positive count in column 5.
        /// </summary>
        public static bool IsItBespoke(this CheckType checkType, int[,] arrCountResults, int iGroup)
        {
            Type.TraceEnter("IsItBespoke",
                            null,
                            new[] { "checkType", "arrCountResults", "iGroup" },
                            new object[] { checkType, arrCountResults, iGroup });
            var startTimestamp = Stopwatch.GetTimestamp();
            bool output;

            try
            {
                switch (checkType.Id)
                {
                    case CheckId.i_1:  // HyphenationSpaces
                    case CheckId.i_2:  // HyphenationWords
                    case CheckId.i_3:  // EnDashSpaces
                    case CheckId.i_4:  // EnDashHyphens
                    case CheckId.i_6:  // CompoundWords
                    case CheckId.i_12:  // Accents
                    case CheckId.i_21: // CapOfPhrases
                        // Reads column 2; the expected value 1 does not narrow the test, because
                        // HasCount also accepts any positive count, so a cell of 1 or 7 gives true
                        // and 0 gives false.
                        output = arrCountResults.HasCount(iGroup, 2, 1);
                        break;

                    case CheckId.i_9:  // SpellingVariations
                    case CheckId.i_19: // Contractions
                    case CheckId.i_20: // PreferredSpelling
                    case CheckId.i_35: // Long sentences
                    case CheckId.i_42: // Insert missing capital letter after special char
                        output = arrCountResults.HasCount(iGroup, 3);
                        break;

                    case CheckId.i_13: // NumbersInText
                        output = arrCountResults.HasCount(iGroup, 5);
                        break;

                    case CheckId.i_44: // CapOfHeadings
                    case CheckId.i_45: // Bullets starting with And or Or
                    case CheckId.i_46: // Bullets starting with With
                    case CheckId.i_47: // Bullets continuing Where/If/This
                        output = arrCountResults.HasCount(iGroup, 4);
                        break;

                    case CheckId.i_36: // Long quotes
                    case CheckId.i_49: // TableOrder
                        output = arrCountResults.HasCount(iGroup, 6);
                        break;

                    default:
                        // This nested switch is reached only for ids with no case above; its
                        // listed ids return true without reading the counts.
                        switch (checkType.Id)
                        {
                            case CheckId.i_7:  // PerfectIt Italics display
                            case CheckId.i_8:  // Superscript
                            case CheckId.i_14: // Wildcards
                            case CheckId.i_17: // Cleanup
                            case CheckId.i_59: // Ellipses
                                output = true;
                                break;

                            default:
                                // Remaining ids are bespoke only when they equal the Ellipses
                                // check's id and row iGroup has a positive count in column 5;
                                // every other id yields false.
                                output = checkType.Id == Ellipses.CheckType.Id
                                         && arrCountResults.HasCount(iGroup, 5);
                                break;
                        }

                        break;
                }
            }
            catch (Exception e)
            {
                Type.TraceLeave("IsItBespoke",
                                null,
                                startTimestamp,
                                Stopwatch.GetTimestamp(),
                                new[] { "$exception" },
                                new object[] { e });
                throw;
            }

            Type.TraceLeave("IsItBespoke",
                            null,
                            startTimestamp,
                            Stopwatch.GetTimestamp(),
                            new string[] { null },
                            new object[] { output });

            return output;
        }

        #region Helper Methods
        /// <summary>
        /// Tests the cell of counts at row group and column column. The first clause needs expected
        /// to be positive and equal to the cell, which already makes the cell positive, so the
        /// result in effect equals the second clause: the cell is greater than zero. With expected
        /// left at 0 only the second clause can hold; for example, a cell of 3 gives true, while 0
        /// or a negative value gives false.
        /// </summary>
        private static bool HasCount(this int[,] counts,
                                     int         group,
                                     int         column,
                                     int         expected = 0) =>
            (expected > 0
             && counts.ElementAtOrDefault(group, column) == expected)
            || counts.ElementAtOrDefault(group, column) > 0;
        #endregion
    }
}
