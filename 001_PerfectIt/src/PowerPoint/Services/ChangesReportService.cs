/*
 * Builds the plain-text changes report shown after style checks run on a PowerPoint document, and
 * keeps the report's item lists up to date. Report items live in immutable LanguageExt Lst values:
 * the clearing methods return emptied or filtered lists, and ReportFixStatusForLocation writes a
 * location's status onto matching items. GenerateReport then walks the checks that ran in their
 * Order and passes one StringBuilder through FormatDataForCheck and the per-check builders, each
 * of which appends a heading and paragraphs. Every paragraph counts Fixed and Changed items at
 * generation time, so status updates made before the call appear in the counts. The only shared
 * field is the logger.
 */
namespace PerfectIt.PowerPoint.Services
{
    using System.Linq;
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
    using TorvoTor.PerfectIt.Core.Helpers;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.Utilities;
    using LanguageExt;
    using PerfectIt.PowerPoint.Models;
    using PerfectIt.PowerPoint.Reports;
    using PerfectIt.PowerPoint.Vsto.DataTypes;
    using Properties;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using static ListExtensions;
    using static TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes;
    using static TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter;

    /// <summary>
    /// All members are static extension or helper methods with no mutable state beyond the logger.
    /// Because Lst is immutable, every list operation returns a new list that the caller has to
    /// keep.
    /// </summary>
    public static class ChangesReportService
    {
        /// <summary>
        /// Used by every public method, which opens a TraceFunction scope carrying its arguments in
        /// an anonymous object and closes it through using when the method returns.
        /// </summary>
        private static readonly TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter
            _logger = GetLogger(typeof(ChangesReportService));

        /// <summary>
        /// Returns an empty list rather than changing the argument, because Lst is immutable; a
        /// caller that ignores the return value still holds the old items.
        /// </summary>
        public static Lst<ChangesReportDataItem> ClearReport(this Lst<ChangesReportDataItem> reportDataList)
        {
            using (_logger.TraceFunction(new {reportDataList}))
            {
                return reportDataList.Clear();
            }
        }

        /// <summary>
        /// Follows the same pattern for the record of which checks ran. GenerateReport treats an
        /// empty list of checks as nothing to report and writes only the title.
        /// </summary>
        public static Lst<CheckType> ClearChecksRun(this Lst<CheckType> checksRun)
        {
            using (_logger.TraceFunction(new {checksRun}))
            {
                return checksRun.Clear();
            }
        }

        /// <summary>
        /// Drops every report item belonging to one check, so the check can be run again without
        /// its old items staying in the report.
        /// </summary>
        public static Lst<ChangesReportDataItem> ClearReportDataForCheck(
            this Lst<ChangesReportDataItem> reportDataList, CheckType check)
        {
            using (_logger.TraceFunction(new {reportDataList, check}))
            {
                return ResetDataForCheck(reportDataList, check);
            }
        }

        /// <summary>
        /// Because of the Any test, the same list instance comes back untouched when no item has
        /// the check. Otherwise RemoveAll builds a new list without every item whose Check equals
        /// the argument.
        /// </summary>
        private static Lst<ChangesReportDataItem> ResetDataForCheck(this Lst<ChangesReportDataItem> reportDataList,
                                                                    CheckType check)
        {
            // remove matching results
            if (reportDataList.Any(m => m.Check == check))
            {
                reportDataList = reportDataList.RemoveAll(item => item.Check == check);
            }

            return reportDataList;
        }

        /// <summary>
        /// Overload for text-range locations. The start position is read by casting location.Range
        /// to PerfectItTextRange, so this form needs that range type; other range types need the
        /// overload that takes a start function.
        /// </summary>
        public static Lst<ChangesReportDataItem> ReportFixStatusForLocation(
            this Lst<ChangesReportDataItem> reportDataList, LocationModel location)
        {
            using (_logger.TraceFunction(new {reportDataList, location}))
            {
                return reportDataList.ReportFixStatusForLocation(location,
                                                                 l => ((PerfectItTextRange)l.Range).Range.Start);
            }
        }

        /// <summary>
        /// Gets the updated matches, then rebuilds the list as every unmatched item followed by the
        /// updated matches, so matched items move to the end. Except follows LINQ set rules, so
        /// repeated equal items among the unmatched ones appear only once. Example: list [A, B, C]
        /// where only B matches gives [A, C, B], with B carrying the location's status.
        /// </summary>
        public static Lst<ChangesReportDataItem> ReportFixStatusForLocation(
            this Lst<ChangesReportDataItem> reportDataList, LocationModel location, Func<LocationModel, int> getRangeStartFunc)
        {
            using (_logger.TraceFunction(new {reportDataList, location, getRangeStartFunc}))
            {
                var filteredData = reportDataList.FilteredReportDataWithFixStatusApplied(location, getRangeStartFunc);

                var deleteData = reportDataList.Except(filteredData).Freeze();
                var workingList = deleteData.AddRange(filteredData).Freeze();
                return workingList;
            }
        }

        /// <summary>
        /// Because &amp;&amp; short-circuits, getRangeStartFunc is invoked only when IsMatch holds
        /// and location.Range is non-null. This keeps the cast in the default start function from
        /// running on a null range.
        /// </summary>
        private static Lst<ChangesReportDataItem> FilteredReportDataWithFixStatusApplied(this Lst<ChangesReportDataItem> reportDataList,
                                                                                         LocationModel location,
                                                                                         Func<LocationModel, int> getRangeStartFunc)
        {
            // When the location is marked Changed, entries with the same text are given Changed,
            // whatever their position. Any other status updates only entries with
            // the same text, a non-null range and a start position equal to data.StartPosition.
            return reportDataList
                .Filter(data => (IsMatch(location, data)
                                 && location.Range != null
                                 && getRangeStartFunc.Invoke(location) == data.StartPosition
                                 && location.FixStatus != FixStatusTypes.Changed)
                                || (IsMatch(location, data) && location.FixStatus == FixStatusTypes.Changed))
                .Map(d => ApplyFixStatus(d, location));
        }

        /// <summary>
        /// Sets the item's FixStatus from the location and returns the item, so it can be used
        /// directly inside Map.
        /// </summary>
        private static ChangesReportDataItem ApplyFixStatus(ChangesReportDataItem data, LocationModel location)
        {
            data.FixStatus = location.FixStatus;
            return data;
        }

        /// <summary>
        /// All three tests must pass. First, the original texts must be equal ignoring case, and
        /// both must be non-blank. Second, the fix texts must be equal ignoring case, except for
        /// AbbrevWithoutDefinitions items, where fix text is not compared. Third,
        /// LocationRangePosition must be equal. Example: item 'Colour'→'color' and location
        /// 'colour'→'Color' at the same position match. A blank original text on either side never
        /// matches.
        /// </summary>
        private static bool IsMatch(LocationModel location, ChangesReportDataItem data)
        {
            var matchFoundByOriginalText = data.OriginalText.IsNotBlank() && location.OriginalText.IsNotBlank() &&
                                           data.OriginalText.ToLower() == location.OriginalText.ToLower();
            var matchFoundByRevisedText = data.FixText.IsNotBlank() && location.FixText.IsNotBlank() &&
                                          data.FixText.ToLower() == location.FixText.ToLower();
            return matchFoundByOriginalText &&
                   (data.Check == CheckTypes.AbbrevWithoutDefinitions || matchFoundByRevisedText) &&
                   data.LocationRangePosition.Equals(location.LocationRangePosition);
        }

        /// <summary>
        /// Produces the whole report text. reverseReportData is passed to every section, and
        /// currentStyle only changes how the international spelling check is shown. The result is
        /// either no_results or the title followed by one section per check.
        /// </summary>
        public static string GenerateReport(IEnumerable<ChangesReportDataItem> mainReportData,
                                            IEnumerable<ChangesReportDataItem> reverseReportData,
                                            IEnumerable<CheckType> checksRun,
                                            StyleId currentStyle)
        {
            using (_logger.TraceFunction(new
            {
                mainReportData, reverseReportData, checksRun, currentStyle
            }))
            {
                var reportBuilder = new StringBuilder();
                reportBuilder.AppendLine(StringResource.changes_report_title);
                // A null main list, or no checks run, skips all sections and leaves only the title
                // line.
                if (mainReportData != null && checksRun.Any())
                {
                    // Map is lazy, so Freeze is what forces every FormatDataForCheck call to run.
                    // Each call appends to the same reportBuilder and returns it, so element [0]
                    // is that one builder holding all sections. Each check receives only the main
                    // items whose Check equals it.
                    reportBuilder =
                        checksRun.OrderBy(x => x.Order)
                                 .Map(x => reportBuilder.FormatDataForCheck(x,
                                                                            mainReportData.Where(data =>
                                                                                                     data.Check == x),
                                                                            reverseReportData,
                                                                            currentStyle))
                                 .Freeze()[0];
                }

                // Every section writes at least its heading, so the text equals the title plus a
                // line break only when no section was added. The comparison expects AppendLine to
                // end lines with "\r\n", the Windows newline.
                var report = reportBuilder.ToString() == StringResource.changes_report_title + "\r\n"
                    ? StringResource.no_results
                    : reportBuilder.ToString();
                return report;
            }
        }

        /// <summary>
        /// True only for IntlSpelling when the style is named exactly "Check Consistency" and there
        /// are no reverse items. FormatDataForCheck then shows that check as having no issues, even
        /// if main items exist.
        /// </summary>
        private static bool GetCheckConsistencyAndNoReverseData(
            IEnumerable<ChangesReportDataItem> reportDataReverse,
            StyleId currentStyle, CheckType check)
        {
            return check == IntlSpelling
                   && currentStyle.Name == "Check Consistency"
                   && (reportDataReverse == null || !reportDataReverse.Any());
        }

        /// <summary>
        /// Chooses between a full section and a short one. The full section needs at least one item
        /// and must not be the consistency case above; its items are grouped by Issue, so most
        /// builders write one paragraph per issue. The short form writes the heading and the
        /// check's no-issues text.
        /// </summary>
        private static StringBuilder FormatDataForCheck(this StringBuilder reportBuilder, CheckType check,
                                                        IEnumerable<ChangesReportDataItem> listForCheck,
                                                        IEnumerable<ChangesReportDataItem> reportDataReverse,
                                                        StyleId currentStyle)
        {
            if (listForCheck != null && listForCheck.Any()
                                     && !GetCheckConsistencyAndNoReverseData(reportDataReverse,
                                                                             currentStyle,
                                                                             check))
            {
                return BuildParasForCheck(BuildCheckTitlePara(reportBuilder, check),
                                          check, listForCheck, reportDataReverse,
                                          listForCheck.GroupBy(x => x.Issue).ToList());
            }
            else
            {
                // The heading puts a line break before the upper-cased display name and another
                // after it, and AppendLine adds one more, leaving blank lines around it.
                // BuildCheckTitlePara writes the same heading.
                return reportBuilder.AppendLine("\r\n" + check.DisplayName.ToString().ToUpper() + "\n")
                                    .AppendLine(GetNoIssuesForCheck(check));
            }
        }

        /// <summary>
        /// Writes the heading plus the plural description of the check. It is used only for the
        /// full section, ahead of the paragraphs.
        /// </summary>
        private static StringBuilder BuildCheckTitlePara(this StringBuilder reportBuilder, CheckType check)
        {
            return reportBuilder.AppendLine("\r\n" + check.DisplayName.ToString().ToUpper() + "\n")
                                .AppendLine(check.Description.Plural);
        }

        /// <summary>
        /// Routes each check to its paragraph builder; the {} pattern requires a non-null check,
        /// and the when clause compares it with the CheckTypes values. Spelling-type and
        /// hyphenation checks pass empty list labels, which their builders do not read. The four
        /// list checks pass their singular, plural and preferred labels. A check not listed returns
        /// the builder as is, so its section has only the heading and description.
        /// </summary>
        private static StringBuilder BuildParasForCheck(this StringBuilder reportBuilder, CheckType check,
                                                        IEnumerable<ChangesReportDataItem> listForCheck,
                                                        IEnumerable<ChangesReportDataItem> reportDataReverse,
                                                        List<IGrouping<IssueModel, ChangesReportDataItem>>
                                                            listsGroupedByIssue)
        {
            switch (check)
            {
                case {} when check == PreferredSpelling:
                    return BuildPreferredSpellingParas(reportBuilder, listsGroupedByIssue);
                case {} when check == IntlSpelling || check == Accents || check == NumCharacters ||
                             check == HyphenationSpaces || check == HyphenationWords || check == EnDashHyphens
                             || check == EnDashSpaces || check == CheckTypes.AbbrevInTwoForms:
                    return AddPreferredOrConsistencyParas(reportBuilder, listsGroupedByIssue, reportDataReverse, "",
                                                          "",
                                                          "");
                // CompoundWords receives the ungrouped items because it regroups them by
                // classification instead of by issue.
                case {} when check == CompoundWords:
                    return BuildCompoundWordsParas(reportBuilder, listForCheck);
                case {} when check == CommonTypos:
                    return BuildCommonTyposParas(reportBuilder, listsGroupedByIssue);
                case {} when check == CheckTypes.Contractions:
                    return BuildContractionsParas(reportBuilder, listsGroupedByIssue);
                case {} when check == CheckTypes.WarningWords:
                    return BuildPhrasesToAvoidConsiderParas(reportBuilder, listsGroupedByIssue);
                case {} when check == AbbrevWithoutDefinitions:
                    return BuildAbbrevWithoutDefinitionsParas(reportBuilder, listsGroupedByIssue);
                case {} when check == AbbrevUsedOnlyOnce:
                    return BuildAbbrevUsedOnlyOnceParas(reportBuilder, listsGroupedByIssue);
                case {} when check == AbbrevDefinedTwice:
                    return BuildAbbrevDefinedTwiceParas(reportBuilder, listsGroupedByIssue);
                case {} when check == AbbrevUsedBeforeDefinition:
                    return BuildAbbrevUsedBeforeDefinitionParas(reportBuilder, listsGroupedByIssue);
                case {} when check == AbbrevNotUsed:
                    return BuildAbbrevNotUsedParas(reportBuilder, listsGroupedByIssue);
                case {} when check == AbbrevWithTwoDefinitions:
                    return BuildAbbrevDefinedTwoWaysParas(reportBuilder, listsGroupedByIssue);
                case {} when check == BulletPuncWithinAList:
                    return AddPreferredOrConsistencyParas(reportBuilder, listsGroupedByIssue, reportDataReverse,
                                                          StringResource.bullet_punc_singular,
                                                          StringResource.bullet_punc_plural,
                                                          StringResource.preferred_bullet_punc);
                case {} when check == PuncWithinANoList:
                    return AddPreferredOrConsistencyParas(reportBuilder, listsGroupedByIssue, reportDataReverse,
                                                          StringResource.numbered_punc_singular,
                                                          StringResource.numbered_punc_plural,
                                                          StringResource.preferred_numbered_punc);
                case {} when check == CapWithinANoList:
                    return AddPreferredOrConsistencyParas(reportBuilder, listsGroupedByIssue, reportDataReverse,
                                                          StringResource.numbered_caps_singular,
                                                          StringResource.numbered_caps_plural,
                                                          StringResource.preferred_numbered_caps);
                case {} when check == BulletCapWithinAList:
                    return AddPreferredOrConsistencyParas(reportBuilder, listsGroupedByIssue, reportDataReverse,
                                                          StringResource.bulleted_caps_singular,
                                                          StringResource.bulleted_caps_plural,
                                                          StringResource.preferred_bulleted_caps);
                case {} when check == TorvoTor.PerfectIt.Core.Checks.Ellipses.CheckType:
                    return AddPreferredOrConsistencyParas(reportBuilder, listsGroupedByIssue, reportDataReverse,
                                                          string.Empty, string.Empty, string.Empty);
                default: return reportBuilder;
            }
        }

        /// <summary>
        /// Maps a check to its no-issues text. A check not listed yields an empty string, so
        /// AppendLine writes an empty line under the heading. The list builders also use this when
        /// the first item reports zero locations.
        /// </summary>
        private static string GetNoIssuesForCheck(CheckType check)
        {
            switch (check)
            {
                case {} when check == HyphenationSpaces:
                    return StringResource.hyphenation_of_phrases_no_issues;
                case {} when check == HyphenationWords:
                    return StringResource.hyphenation_of_words_no_issues;
                case {} when check == EnDashHyphens:
                    return StringResource.endash_or_hyphen_no_issues;
                case {} when check == EnDashSpaces:
                    return StringResource.endash_or_space_no_issues;
                case {} when check == PreferredSpelling:
                    return StringResource.preferred_spelling_no_issues;
                case {} when check == IntlSpelling:
                    return StringResource.spelling_variations_no_issues;
                case {} when check == Accents:
                    return StringResource.accents_no_issues;
                case {} when check == NumCharacters:
                    return StringResource.numbers_in_sentences_no_issues;
                case {} when check == CheckTypes.WarningWords:
                    return StringResource.phrases_to_avoid_no_issues;
                case {} when check == CheckTypes.CompoundWords:
                    return StringResource.compound_words_no_issues;
                case {} when check == CommonTypos:
                    return StringResource.common_typos_no_issues;
                case {} when check == CheckTypes.Contractions:
                    return StringResource.contractions_no_issues;
                case {} when check == CheckTypes.AbbrevInTwoForms:
                    return StringResource.abbrev_in_two_forms_no_issues;
                case {} when check == CheckTypes.AbbrevWithTwoDefinitions:
                    return StringResource.abbrev_with_two_definitions_no_issues;
                case {} when check == CheckTypes.AbbrevWithoutDefinitions:
                    return StringResource.abbreviations_without_definitions_no_issues;
                case {} when check == CheckTypes.AbbrevUsedBeforeDefinition:
                    return StringResource.abbrev_used_before_definition_no_issues;
                case {} when check == CheckTypes.AbbrevDefinedTwice:
                    return StringResource.abbrev_defined_twice_no_issues;
                case {} when check == CheckTypes.AbbrevNotUsed:
                    return StringResource.abbrev_not_used_no_issues;
                case {} when check == CheckTypes.AbbrevUsedOnlyOnce:
                    return StringResource.abbrev_used_only_once_no_issues;
                case {} when check == PuncWithinANoList:
                    return StringResource.list_punc_no_issues;
                case {} when check == BulletPuncWithinAList:
                    return StringResource.bullets_punc_no_issues;
                case {} when check == BulletCapWithinAList:
                    return StringResource.bullets_caps_no_issues;
                case {} when check == CapWithinANoList:
                    return StringResource.list_caps_no_issues;
                case {} when check == TorvoTor.PerfectIt.Core.Checks.Ellipses.CheckType:
                    return StringResource.ellipses_no_issues;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes one paragraph per issue group in the given order. The label arguments pass
        /// unchanged to each call.
        /// </summary>
        private static StringBuilder AddPreferredOrConsistencyParas(this StringBuilder reportBuilder,
                                                                    IEnumerable<IGrouping<IssueModel, ChangesReportDataItem>>
                                                                        listsGroupedByIssue,
                                                                    IEnumerable<ChangesReportDataItem>
                                                                        reportDataReverse,
                                                                    string listSingular = "", string listPlural = "",
                                                                    string preferred = "")
        {
            foreach (var listForIssue in listsGroupedByIssue)
            {
                reportBuilder = BuildPreferredOrConsistencyParas(reportBuilder, reportDataReverse, listSingular,
                                                                 listPlural,
                                                                 preferred, listForIssue);
            }

            return reportBuilder;
        }

        /// <summary>
        /// Builds one issue's paragraph. The check comes from the group's first item, which exists
        /// because GroupBy never yields empty groups. When GetNoPreferredOption is true, the
        /// paragraph reports both alternatives using the reverse items for the same issue;
        /// otherwise it reports only the main side. After the paragraph, NumCharacters adds a usage
        /// tip with its style tip, and HyphenationSpaces adds its style tip alone.
        /// </summary>
        private static StringBuilder BuildPreferredOrConsistencyParas(StringBuilder reportBuilder,
                                                                      IEnumerable<ChangesReportDataItem>
                                                                          reportDataReverse, string listSingular,
                                                                      string listPlural, string preferred,
                                                                      IGrouping<IssueModel, ChangesReportDataItem>
                                                                          listForIssue)
        {
            var check = listForIssue.ToList()[0].Check;
            var noPreferredOption = GetNoPreferredOption(reportDataReverse, listForIssue.Key);
            string line;
            if (noPreferredOption)
            {
                #region no preferred option

                switch (check)
                {
                    case {} when check == HyphenationSpaces || check == HyphenationWords || check == EnDashHyphens ||
                                 check == EnDashSpaces:
                        line = BuildHyphenationParasWithNoPreferredOption(reportDataReverse, listForIssue);
                        break;
                    // AbbrevInTwoForms is handled only in this branch; in the preferred branch
                    // below it falls to default and gives an empty line.
                    case {} when check == IntlSpelling || check == Accents || check == CheckTypes.AbbrevInTwoForms:
                        line =
                            BuildSpellingVariationsParasWithNoPreferredOption(reportDataReverse, listForIssue);
                        break;
                    // Reverse items are filtered to this issue before being passed, so each
                    // builder sees only the other side of the same issue.
                    case {} when check == NumCharacters:
                        line = BuildNumbersInSentencesParasWithNoPreferredOption(listForIssue,
                                                                                 reportDataReverse.Where(x => x.Issue == listForIssue.Key),
                                                                                 listForIssue.Key.ResultSummary);
                        break;
                    case {} when check == BulletCapWithinAList || check == CapWithinANoList:
                        line =
                            BuildNumberedAndBulletCapParasWithNoPreferredOption(
                                reportDataReverse.Where(x => x.Issue == listForIssue.Key), listForIssue,
                                listSingular,
                                listPlural);
                        break;
                    case {} when check == BulletPuncWithinAList || check == PuncWithinANoList:
                        line =
                            BuildNumberedAndBulletListPuncParasWithNoPreferredOption(reportDataReverse.Where(x => x.Issue == listForIssue.Key),
                                                                                     listForIssue, listSingular,
                                                                                     listPlural);
                        break;
                    case {} when check == TorvoTor.PerfectIt.Core.Checks.Ellipses.CheckType:
                        line = BuildEllipsesParasWithNoPreferredOption(reportDataReverse.Where(x => x.Issue == listForIssue.Key), listForIssue);
                        break;
                    default:
                        line = string.Empty;
                        break;
                }
                #endregion
            }
            else
            {
                #region preferred option

                switch (check)
                {
                    case {} when check == HyphenationSpaces || check == HyphenationWords || check == EnDashHyphens ||
                                 check == EnDashSpaces:
                        line = BuildHyphenationParasWithPreferredOption(listForIssue);
                        break;
                    case {} when check == IntlSpelling || check == Accents:
                        line = BuildSpellingVariationParasWithPreferredOption(listForIssue);
                        break;
                    case {} when check == NumCharacters:
                        line = BuildNumbersInSentencesParasWithPreferredOption(listForIssue, listForIssue.Key,
                                                                               listForIssue.Key.ResultSummary);
                        break;
                    case {} when check == BulletCapWithinAList || check == CapWithinANoList:
                        line = BuildNumberedAndBulletCapParasWithPreferredOption(listForIssue, preferred);
                        break;
                    case {} when check == BulletPuncWithinAList || check == PuncWithinANoList:
                        line = BuildNumberedAndBulletPuncParasWithPreferredOption(listForIssue, preferred);
                        break;
                    case {} when check == TorvoTor.PerfectIt.Core.Checks.Ellipses.CheckType:
                        line = BuildEllipsesParasWithPreferredOption(listForIssue);
                        break;
                    default:
                        line = string.Empty;
                        break;
                }

                #endregion
            }

            // Appends even when line is empty, so a default case still leaves a blank line.
            reportBuilder.AppendLine(line);

            if (check == NumCharacters)
            {
                reportBuilder.AppendLine(StringResource.usage_tip + check.StyleTip);
            }

            if (check == HyphenationSpaces)
            {
                reportBuilder.AppendLine(check.StyleTip);
            }

            return reportBuilder;
        }

        /// <summary>
        /// Compares the two forms of a hyphenation issue: the main group's text against the reverse
        /// items of the same issue. First is called on those reverse items, so there must be at
        /// least one. Example: 'e-mail'/'email' with 2 main changes and 0 reverse changes gives the
        /// count phrase plus the multiple-locations text filled with 2 and 'e-mail'. With 0 changes
        /// on both sides, no_changes is appended instead.
        /// </summary>
        private static string BuildHyphenationParasWithNoPreferredOption(
            IEnumerable<ChangesReportDataItem> reportDataReverse,
            IGrouping<IssueModel, ChangesReportDataItem> list)
        {
            var reportDataListReverse = reportDataReverse.Where(x => x.Issue == list.Key);
            var originalParagraph = "'" + list.First().OriginalText + "'";
            var revisedParagraph = "'" + reportDataListReverse.First().OriginalText + "'";

            var numIssuesFound = 0;
            var problemText = $"{originalParagraph}{'/'}{revisedParagraph}";

            var numberRevisedFixes = GetChangedCount(list);
            numIssuesFound = GetChangedCount(reportDataListReverse);

            var line = string.Empty;
            // The phrase is built from the reverse item's Issue, which equals list.Key because of
            // the filter. It has no examples and counts both sides.
            line = GetNumberAppearedWithWithoutHyphen(reportDataListReverse.First().Issue, problemText, false, true);
            line = GetNumberFixesOfLocationText(numberRevisedFixes, line, originalParagraph);
            line = GetNumberFixesOfLocationText(numIssuesFound, line, revisedParagraph);
            return numberRevisedFixes == 0 && numIssuesFound == 0
                ? $"{line}{' '}{StringResource.no_changes}"
                : line;
        }

        /// <summary>
        /// Main-side wording only: the hyphen phrase without examples or a reverse count. It then
        /// adds either no_changes or the number of changed locations for the quoted text.
        /// </summary>
        private static string BuildHyphenationParasWithPreferredOption(IGrouping<IssueModel, ChangesReportDataItem> list)
        {
            var problemText = "'" + list.First().OriginalText + "'";
            var line = problemText;
            var numberRevisedFixes = GetChangedCount(list);
            var problemString =
                GetNumberAppearedWithWithoutHyphen(list.First().Issue, line, false, false);
            return numberRevisedFixes == 0
                ? $"{problemString}{' '}{StringResource.no_changes}"
                : GetNumberFixesOfLocationText(numberRevisedFixes, problemString, problemText);
        }

        /// <summary>
        /// Reads the first main location, so the issue needs at least one. If that text has a
        /// hyphen, the main side is worded as with a hyphen and the other side as times without;
        /// otherwise the wording is swapped. Example: 'well-known' selects the with_hyphen and
        /// times_without texts.
        /// </summary>
        private static string GetNumberAppearedWithWithoutHyphen(IssueModel issue, string problemText,
                                                                 bool showExamples, bool noPreferredOption)
        {
            return issue.MainLocations[0].OriginalText.Contains("-")
                   ? GetHyphenDetails(issue, problemText, showExamples, StringResource.with_hyphen_singular,
                                      StringResource.with_hyphen_plural, StringResource.time_without_singular,
                                      StringResource.times_without_plural, noPreferredOption)
                   : GetHyphenDetails(issue, problemText, showExamples, StringResource.without_hyphen_singular,
                                      StringResource.without_hyphen_plural, StringResource.time_with_singular,
                                      StringResource.times_with_plural, noPreferredOption);
        }

        /// <summary>
        /// A main count of 1 uses the singular text; more uses the plural with the "-1" token set
        /// to the count; zero adds nothing. The reverse count is added only when noPreferredOption
        /// is true, using "-2" as its token. Otherwise commas become full stops and the main text
        /// is returned alone. Example: 3 main and 2 reverse locations give the plural main text
        /// with 3 and the plural times text with 2.
        /// </summary>
        private static string GetHyphenDetails(IssueModel issue, string problemText,
                                               bool showExamples, string singleHyphen,
                                               string pluralHyphen, string time, string times,
                                               bool noPreferredOption)
        {
            var problemString = string.Empty;
            if (issue.MainLocations.Count == 1)
            {
                problemString =
                    (problemText + singleHyphen).GetHyphenIssuesWithOrWithoutExamples(issue.MainLocations,
                                                                                      showExamples);
            }
            else if (issue.MainLocations.Count > 1)
            {
                problemString = (problemText + pluralHyphen).GetHyphenIssuesWithOrWithoutExamples(issue.MainLocations,
                                                                                                  showExamples)
                                           .Replace("-1",
                                                    issue.MainLocations.Count().ToString());
            }

            if (noPreferredOption)
            {
                if (issue.ReverseLocations.Count == 1)
                {
                    problemString +=
                        time.GetHyphenIssuesWithOrWithoutExamples(issue.ReverseLocations, showExamples);
                }
                else if (issue.ReverseLocations.Count > 1)
                {
                    problemString +=
                        times.GetHyphenIssuesWithOrWithoutExamples(issue.ReverseLocations, showExamples)
                             .Replace("-2",
                                      issue.ReverseLocations.Count().ToString());
                }
            }
            else
            {
                return problemString.Replace(',', '.');
            }

            return problemString;
        }

        /// <summary>
        /// With examples, up to three location texts go inside the resource text's parentheses.
        /// Without examples, the first parenthesised clause is removed.
        /// </summary>
        private static string GetHyphenIssuesWithOrWithoutExamples(this string issueString,
                                                                   IList<LocationModel> locations,
                                                                   bool showExamples)
        {
            return showExamples
                ? issueString.InsertExamplesInParentheses(locations)
                : RemoveClauseInParentheses(issueString);
        }

        /// <summary>
        /// Removes everything from the first '(' through the first ')', both included, so the text
        /// must contain '(' before ')'. Example: "ab (cd) ef" becomes "ab  ef".
        /// </summary>
        private static string RemoveClauseInParentheses(string singularFound)
        {
            var indexOfOpeningParentheses = singularFound.IndexOf('(');
            var indexOfClosingParentheses = singularFound.IndexOf(')');
            singularFound = singularFound.Remove(indexOfOpeningParentheses,
                                                 indexOfClosingParentheses - indexOfOpeningParentheses + 1);
            return singularFound;
        }

        /// <summary>
        /// Inserts the examples just before the first ')', so the text must contain ')'. Example:
        /// "x ()" with texts a and b becomes "x (a, b)".
        /// </summary>
        private static string InsertExamplesInParentheses(this string line, IList<LocationModel> list)
        {
            var compoundWordsIssues = GetExampleCompoundWordsIssues(list);
            var indexOfClosingParentheses = line.IndexOf(')');
            line = line.Insert(indexOfClosingParentheses, compoundWordsIssues);
            return line;
        }

        /// <summary>
        /// One or two locations are all listed; three or more list only the first three, so five
        /// locations show three examples. The list must not be empty.
        /// </summary>
        private static string GetExampleCompoundWordsIssues(IList<LocationModel> list)
        {
            switch (list.Count())
            {
                case 1:
                    return list[0].OriginalText;
                case 2:
                    return
                        $"{list[0].OriginalText}{','}{' '}{list[1].OriginalText}";
                default:
                    return
                        $"{list[0].OriginalText}{','}{' '}{list[1].OriginalText}{','}{' '}{list[2].OriginalText}";
            }
        }

        /// <summary>
        /// Sorting by ClassificationOfType before grouping makes the groups come out in ascending
        /// classification order.
        /// </summary>
        private static StringBuilder BuildCompoundWordsParas(StringBuilder reportBuilder,
                                                             IEnumerable<ChangesReportDataItem> listForCheck)
        {
            return reportBuilder.BuildCompoundWordsParas(listForCheck.OrderBy(x => x.Issue.ClassificationOfType)
                                                                     .GroupBy(x => x.Issue.ClassificationOfType)
                                                                     .ToList());
        }

        /// <summary>
        /// Prefix groups get one line per distinct issue. Every other classification gets a single
        /// line built from its first item's issue, and that line is appended only when it has text.
        /// </summary>
        private static StringBuilder BuildCompoundWordsParas(this StringBuilder reportBuilder,
                                                             List<IGrouping<int, ChangesReportDataItem>>
                                                                 listsGroupedByClassificationOfType)
        {
            foreach (var grouped in listsGroupedByClassificationOfType)
            {
                if (grouped.Key == CompoundTypes.Prefix.Id)
                {
                    reportBuilder = GetLinesForCompoundPrefixes(reportBuilder, grouped.ToList());
                }
                else
                {
                    var line = GetLineForCompoundWord(grouped.First().Issue);
                    if (line.HasAnyText())
                    {
                        reportBuilder.AppendLine(line);
                    }
                }
            }

            return reportBuilder;
        }

        /// <summary>
        /// Keeps the first item of each issue, then takes the prefix as the text before the first
        /// hyphen, or failing that before the first space. Example: 'non-linear' gives prefix
        /// 'non'; text with neither character gives an empty prefix. When both default option texts
        /// exist, the two-sided wording is used; otherwise the one-sided wording is used.
        /// </summary>
        private static StringBuilder GetLinesForCompoundPrefixes(this StringBuilder reportBuilder,
                                                                 List<ChangesReportDataItem> groupedList)
        {
            var listGroupedByIssue = groupedList.GroupBy(x => x.Issue).Select(x => x.First());

            foreach (var data in listGroupedByIssue)
            {
                var hasDefaultTopOptionText = data.Issue.DefaultBottomOptionButtonText.HasAnyText() &&
                                              data.Issue.DefaultTopOptionButtonText.HasAnyText();

                var line = string.Empty;
                var compoundType = string.Empty;
                if (data.OriginalText.Contains('-'))
                {
                    var splitIssue = data.OriginalText.Split(new[] {'-'});
                    compoundType = splitIssue[0];
                }
                else if (data.OriginalText.Contains(' '))
                {
                    var splitIssue = data.OriginalText.Split(new[] {' '});
                    compoundType = splitIssue[0];
                }

                var compound = StringResource.the_prefix + " '" + compoundType + "'";
                line = hasDefaultTopOptionText
                    ? BuildParaForCompoundTypeWithoutPreferredOption(data.Issue, compound)
                    : BuildParaForCompoundType(data.Issue, compound);
                reportBuilder.AppendLine(line);
            }

            return reportBuilder;
        }

        /// <summary>
        /// Classification values 1, 2 and 3 map to the compass directions, numbers and fractions
        /// labels. Any other value leaves the label empty but still builds a paragraph. As for
        /// prefixes, having both default option texts selects the two-sided wording.
        /// </summary>
        private static string GetLineForCompoundWord(IssueModel issue)
        {
            var hasDefaultTopOptionText =
                issue.DefaultBottomOptionButtonText.HasAnyText() && issue.DefaultTopOptionButtonText.HasAnyText();
            var compoundType = issue.ClassificationOfType switch
            {
                1 => StringResource.compass_directions,
                2 => StringResource.numbers,
                3 => StringResource.fractions,
                _ => string.Empty
            };

            return hasDefaultTopOptionText
                ? BuildParaForCompoundTypeWithoutPreferredOption(issue, compoundType)
                : BuildParaForCompoundType(issue, compoundType);
        }

        /// <summary>
        /// One main location uses the singular wrong-format text; any other count, zero included,
        /// uses the plural with "-1" set to the count. Examples go inside the parentheses, and then
        /// the fixed-location count is appended.
        /// </summary>
        private static string BuildParaForCompoundType(IssueModel issue, string compound)
        {
            var problemText = string.Empty;
            if (issue.MainLocations.Count == 1)
            {
                var line = compound + StringResource.wrong_format_singular;
                problemText = line.InsertExamplesInParentheses(issue.MainLocations);
            }
            else
            {
                var line = compound + StringResource.wrong_format_plural;
                problemText = line.InsertExamplesInParentheses(issue.MainLocations)
                                  .Replace("-1",
                                           issue.MainLocations.Count().ToString());
            }

            return problemText.GetNumberFixesForCompoundWords(issue.MainLocations);
        }

        /// <summary>
        /// Builds the two-sided paragraph with examples, then appends the main and reverse counts.
        /// Each count adds no_changes when its side has no fixed location. The first no_changes is
        /// removed after the main count, and another is removed when any main location is fixed.
        /// Example: with nothing fixed on either side, one no_changes is left at the end. With the
        /// main side fixed and the reverse not, the reverse no_changes is removed too.
        /// </summary>
        private static string BuildParaForCompoundTypeWithoutPreferredOption(IssueModel issue, string compoundType)
        {
            var line = GetNumberFixesForCompoundWords(
                RemoveUnnecessaryNoChangesLine(
                    GetNumberFixesForCompoundWords(
                        GetNumberAppearedWithWithoutHyphen(issue, compoundType, true, true),
                        issue.MainLocations)), issue.ReverseLocations);
            if (issue.MainLocations.Any(x => x.FixStatus == FixStatusTypes.Fixed))
            {
                line = RemoveUnnecessaryNoChangesLine(line);
            }

            return line;
        }

        /// <summary>
        /// Removes only the first occurrence; any later occurrences stay.
        /// </summary>
        private static string RemoveUnnecessaryNoChangesLine(this string line)
        {
            if (line.Contains(StringResource.no_changes))
            {
                var indexOf = line.IndexOf(StringResource.no_changes);
                line = line.Remove(indexOf,
                                   StringResource.no_changes.Length);
            }

            return line;
        }

        /// <summary>
        /// Counts only Fixed locations, not Changed. Zero gives no_changes. One or more picks
        /// hyphen or no-hyphen wording from the first location's text, and for more than one sets
        /// "-1" to the count. Example: 4 fixed locations whose first text is 'part-time' give the
        /// multiple-with-hyphen text with 4.
        /// </summary>
        private static string GetNumberFixesForCompoundWords(this string line, IList<LocationModel> list)
        {
            var numberOfFixedLocations = list.Count(x => x.FixStatus == FixStatusTypes.Fixed);
            if (numberOfFixedLocations == 0)
            {
                return $"{line}{' '}{StringResource.no_changes}";
            }
            else if (numberOfFixedLocations == 1)
            {
                return list[0].OriginalText.Contains('-')
                    ? $"{line}{' '}{StringResource.one_location_with_hyphen}"
                    : $"{line}{' '}{StringResource.one_location_without_hyphen}";
            }
            else
            {
                return list[0].OriginalText.Contains('-')
                    ? $"{line}{' '}{StringResource.multiple_locations_with_hyphen.Replace("-1", numberOfFixedLocations.ToString())}"
                    : $"{line}{' '}{StringResource.multiple_locations_without_hyphen.Replace("-1", numberOfFixedLocations.ToString())}";
            }
        }

        /// <summary>
        /// Each issue gives one line: the quoted original text with its found count from the first
        /// item's LocationsCount, then the preferred spelling text with "-1" set to the quoted fix
        /// text, then the changed count.
        /// </summary>
        private static StringBuilder BuildPreferredSpellingParas(this StringBuilder reportBuilder,
                                                                 List<IGrouping<IssueModel, ChangesReportDataItem>>
                                                                     listsGroupedByIssue)
        {
            foreach (var grouped in listsGroupedByIssue)
            {
                var problemText = $"{'\''}{grouped.First().OriginalText}{'\''}";
                var fixedText = $"{'\''}{grouped.First().FixText}{'\''}";
                var numberRevisedFixes = GetChangedCount(grouped);

                var revisedLines = grouped.First().LocationsCount;
                var line =
                    $"{GetNumberProblemText(problemText, revisedLines)}{' '}{StringResource.preferred_spelling.Replace("-1", fixedText)}";
                reportBuilder.AppendLine(line.GetNumberFixesText(numberRevisedFixes));
            }

            return reportBuilder;
        }

        /// <summary>
        /// Main side only: the quoted text, its found count from LocationsCount, and the changed
        /// count.
        /// </summary>
        private static string BuildSpellingVariationParasWithPreferredOption(
            IGrouping<IssueModel, ChangesReportDataItem> list)
        {
            var problemText = "'" + list.First().OriginalText + "'";
            var numberRevisedFixes = GetChangedCount(list);
            var numIssuesFound = list.First().LocationsCount;
            var problemString = GetNumberProblemText(problemText, numIssuesFound);
            return problemString.GetNumberFixesText(numberRevisedFixes);
        }

        /// <summary>
        /// Builds a two-sided line: "'a'/'b' : ", then found counts for each side and changed
        /// counts per side. For AbbrevInTwoForms, the quoted texts are replaced by the issue's top
        /// and bottom option texts. The issue's reverse items must include at least one item.
        /// </summary>
        private static string BuildSpellingVariationsParasWithNoPreferredOption(
            IEnumerable<ChangesReportDataItem> reportDataReverse, IGrouping<IssueModel, ChangesReportDataItem> list)
        {
            var reportDataListReverse = reportDataReverse.Where(x => x.Issue == list.Key);
            string originalParagraph = "'" + list.First().OriginalText + "'";
            string revisedParagraph = "'" + reportDataListReverse.First().OriginalText + "'";

            if (list.Key.CheckType == AbbrevInTwoForms)
            {
                originalParagraph = list.Key.DefaultTopOptionButtonText;
                revisedParagraph = list.Key.DefaultBottomOptionButtonText;
            }

            var numberRevisedFixes = 0;
            var numIssuesFound = 0;
            var problemText =
                $"{originalParagraph}{'/'}{revisedParagraph}{' '}{':'}{' '}";

            numberRevisedFixes = GetChangedCount(list);
            numIssuesFound = GetChangedCount(reportDataListReverse);

            var originalLines = list.First().LocationsCount;
            var revisedLines = reportDataListReverse.First().LocationsCount;

            var line = problemText;
            line += GetNumberProblemText(originalParagraph, originalLines);
            line += GetNumberProblemText(revisedParagraph, revisedLines);
            line = GetNumberFixesOfLocationText(numberRevisedFixes, line, originalParagraph);
            line = GetNumberFixesOfLocationText(numIssuesFound, line, revisedParagraph);
            return line;
        }

        /// <summary>
        /// resultSummary holds a literal "{0}" token, which is replaced with String.Replace, not
        /// string.Format. If both counts are zero, the token becomes no_changes; a main count fills
        /// it with the digits wording. A reverse count fills the token if it is still present and
        /// is otherwise appended. Example: main 0 and reverse 3 put " 3 " and the spelled-out
        /// wording into the token. A count of 1 swaps "were" for "was" across the whole text.
        /// </summary>
        private static string BuildNumbersInSentencesParasWithNoPreferredOption(
            IGrouping<IssueModel, ChangesReportDataItem> list, IEnumerable<ChangesReportDataItem> reverseList,
            string resultSummary)
        {
            var numberCount = GetChangedCount(list);
            var numericToSpelledOut = GetChangedCount(reverseList);
            if (numberCount == 0 && numericToSpelledOut == 0)
            {
                resultSummary = resultSummary.Replace("{0}", $"{' '}{StringResource.no_changes}");
            }
            else if (numberCount > 0)
            {
                resultSummary = resultSummary.Replace("{0}",
                                                      $"{' '}{numberCount}{' '}{StringResource.locations_of_digits}");
                if (numberCount == 1)
                {
                    resultSummary = resultSummary.Replace("were", "was");
                    resultSummary = resultSummary.Replace("locations", "location");
                }
            }

            if (numericToSpelledOut > 0)
            {
                if (resultSummary.Contains("{0}"))
                {
                    resultSummary = resultSummary.Replace("{0}",
                                                          $"{' '}{numericToSpelledOut}{' '}{StringResource.locations_spelled_out}");
                }
                else
                {
                    resultSummary =
                        $"{resultSummary} {' '}{numericToSpelledOut}{' '}{StringResource.locations_spelled_out}";
                }

                if (numericToSpelledOut == 1)
                {
                    resultSummary = resultSummary.Replace("were", "was");
                    resultSummary = resultSummary.Replace("locations spelled", "location spelled");
                }
            }

            return resultSummary;
        }

        /// <summary>
        /// Only the main count is used. Whether it is worded as digits or as spelled out depends on
        /// whether the first main location's original text is numeric. A count of 1 makes "were"
        /// and "locations" singular.
        /// </summary>
        private static string BuildNumbersInSentencesParasWithPreferredOption(
            IGrouping<IssueModel, ChangesReportDataItem> list, IssueModel issue,
            string resultSummary)
        {
            var numberCount = GetChangedCount(list);
            if (numberCount == 0)
            {
                resultSummary = resultSummary.Replace("{0}", $"{' '}{StringResource.no_changes}");
            }
            else if (numberCount > 0 && issue.MainLocations[0].OriginalText.IsNumeric())
            {
                resultSummary = resultSummary.Replace("{0}",
                                                      $"{' '}{numberCount}{' '}{StringResource.locations_of_digits}");
            }
            else if (numberCount > 0 && !issue.MainLocations[0].OriginalText.IsNumeric())
            {
                resultSummary = resultSummary.Replace("{0}",
                                                      $"{' '}{numberCount}{' '}{StringResource.locations_spelled_out}");
            }

            if (numberCount == 1)
            {
                resultSummary = resultSummary.Replace("were", "was");
                resultSummary = resultSummary.Replace("locations", "location");
            }

            return resultSummary;
        }

        /// <summary>
        /// One line per issue: the quoted typo, the did-you-mean text, the quoted fix text and a
        /// question mark, then the changed count.
        /// </summary>
        private static StringBuilder BuildCommonTyposParas(this StringBuilder reportBuilder,
                                                           List<IGrouping<IssueModel, ChangesReportDataItem>>
                                                               listsGroupedByIssue)
        {
            foreach (var grouped in listsGroupedByIssue)
            {
                var problemText = $"{'\''}{grouped.First().OriginalText}{'\''}";
                var revisedText = $"{'\''}{grouped.First().FixText}{'\''}";
                var line = $"{problemText}{':'}{' '}{StringResource.did_you_mean}{revisedText}{'?'}";
                reportBuilder.AppendLine(line.GetNumberFixesText(GetChangedCount(grouped)));
            }

            return reportBuilder;
        }

        /// <summary>
        /// All contractions share one line, appended once after the loop. Each issue adds its text,
        /// its found count with time or times (times only above 1), and the changed count, closed
        /// by a parenthesis and a space. Example: "don't" found 2 times with 1 change adds "don't
        /// (2 ", the times text, ".", the one-change text and ") ".
        /// </summary>
        private static StringBuilder BuildContractionsParas(this StringBuilder reportBuilder,
                                                            List<IGrouping<IssueModel, ChangesReportDataItem>>
                                                                listsGroupedByIssue)
        {
            var line = string.Empty;
            foreach (var grouped in listsGroupedByIssue)
            {
                var problemTextLine = grouped.First().OriginalText;
                var numFound = grouped.First().LocationsCount;
                var timesLine = numFound > 1 ? StringResource.times : StringResource.time;
                line += problemTextLine + ' ' + '(' + numFound + ' ' + timesLine + '.';
                var numberRevisedFixes = GetChangedCount(grouped);
                line = $"{line.GetNumberFixesText(numberRevisedFixes)}{')'}{' '}";
            }

            return reportBuilder.AppendLine(line);
        }

        /// <summary>
        /// One line per issue, containing the quoted phrase, the appeared text, the issue's style
        /// tip and the changed count.
        /// </summary>
        private static StringBuilder BuildPhrasesToAvoidConsiderParas(this StringBuilder reportBuilder,
                                                                      List<IGrouping<IssueModel, ChangesReportDataItem>>
                                                                          listsGroupedByIssue)
        {
            foreach (var grouped in listsGroupedByIssue.Distinct())
            {
                var line =
                    $"{'\''}{grouped.First().OriginalText}{'\''}{' '}{StringResource.appeared}{'.'}{' '}{grouped.Key.StyleTip}";
                reportBuilder.AppendLine(line.GetNumberFixesText(GetChangedCount(grouped)));
            }

            return reportBuilder;
        }

        /// <summary>
        /// Lists every item of every group rather than one line per issue. Each item is upper-cased
        /// and marked when Fixed; Changed items get no mark. A single usage tip follows, taken from
        /// the first group. FormatDataForCheck calls this only when there are items, so that group
        /// exists.
        /// </summary>
        private static StringBuilder BuildAbbrevWithoutDefinitionsParas(this StringBuilder reportBuilder,
                                                                        IEnumerable<IGrouping<IssueModel,
                                                                            ChangesReportDataItem>> listsGroupedByIssue)
        {
            foreach (var list in listsGroupedByIssue.Distinct()
                                                    .SelectMany(list => list))
            {
                var line = list.OriginalText.ToUpper();
                if (list.FixStatus == FixStatusTypes.Fixed)
                {
                    line = $"{line}{' '}{'('}{StringResource.definition_added}{')'}";
                }

                reportBuilder.AppendLine(line);
            }

            reportBuilder.AppendLine(
                $"{StringResource.usage_tip}{':'}{' '}{listsGroupedByIssue.First().Key.StyleTip}");

            return reportBuilder;
        }

        /// <summary>
        /// Before counting, the first item's status is replaced by the status of the location that
        /// LocationService.CheckIfChanged returns. That call receives the first main location and
        /// its current range text, so the count includes the refresh. The line gives the
        /// abbreviation, the is-defined-as text and the quoted definition.
        /// </summary>
        private static StringBuilder BuildAbbrevUsedOnlyOnceParas(this StringBuilder reportBuilder,
                                                                  List<IGrouping<IssueModel,
                                                                      ChangesReportDataItem>> listsGroupedByIssue)
        {
            foreach (var list in listsGroupedByIssue)
            {
                var line = string.Empty;
                var dataItem = list.First();
                var mainText = dataItem.Issue.AbbreviationText;
                var isDefinedAs = StringResource.is_defined_as;
                var definitionText = dataItem.Issue.DefinitionText;

                if (dataItem.Issue.MainLocations.Any())
                {
                    var location = LocationService.CheckIfChanged(dataItem.Issue.MainLocations[0],
                                                                  dataItem.Issue.MainLocations[0].Range.Text);
                    list.First().FixStatus = location.FixStatus;
                }

                line = $"{mainText}{' '}{isDefinedAs}{' '}{'\''}{definitionText}{'\''}{' '}";
                var numberRevisedFixes = GetChangedCount(list);
                reportBuilder.AppendLine(line.FormatNumberFixesText(numberRevisedFixes));
            }

            return reportBuilder;
        }

        /// <summary>
        /// The number of places is the number of items in the group, put into the "-1" token.
        /// Example: 3 items give in_number_places with 3.
        /// </summary>
        private static StringBuilder BuildAbbrevDefinedTwiceParas(this StringBuilder reportBuilder,
                                                                  List<IGrouping<IssueModel,
                                                                      ChangesReportDataItem>> listsGroupedByIssue)
        {
            foreach (var list in listsGroupedByIssue)
            {
                var dataItem = list.First();
                var definedLocations = list.Count();

                var inNumberPlaces = StringResource.in_number_places;
                inNumberPlaces = inNumberPlaces.Replace("-1", definedLocations.ToString());
                var isDefinedAs = StringResource.defined_as;
                var definitionText = dataItem.Issue.DefinitionText;
                var mainText = dataItem.Issue.AbbreviationText;

                var line =
                    $"{mainText}{' '}{isDefinedAs}{'\''}{' '}{definitionText}{'\''}{' '}{inNumberPlaces}{' '}";
                var numberRevisedFixes = GetChangedCount(list);
                reportBuilder.AppendLine(line.FormatNumberFixesText(numberRevisedFixes));
            }

            return reportBuilder;
        }

        /// <summary>
        /// Groups are sorted by abbreviation text. Items whose original text differs from the
        /// abbreviation, compared case-sensitively, count as uses before the definition. Any change
        /// adds " (changed)." after the definition; no change adds ". " and no_changes. More than
        /// one use turns the time text into the times text.
        /// </summary>
        private static StringBuilder BuildAbbrevUsedBeforeDefinitionParas(this StringBuilder reportBuilder,
                                                                          List<IGrouping<IssueModel,
                                                                              ChangesReportDataItem>>
                                                                              listsGroupedByIssue)
        {
            listsGroupedByIssue = listsGroupedByIssue.OrderBy(x => x.Key.AbbreviationText).ToList();
            foreach (var list in listsGroupedByIssue)
            {
                var dataItem = list.First();
                var definitionText = dataItem.Issue.DefinitionText;
                var abbrev = dataItem.Issue.AbbreviationText;
                var numIssuesBeforeDefinition = list.Count(x => x.OriginalText != abbrev);
                var usedTimesBefore = StringResource.used_times_before;
                usedTimesBefore = usedTimesBefore.Replace("-1", numIssuesBeforeDefinition.ToString());
                var numberRevise = GetChangedCount(list);
                var extraItemLine = $@"{'.'}{' '}{StringResource.no_changes}";
                if (numberRevise > 0)
                {
                    extraItemLine = $@"{' '}{'('}{StringResource.changed.ToLower()}{')'}{'.'}";
                }

                if (numIssuesBeforeDefinition > 1)
                {
                    usedTimesBefore = usedTimesBefore.Replace(StringResource.time, StringResource.times);
                }

                var isDefinedAs = StringResource.is_defined_as;
                var line =
                    $@"{abbrev}{' '}{usedTimesBefore}{' '}{isDefinedAs}{' '}{'\''}{definitionText}{'\''}{extraItemLine}";

                reportBuilder.AppendLine(line);
            }

            return reportBuilder;
        }

        private static StringBuilder BuildAbbrevNotUsedParas(this StringBuilder reportBuilder,
                                                             List<IGrouping<IssueModel,
                                                                 ChangesReportDataItem>> listsGroupedByIssue)
        {
            // Groups are sorted by abbreviation, and every item but one counts as spelled out in
            // full, so a group of 4 reports 3.
            listsGroupedByIssue = listsGroupedByIssue.OrderBy(x => x.Key.AbbreviationText).ToList();
            foreach (var list in listsGroupedByIssue)
            {
                var dataItem = list.First();
                var definitionText = dataItem.Issue.DefinitionText;
                var abbrev = dataItem.Issue.AbbreviationText;
                var numIssuesNotUsed = list.Count() - 1;
                var spelledInFullTimes = StringResource.spelled_out_in_full_times.Replace("-1", numIssuesNotUsed.ToString());
                var isDefinedAs = StringResource.defined_as;
                var line =
                    $"{abbrev}{':'}{' '}{isDefinedAs}{' '}{'\''}{definitionText}{'\''}{','}{' '}{spelledInFullTimes}{' '}";
                var numberFixes = GetChangedCount(list);
                reportBuilder.AppendLine(line.FormatNumberFixesText(numberFixes));
            }

            return reportBuilder;
        }

        /// <summary>
        /// Groups are sorted by abbreviation. The second definition comes from the first reverse
        /// location's fix text, so each issue needs at least one reverse location. Main changes
        /// name the main definition as no longer abbreviated. Otherwise, reverse locations that are
        /// Fixed or Changed name the other definition. Otherwise no_changes is appended with no
        /// space before it.
        /// </summary>
        private static StringBuilder BuildAbbrevDefinedTwoWaysParas(this StringBuilder reportBuilder,
                                                                    List<IGrouping<IssueModel,
                                                                        ChangesReportDataItem>> listsGroupedByIssue)
        {
            listsGroupedByIssue = listsGroupedByIssue.OrderBy(x => x.Key.AbbreviationText).ToList();
            foreach (var list in listsGroupedByIssue)
            {
                var dataItem = list.First();
                var definitionText = dataItem.Issue.DefinitionText;
                var abbrev = dataItem.Issue.AbbreviationText;
                var reverseAbbrev = dataItem.Issue.ReverseLocations[0].FixText;
                var definedBothAs = StringResource.defined_both_as;
                var line =
                    $"{abbrev}{':'}{' '}{definedBothAs}{' '}{'\''}{definitionText}{'\''}{','}{' '}{StringResource.and}{' '}{'\''}{reverseAbbrev}{'\''}{'.'}";
                var numberRevisedFixes = GetChangedCount(list);
                var numberReverseFixes = dataItem.Issue.ReverseLocations.Count(x =>
                    x.FixStatus == FixStatusTypes.Fixed || x.FixStatus == FixStatusTypes.Changed);

                if (numberRevisedFixes > 0)
                {
                    line = $"{line}{' '}{definitionText}{' '}{StringResource.is_no_longer_abbreviated}";
                }
                else if (numberReverseFixes > 0)
                {
                    line = $"{line}{' '}{reverseAbbrev}{' '}{StringResource.is_no_longer_abbreviated}";
                }
                else
                {
                    line += StringResource.no_changes;
                }

                reportBuilder.AppendLine(line);
            }

            return reportBuilder;
        }

        /// <summary>
        /// The preferred text names the fix text's punctuation. The first item's LocationsCount
        /// then picks the no-issues text, the singular other-punctuation text or the plural one.
        /// Next, the original text's punctuation name is inserted before the last ')'. Finally,
        /// FormatNumberFixesText wraps the changed count in parentheses.
        /// </summary>
        private static string BuildNumberedAndBulletPuncParasWithPreferredOption(
            IGrouping<IssueModel, ChangesReportDataItem> list, string preferred)
        {
            var problemString = $"{preferred}{' '}{GetProblemPunctuationText(list.First().FixText)}";
            var numberRevisedFixes = list.First().LocationsCount;
            if (numberRevisedFixes == 0)
            {
                problemString = GetNoIssuesForCheck(list.First().Check);
            }
            else if (numberRevisedFixes == 1)
            {
                problemString = $"{problemString}{' '}{StringResource.other_punctuation_singular}";
            }
            else
            {
                problemString =
                    $"{problemString}{' '}{StringResource.other_punctuation_plural.Replace("-1", numberRevisedFixes.ToString())}";
            }

            var parenthesesPosition = problemString.LastIndexOf(')');
            problemString = problemString.Insert(parenthesesPosition,
                                                 GetProblemPunctuationText(list.First().OriginalText));
            var numberReverseFixes = GetChangedCount(list);
            return problemString.FormatNumberFixesText(numberReverseFixes);
        }

        /// <summary>
        /// The first half gives the main side's punctuation name after the list label for its found
        /// count, plus its changed count in parentheses when above zero. The second half gives the
        /// reverse found count as other-punctuation text, inserts the reverse punctuation name
        /// before the last ')', and adds the reverse changed count. Example: 2 main and 1 reverse
        /// location use listPlural with 2 and other_punctuation_singular.
        /// </summary>
        private static string BuildNumberedAndBulletListPuncParasWithNoPreferredOption(
            IEnumerable<ChangesReportDataItem> reverseList,
            IGrouping<IssueModel, ChangesReportDataItem> list, string listSingular, string listPlural)
        {
            var problemText = GetProblemPunctuationText(list.First().OriginalText);
            var numIssuesFound = list.First().LocationsCount;
            var numberRevisedFixes = GetChangedCount(list);
            var problemString =
                GetNumberPunctuationProblemText(problemText, numIssuesFound, listSingular, listPlural);
            if (numberRevisedFixes > 0)
            {
                problemString =
                    $"{GetNumberFixesText($"{problemString}{'('}", numberRevisedFixes)}{')'}{' '}";
            }

            var numIssuesNotFound = reverseList.First().LocationsCount;
            if (numIssuesNotFound == 1)
            {
                problemString = $"{problemString}{' '}{StringResource.other_punctuation_singular}";
            }

            if (numIssuesNotFound > 1)
            {
                problemString =
                    $"{problemString}{' '}{StringResource.other_punctuation_plural.Replace("-1", numIssuesNotFound.ToString())}";
            }

            var parenthesesPosition = problemString.LastIndexOf(')');
            problemString =
                problemString.Insert(parenthesesPosition, GetProblemPunctuationText(reverseList.First().OriginalText));
            var reverseFixes = GetChangedCount(reverseList);
            return problemString.FormatNumberFixesText(reverseFixes);
        }

        /// <summary>
        /// "and" and "or" are matched as whole words ignoring case; otherwise only the last
        /// character decides. Example: "end of item;" gives the semicolon text. An empty string
        /// gives the no-punctuation text, because LastOrDefault returns the null character.
        /// </summary>
        private static string GetProblemPunctuationText(string issueText)
        {
            if (issueText.ToLower() == "and")
            {
                return StringResource.the_word_and;
            }

            if (issueText.ToLower() == "or")
            {
                return StringResource.the_word_or;
            }

            return issueText.LastOrDefault() switch
            {
                ',' => StringResource.comma,
                '.' => StringResource.full_stop,
                '?' => StringResource.question_mark,
                '!' => StringResource.exclamation_mark,
                ':' => StringResource.colon,
                ';' => StringResource.semicolon,
                _ => StringResource.no_punctuation
            };
        }

        /// <summary>
        /// The case comes from the first letter of the first item's fix text; an empty fix text
        /// counts as lower case. Zero locations return the check's no-issues text. Otherwise the
        /// wrong-case text names the opposite case, and the changed count follows in parentheses.
        /// </summary>
        private static string BuildNumberedAndBulletCapParasWithPreferredOption(
            IGrouping<IssueModel, ChangesReportDataItem> list, string preferred)
        {
            var problemTextUpperCased = false;
            if (list.First().FixText.HasValue())
            {
                problemTextUpperCased = char.IsUpper(list.First().FixText[0]);
            }

            var line = $"{preferred}{' '}{GetProblemCaseText(problemTextUpperCased)}";
            var numIssuesFound = list.First().LocationsCount;
            if (list.First().LocationsCount == 0)
            {
                line = GetNoIssuesForCheck(list.First().Check);
            }
            else
            {
                if (numIssuesFound == 1)
                {
                    line =
                        $"{line}{' '}{StringResource.wrong_case_singular}{' '}{GetProblemCaseText(!problemTextUpperCased)}";
                }
                else
                {
                    line =
                        $"{line}{' '}{StringResource.wrong_case_plural.Replace("-1", numIssuesFound.ToString())}{' '}{GetProblemCaseText(!problemTextUpperCased)}";
                }

                var reverseFixesCount = GetChangedCount(list);
                return $"{GetNumberFixesText($"{line}{' '}{'('}", reverseFixesCount)}{')'}"
                    .CorrectParenthesesPunctuationAndCapitals();
            }

            return line;
        }

        /// <summary>
        /// Works like the punctuation version but compares capitalisation. The first letter of the
        /// first item's fix text picks the case, so that text must not be empty, and the reverse
        /// side is described as the opposite case.
        /// </summary>
        private static string BuildNumberedAndBulletCapParasWithNoPreferredOption(
            IEnumerable<ChangesReportDataItem> reverseList,
            IGrouping<IssueModel, ChangesReportDataItem> list, string listSingular, string listPlural)
        {
            var originalTextUpperCased = char.IsUpper(list.First().FixText[0]);
            var problemText = GetProblemCaseText(originalTextUpperCased);
            var numIssuesFound = list.First().LocationsCount;
            var numberRevisedFixes = GetChangedCount(list);
            var problemString =
                GetNumberPunctuationProblemText(problemText, numIssuesFound, listSingular, listPlural);
            if (numberRevisedFixes > 0)
            {
                problemString =
                    $"{GetNumberFixesText($"{problemString}{'('}", numberRevisedFixes)}{')'}{' '}";
            }

            var revisedLines = reverseList.First().LocationsCount;
            if (revisedLines == 1)
            {
                problemString =
                    $"{problemString}{' '}{StringResource.wrong_case_singular}{' '}{GetProblemCaseText(!originalTextUpperCased)}";
            }

            if (revisedLines > 1)
            {
                problemString =
                    $"{problemString}{' '}{StringResource.wrong_case_plural.Replace("-1", revisedLines.ToString())}{' '}{GetProblemCaseText(!originalTextUpperCased)}";
            }

            var revisedFixesCount = GetChangedCount(reverseList);
            return $"{GetNumberFixesText($"{problemString}{'('}", revisedFixesCount)}{')'}"
                .CorrectParenthesesPunctuationAndCapitals();
        }

        private static string GetProblemCaseText(bool isUpper)
        {
            return isUpper ? StringResource.uppercase : StringResource.lowercase;
        }

        /// <summary>
        /// Writes two halves, one per ellipsis format, each with its found count and its changed
        /// count in parentheses. One pass of Replace turns each double space into a single space.
        /// </summary>
        private static string BuildEllipsesParasWithNoPreferredOption(
            IEnumerable<ChangesReportDataItem> reverseList,
            IGrouping<IssueModel, ChangesReportDataItem> list)
        {
            var numIssuesFound1 = list.First().LocationsCount;
            var line1Count = GetChangedCount(list);
            var numIssuesFound2 = reverseList.First().LocationsCount;
            var line2Count = GetChangedCount(reverseList);
            var line1Problem = GetNumberProblemText(StringResource.one_format, numIssuesFound1);
            var line2Problem = GetNumberProblemText(StringResource.another_format, numIssuesFound2);
            var line1 = line1Problem.FormatNumberFixesText(line1Count).Replace("  ", " ");
            var line2 = line2Problem.FormatNumberFixesText(line2Count).Replace("  ", " ");
            return $"{line1}{' '}{line2}";
        }

        /// <summary>
        /// Uses the singular or plural wrong-format text according to the found count. Every "was"
        /// is removed before the count is added, and zero found gives an empty string.
        /// </summary>
        private static string BuildEllipsesParasWithPreferredOption(IGrouping<IssueModel, ChangesReportDataItem> list)
        {
            var numIssuesFound = list.First().LocationsCount;
            var numRevisedFixes = GetChangedCount(list);
            if (numIssuesFound == 1)
            {
                return GetNumberProblemText(StringResource.ellipsis_wrong_format, numIssuesFound)
                       .Replace("was", string.Empty)
                       .FormatNumberFixesText(numRevisedFixes).Replace("  ", " ");
            }
            else if (numIssuesFound > 1)
            {
                return GetNumberProblemText(StringResource.ellipses_wrong_format, numIssuesFound)
                       .Replace("was", string.Empty)
                       .FormatNumberFixesText(numRevisedFixes).Replace("  ", " ");
            }

            return string.Empty;
        }

        /// <summary>
        /// Appends "(", the change-count text (which begins with a space) and ")", then tidies full
        /// stops and capitals. Example: "X found." with 2 changes becomes "X found.( " plus the
        /// multiple-changes text and ")" before the tidy-up.
        /// </summary>
        private static string FormatNumberFixesText(this string line, int reverseFixCount)
        {
            var bracketContainingText = GetNumberFixesText($"{line}{'('}", reverseFixCount);
            var problemString = $"{bracketContainingText}{')'}";
            return problemString.CorrectParenthesesPunctuationAndCapitals();
        }

        /// <summary>
        /// Removes the first full stop, then the last remaining one, so any full stops between them
        /// stay. It then adds one full stop at the end and lowercases the character two positions
        /// after the first '(' and after the last '('. After FormatNumberFixesText, that character
        /// is the first letter of the change text. Example: "A found. ( No changes.)" becomes "A
        /// found ( no changes).".
        /// </summary>
        private static string CorrectParenthesesPunctuationAndCapitals(this string line)
        {
            var punctuationPosition = line.IndexOf('.');
            if (punctuationPosition > -1)
            {
                line = line.Remove(punctuationPosition, 1);
            }

            var lastPunctuationPosition = line.LastIndexOf('.');
            if (lastPunctuationPosition > -1)
            {
                line = line.Remove(lastPunctuationPosition, 1);
            }

            line = $"{line}{'.'}";

            var indexOfParentheses = line.IndexOf('(') + 2;
            var stringBuilderResult = new StringBuilder(line);
            if (indexOfParentheses > -1)
            {
                stringBuilderResult[indexOfParentheses] = char.ToLower(stringBuilderResult[indexOfParentheses]);
            }

            indexOfParentheses = line.LastIndexOf('(') + 2;
            if (indexOfParentheses > -1)
            {
                stringBuilderResult[indexOfParentheses] = char.ToLower(stringBuilderResult[indexOfParentheses]);
            }

            line = stringBuilderResult.ToString();
            return line;
        }

        /// <summary>
        /// True means there is no preferred option, so both forms are reported. This requires both
        /// default option texts to be set, reverse items to be present and the issue not to be
        /// Bespoke. A Bespoke issue or a missing option text gives the one-sided wording.
        /// </summary>
        private static bool GetNoPreferredOption(IEnumerable<ChangesReportDataItem> reportDataReverse,
                                                 IssueModel issue)
        {
            return issue.DefaultBottomOptionButtonText.HasAnyText() &&
                   issue.DefaultTopOptionButtonText.HasAnyText() && reportDataReverse != null &&
                   reportDataReverse.Any() && issue.Bespoke == false;
        }

        /// <summary>
        /// Below 1 the line is returned unchanged. A count of 1 uses the one-location text with
        /// "-2" set to the location text; more sets "-1" to the count and "-2" to the location
        /// text. Example: 3 and 'email' give the multiple-locations text with 3 and 'email'.
        /// </summary>
        private static string GetNumberFixesOfLocationText(int fixCount, string line, string locationText)
        {
            return fixCount switch
            {
                _ when fixCount < 1 => line,
                1 =>
                    $"{line}{' '}{StringResource.one_location_of_change.Replace("-2", locationText)}",
                _ =>
                    $"{line}{' '}{StringResource.multiple_locations_of_change.Replace("-1", fixCount.ToString()).Replace("-2", locationText)}"
            };
        }

        /// <summary>
        /// Unlike GetNumberFixesOfLocationText, a zero count still adds text, namely no_changes.
        /// Example: 5 sets "-1" in multiple_changes to 5.
        /// </summary>
        private static string GetNumberFixesText(this string line, int fixCount)
        {
            return fixCount switch
            {
                _ when fixCount < 1 => $"{line}{' '}{StringResource.no_changes}",
                1 => $"{line}{' '}{StringResource.one_change}",
                _ => $"{line}{' '}{StringResource.multiple_changes.Replace("-1", fixCount.ToString())}"
            };
        }

        /// <summary>
        /// Only exactly 1 takes the singular text. Zero and counts above 1 both use found_plural
        /// through string.Format, which fills its {0} placeholder with the count.
        /// </summary>
        private static string GetNumberProblemText(string problemText, int numberFound)
        {
            if (numberFound == 1)
            {
                return $"{problemText}{' '}{StringResource.found_singular}";
            }

            return $"{problemText}{' '}{string.Format(StringResource.found_plural, numberFound.ToString())}";
        }

        /// <summary>
        /// The label comes first and the problem text after it, the opposite order to
        /// GetNumberProblemText.
        /// </summary>
        private static string GetNumberPunctuationProblemText(string problemText, int numberFound, string singular,
                                                              string plural)
        {
            if (numberFound == 1)
            {
                return $"{singular}{' '}{problemText}";
            }

            return $"{plural.Replace("-1", numberFound.ToString())}{' '}{problemText}";
        }

        /// <summary>
        /// Counts items that are Fixed or Changed; other statuses are not counted. C# picks this
        /// overload for grouping arguments because it is the more specific type, and both overloads
        /// give the same number.
        /// </summary>
        private static int GetChangedCount(IGrouping<IssueModel, ChangesReportDataItem> list)
        {
            var numberRevisedFixed =
                list.Count(item => item.FixStatus == FixStatusTypes.Fixed);
            var numberRevisedChanged =
                list.Count(item => item.FixStatus == FixStatusTypes.Changed);
            var numberRevisedFixes = numberRevisedChanged + numberRevisedFixed;
            return numberRevisedFixes;
        }

        private static int GetChangedCount(IEnumerable<ChangesReportDataItem> list)
        {
            var numberRevisedFixed =
                list.Count(item => item.FixStatus == FixStatusTypes.Fixed);
            var numberRevisedChanged =
                list.Count(item => item.FixStatus == FixStatusTypes.Changed);
            var numberRevisedFixes = numberRevisedChanged + numberRevisedFixed;
            return numberRevisedFixes;
        }
    }
}
